using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    public class FormChartRecord : Form
    {
    }
}
