using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    public class FormHistory : Form
    {
    }
}
