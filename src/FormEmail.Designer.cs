using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    public class FormEmail : Form
    {
    }
}
