using System.Windows.Forms;

namespace talteTro.PeripheralCheck
{
    /// <summary>
    /// The module list: the ECU and the function-box module, joined by link lines.
    /// </summary>
    public class PeripheralForm : Form
    {
    }
}
