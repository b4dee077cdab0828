using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    public class FormMultiple : Form
    {
    }
}
