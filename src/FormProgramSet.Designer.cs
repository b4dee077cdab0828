using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    public class FormProgramSet : Form
    {
    }
}
