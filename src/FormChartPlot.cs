using System.Windows.Forms;
namespace WindowsFormsAppMenu
{
    /// <summary>
    /// Opened only by toolStripButtonMultDevice_Click, which no control calls.
    /// </summary>
    public class FormChartPlot : Form
    {
    }
}
