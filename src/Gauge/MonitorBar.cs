using System.Windows.Forms;

namespace talteTro.Gauge
{
    /// <summary>
    /// Dashboard bar gauge of the main window.
    /// </summary>
    public class MonitorBar : ProgressBar
    {
    }
}
