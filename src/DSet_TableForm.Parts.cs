using System.Windows.Forms;

namespace talteTro
{
    public partial class DSet_TableForm
    {
        private const bool On = true;
        private DataGridView dataTable = new DataGridView();
        private PictureBox Scope3D = new PictureBox();
        private ProgressBar progressBar_runtiming = new ProgressBar();
        private ToolStripButton toolStripButton_Screenshot = new ToolStripButton();
        private Button button_DifCal = new Button();
        private Label label36_DifCal = new Label();
        private ComboBox comboBox_SAE_MotorType = new ComboBox();
        private ComboBox comboBox_MultiParabase = new ComboBox();
        private Timer Tps_LearningTimer = new Timer();
        private LedIndex LED_Idx1 = new LedIndex();
        private Comm_Mix _Comm_Mix1;

        /// <summary>
        /// The on/off states of the LED row.
        /// </summary>
        private class LedIndex
        {
            public bool[] Item = new bool[8];
        }

        private void Trans_TableFormat(ref AMPData_Analyze mfile, ref CommonDataDSet comData, ref Table_Information tinf)
        {
        }

        private void Update_FormValue_ZeroStatus(ref AMPData_Analyze mfile, ref CommonDataDSet comData, Table_Information tinf)
        {
        }

        private void Set_ISC_Button_Status()
        {
        }
    }
}
