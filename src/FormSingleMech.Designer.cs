using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    public class FormSingleMech : Form
    {
    }
}
