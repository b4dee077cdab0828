using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    public class FormRemoteMode : Form
    {
    }
}
