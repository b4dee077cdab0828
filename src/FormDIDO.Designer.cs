using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    public class FormDIDO : Form
    {
    }
}
