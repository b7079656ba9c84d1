using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace talteTro.Melti_Table
{
    public partial class QuickShift_Form
    {
        private TextBox textBox_M_AD, textBox_M_NDO, textBox_Y_RPM_MAX, textBox_Y_RPM_MIN;
        private TextBox textBox_Ten_max, textBox_Ten_min, textBox_Ten_AD, textBox_Ten_NDO;
        private TextBox textBox_Base_AD, textBox_Base_NDO, textBox_Com_NDO, textBox_Com_AD;
        private TextBox textBox_Mult_AD, textBox_Mult_NDO, textBox_Comp_AD, textBox_Comp_NDO;
        private TrackBar trackBar_COM_Val, trackBar_Decay_Val;

        Dictionary<string, int> QSS_IDs = new Dictionary<string, int>();
        int MaxColumnIDForDgv = 5;
        bool Synced_D123dgv_Are_Dirty;
        string QS_PackRefValue;
        string QS_PackRefKey;
        List<string> QS_FuelCapMisMatch_Tables = new List<string>();
        Dictionary<string, CapItem> D1_CAP_Dict = new Dictionary<string, CapItem>();
        Dictionary<int, ValueLimit> AD_Value_Limit = new Dictionary<int, ValueLimit>();
        ALabel[] Option_Igroup;
        TextBox Event_KnockCell;
        event EventHandler Event_KnockCell_LostFocus;

        private void Cell_MouseLostFocus(object sender, EventArgs e)
        {
        }

        private float[] Organize_Capacity(float[] source, int capacity, string type, string from, string to)
        {
            return source;
        }

        private void Send_CMD(Comm_Mix comm, byte[] cmd, Receive_MainW receive, Image_Attention attention, int timeout, int dataTs)
        {
        }

        private byte[] create_onlyOneCellData_CMD(int addr, int value, bool read)
        {
            return null;
        }

        private byte[] create_ReadOrWriteRowCMD(Table_Information inf, int row, float[] data, CD_ cd, E_DataOP op)
        {
            return null;
        }

        private void Send_Coop_OP_Report(byte[] cmd, string report)
        {
        }

        private void Print_To_STSlab(string text)
        {
            if (_StatusLab != null)
                _StatusLab.Text = text;
        }

        private void Send_SQLITE_UpdateCommand()
        {
        }
    }
}
