using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace talteTro
{
    public static class ECUDB_STD
    {
        public const string NAB_SP1 = "NAB_SP1";
        public const string G_SP1 = "G_SP1";
    }

    public static class TuneConst
    {
        public const string ReqTPS5 = "TPS 0% Voltage";
        public const string ReqTPSZ = "TPS Close";
        public const string ReqTPSW2 = "TPS Open";
        public const string ReqTPSW1 = "TPS Wide Open";
        public const string ReqECT = "ECT Cal";
        public static string LearnText = "Learn";
        public static string WarningCaption = "Warning";

        public static string GetText(int id)
        {
            return null;
        }
    }

    public static class TpsLearnState
    {
        public static int Counter;
    }

    public enum ReqEmCode : byte
    {
        Init = 1
    }

    public static class CoFile
    {
        public static bool IS_NAB_ECU(int motorType)
        {
            return false;
        }

        public static bool IS_NABSP1_ECU(int motorType)
        {
            return false;
        }

        public static bool IS_GSP1_ECU(int motorType)
        {
            return false;
        }
    }

    public static class Resource
    {
        public static Image warmupST { get { return null; } }
        public static Image accelST { get { return null; } }
        public static Image veST { get { return null; } }
        public static Image o2ST { get { return null; } }
    }

    public static class stock
    {
        public static Table_Information gettableinf(string name)
        {
            return new Table_Information();
        }
    }

    public class EE_TableEditor
    {
        public string _ECU_EETableName;
        public int _NAB_CurIndx;
        public byte[] _TableValues = new byte[64];
        public int _ECU_Indx_Address;
        public int _SIZE;
        public int _CheckEditValue;
        public int _CheckEditIndex;
    }

    public class ReadEE_Config
    {
        public bool _ReadFlag;
        public bool _WriteFlag;
    }

    internal class DataGridViewStyle
    {
        public void DataGridView_Style(ref DataGridView dgv, ref PictureBox scope, ref CommonDataDSet comData)
        {
        }
    }

    internal static class Cell_Track
    {
        public static bool ETS_IsSend;

        public static void Rt_track_check(byte cmd, ref ORom orom, ref Comm_Mix comm, ref AMPData_Analyze mfile, ref CommonDataDSet comData, Table_Information[] tinfs)
        {
        }
    }

    internal static class EE_Data
    {
        public static Task SetTableValues_EX(ref Comm_Mix comm, ref AMPData_Analyze mfile, ref CommonDataDSet comData, Table_Information[] tinfs)
        {
            return Task.FromResult(0);
        }
    }

    internal class WriteTable_ToRecord
    {
        public bool WriteBack(ref Comm_Mix comm, ref AMPData_Analyze mfile, ref CommonDataDSet comData, Table_Information[] tinfs)
        {
            return false;
        }

        public void FormSetTable_Process(ref Comm_Mix comm, ref AMPData_Analyze mfile, ref CommonDataDSet comData, List<EE_TableEditor> editors, int count)
        {
        }
    }

    /// <summary>
    /// ECU command codes.
    /// </summary>
    public class ORom
    {
        public byte AE;
        public byte PE2;
        public byte RA1;
        public byte WA1;
        public byte RSECUM;
    }

    /// <summary>
    /// The EE table editors, one list per table group.
    /// </summary>
    public class ManageFileRW
    {
        public ArrayList List_Manager = new ArrayList();
    }
}
