using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    public class FormCommSet : Form
    {
    }
}
