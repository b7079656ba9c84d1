using System.Windows.Forms;

namespace talteTro
{
    /// <summary>
    /// Receives a frame read from the ECU link.
    /// </summary>
    public delegate void ReturnReadStream(byte[] ReceivedData);

    /// <summary>
    /// Raised by the slider with the two needle rates, each from 0 to 1.
    /// </summary>
    public delegate void _AdjNeedle_Changed(float Adj_L, float Adj_R);

    public class CommonDataM
    {
    }

    public class ECU_Information
    {
    }

    public class AMPData_DummyAnalyze
    {
    }

    public class AutoUpdate
    {
    }

    public class Table_DebugForm : Form
    {
    }

    public class Chart_Form : Form
    {
    }

    public class TPS_ResetForm : Form
    {
    }

    public class G_ResetForm : Form
    {
    }

    public class ProcessBarForm : Form
    {
    }

    public class KeyPanelForm : Form
    {
    }

    public class S19_DebufForm : Form
    {
    }

    /// <summary>
    /// Label whose text runs vertically, for a table's Y scale.
    /// </summary>
    public class VerticalLabel : Label
    {
    }

    public static class WindowsControl
    {
        /// <summary>
        /// Keeps a pop-up form off the taskbar.
        /// </summary>
        public static void RemoveTaskBarIcon(Form form)
        {
            form.ShowInTaskbar = false;
        }
    }
}

namespace SpeedTuneTool
{
    /// <summary>
    /// Designer component of the table forms; it holds nothing.
    /// </summary>
    public class Installer : System.ComponentModel.Component
    {
    }
}
