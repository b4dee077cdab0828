using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    public class FormProgramTimeSignal : Form
    {
    }
}
