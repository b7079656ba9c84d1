/*
 * Shows the form's tables in a two-column grid of name and decoded value, and writes edited values
 * back into the map image. Handlers store the cell-track and iView sync toggles in ComData and
 * call Kick_AutoRunning. Each row's position in the grid equals its table's index in Tinfs, and
 * write-back relies on this to find the row.
 */
using System;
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

        /// <summary>
        /// Shows one row per table of Tinfs: its name and its value decoded from the map.
        /// </summary>
        private void Trans_TableFormat(ref AMPData_Analyze mfile, ref CommonDataDSet comData, ref Table_Information tinf)
        {
            dataTable.Rows.Clear();
            foreach (Table_Information Tinf in Tinfs)
            {
                // One-byte tables take the first cell from Get_TableValue. Other tables scale the
                // raw value: raw 120 with Mulv 1, Divv 2 and Offv 10 shows 50.
                float value = Tinf.Length == 1 ? mfile.Get_TableValue(Tinf)[0][0]
                    : (float)mfile.Get_K_TableValue(Tinf.TableName, Tinf, ref comData.TbValueStart_RowCount) * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
                dataTable.Rows.Add(Tinf.TableName, value);
            }
        }

        /// <summary>
        /// Puts the grid value of the table back into the map image, unscaled as the decode implies.
        /// </summary>
        private void Update_FormValue_ZeroStatus(ref AMPData_Analyze mfile, ref CommonDataDSet comData, Table_Information tinf)
        {
            // The row is found by the table's index in Tinfs, so rows must still be in the order
            // Trans_TableFormat added them. A table not in Tinfs gives index -1 and throws.
            float value = Convert.ToSingle(dataTable.Rows[Array.IndexOf(Tinfs, tinf)].Cells[1].Value);
            // Reverses the display formula: 50 with Offv 10, Divv 2 and Mulv 1 gives (50 + 10) × 2
            // / 1 = 120. Math.Round rounds a half to the even neighbour.
            float raw = (float)Math.Round((value + tinf.Offv) * tinf.Divv / tinf.Mulv);
            mfile.Save_TableValue(tinf, ref raw);
        }

        private void Set_ISC_Button_Status()
        {
            // Reset ISC can be used only while the port is open.
            button_resetISC.Enabled = Comm_Mix.IsPortOpen;
        }

        private void toolStripButton_CellTrack_Click(object sender, EventArgs e)
        {
            ComData.CellTrackEn = toolStripButton_CellTrack.Checked;
            Kick_AutoRunning();
        }

        private void toolStripButton_SynIview_Click(object sender, EventArgs e)
        {
            ComData.Syn_iView = toolStripButton_SynIview.Checked;
            Kick_AutoRunning();
        }
    }
}
