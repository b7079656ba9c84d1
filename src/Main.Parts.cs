using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using talteTro.Melti_Table;

namespace talteTro
{
    public partial class Main
    {
        /// <summary>
        /// Value formats recorded in grid cell tags.
        /// </summary>
        public enum ValueOption
        {
            Df2560
        }

        /// <summary>
        /// Shared state of the conventional (single) table forms.
        /// </summary>
        internal static class Conventional
        {
            internal delegate void MsgAccept(ref string[] tableValues, ref CommonDataDSet comData);

            internal static CommonDataDSet ComData = new CommonDataDSet();
            internal static Dictionary<string, string[]> t2BytesTable = new Dictionary<string, string[]>();
            internal static TuneSettings _Settings = new TuneSettings();
            internal static ManageFileRW _ManageFileRW = new ManageFileRW();
            internal static ORom _ORom = new ORom();
            internal static ResourceRW _ResourceRW = new ResourceRW();
            internal static bool IsSaveDebugForm_En;
            internal static bool IsScope3D_writeback_Onetime;
            internal static MsgAccept IsMsgAcceptDelegate;
            internal static List<string> SetIvieWTables = new List<string>();

            internal static void update_TableIndexDebug(bool enable)
            {
            }

            internal static void Set_TableIndexDebug(ref string[] tableInf)
            {
            }

            internal static void EE_MAP_Edit_ExtraPara(ref AMPData_Analyze mfile, ref CommonDataDSet comData, ref List<EE_TableEditor> editors, int modifyIdx, ref ReadEE_Config config)
            {
            }

            internal static void Re_DrawScopecenter(ref AMPData_Analyze mfile, ref CommonDataDSet comData)
            {
            }
        }

        /// <summary>
        /// Settings kept between table forms.
        /// </summary>
        internal class TuneSettings
        {
            public string TSAdj = "";
            public int O2SFC_CL_BaiseR16;
            public int VEModify_Idx;
            public byte[] VE_D2_1 = new byte[64];
            public string[] _TableValuesStr2_1 = new string[64];
            public double[] _eng_t_ln = new double[25];
        }

        internal class ResourceRW
        {
            public Image port_red
            {
                get { return Properties.Resources.link; }
            }
        }

        /// <summary>
        /// The link the multi-table forms send through.
        /// </summary>
        internal class MultiTableLink
        {
            internal Comm_Mix _Comm;
        }

        public class AttentionIndicator
        {
            public void ShowAttention()
            {
            }
        }

        public class TableConverter
        {
            public AttentionIndicator AttentionIndicator = new AttentionIndicator();
        }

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

        public ToolStripStatusLabel port_status;
        public ShareSetting ShareSet = new ShareSetting();
        public ECUMonitorData ecu_D = new ECUMonitorData();
        internal MultiTableLink MultiTables = new MultiTableLink();
        public TableConverter MnTableConv = new TableConverter();
        internal ManageFileRW _ManageFileRW = new ManageFileRW();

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

        public void Received_FormECU(byte[] ReceivedData)
        {
        }

        public float Synchronization_Get_D1OPtion_Cell_FromOutSide(string tname, int cell)
        {
            return 0f;
        }
    }
}
