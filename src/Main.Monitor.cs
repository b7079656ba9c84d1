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

        public bool CmdFormWR_UpdateVariale(int id, int[] data, bool debugEn)
        {
            return false;
        }

        public bool CmdFormWR_UpdateECU(int id, int[] data, int timeout, bool debugEn)
        {
            return false;
        }

        public void Variable_ViewME(ref DataTable table)
        {
        }
    }
}
