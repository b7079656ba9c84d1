using System.Data;
using System.Windows.Forms;

namespace talteTro
{
    public partial class Main
    {
        /// <summary>
        /// Shared settings and helpers of the forms.
        /// </summary>
        public class ShareSetting
        {
            public bool Form_DebugEN;
            public bool IsDebug;
            public bool Form_VarEN;
            public bool LicencePass;

            public string LanMsg(int id)
            {
                return LocRM == null ? null : LocRM.GetString("Msg" + id);
            }

            public int[] StringConvertToASCII(string text)
            {
                int[] codes = new int[text.Length];
                for (int i = 0; i < text.Length; i++)
                    codes[i] = text[i];
                return codes;
            }

            public int HexStringToInt(string hex)
            {
                return System.Convert.ToInt32(hex, 16);
            }

            public string ASCIIConvertToString(byte code)
            {
                return ((char)code).ToString();
            }
        }

        public class OBDInfo
        {
            public int datastartidx = 3;
        }

        /// <summary>
        /// ECU monitor data: the receive buffer and the monitor poll timer.
        /// </summary>
        public class ECUMonitorData
        {
            public Timer SysMonTimer = new Timer();
            public OBDInfo mOBD = new OBDInfo();
            public int DGV_row;
            public byte[] SysReadBuf = new byte[0];
            public DataTable GNDataTable = new DataTable();
        }

        public ShareSetting ShareSet = new ShareSetting();
        public ECUMonitorData ecu_D = new ECUMonitorData();

        /// <summary>
        /// Writes a variable: sends the frame as CmdFormWR_UpdateECU does, then lets the monitor
        /// timer run again, which ends the wait of the form that asked.
        /// </summary>
        public bool CmdFormWR_UpdateVariale(int id, int[] data, bool debugEn)
        {
            if (!CmdFormWR_UpdateECU(id, data, 0, debugEn)) return false;
            ecu_D.SysMonTimer.Enabled = true;
            return true;
        }

        /// <summary>
        /// Sends id (low byte first) and data as one frame when linked: 16-bit little-endian length,
        /// payload, then the negated sum of the payload. Returns whether it was sent.
        /// </summary>
        public bool CmdFormWR_UpdateECU(int id, int[] data, int timeout, bool debugEn)
        {
            if (!Comm_Mix.IsPortOpen) return false;
            byte[] payload = new byte[data.Length + 2];
            payload[0] = (byte)id;
            payload[1] = (byte)(id >> 8);
            for (int i = 0; i < data.Length; i++)
                payload[i + 2] = (byte)data[i];
            comm.WriteData(WriteTable_ToRecord.Frame(payload));
            return true;
        }

        /// <summary>
        /// Lists the variables again in the open variable monitor.
        /// </summary>
        public void Variable_ViewME(ref DataTable table)
        {
            MFile.Var_DebugForm.Initial_TableForm();
        }
    }
}
