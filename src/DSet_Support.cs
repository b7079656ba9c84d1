/*
 * Gives the table forms their shared support: text constants, motor-type tests by combo index, a
 * table catalog read from Table_Catalog.csv, and the writers that send table data to the ECU.
 * WriteBack and FormSetTable_Process build payloads that start with the write code WA1 from ORom.
 * They wrap each payload with Frame, pass it to Comm_Mix.WriteData and pause 100 ms between
 * frames. Cell_Track and EE_Data send through the same Frame and WriteBack. ManageFileRW builds
 * the editor lists that FormSetTable_Process and the EE edit code work on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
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
            // Looks up the text under the id's decimal string, so id 12 is stored under the key
            // "12".
            return Main.LocRM.GetString(id.ToString());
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
        /// <summary>The motor types of comboBox_SAE_MotorType, by index.</summary>
        public static readonly string[] MotorTypes = { "NAB", ECUDB_STD.NAB_SP1, "G", ECUDB_STD.G_SP1 };

        /// <summary>
        /// Indices 0 and 1 of MotorTypes ("NAB" and NAB_SP1) both count as NAB, so a NAB_SP1 ECU
        /// passes both this test and IS_NABSP1_ECU.
        /// </summary>
        public static bool IS_NAB_ECU(int motorType)
        {
            return motorType == 0 || motorType == 1;
        }

        public static bool IS_NABSP1_ECU(int motorType)
        {
            return motorType == 1;
        }

        /// <summary>
        /// Only index 3 (G_SP1) matches; index 2 ("G") passes none of these tests.
        /// </summary>
        public static bool IS_GSP1_ECU(int motorType)
        {
            return motorType == 3;
        }
    }

    public static class Resource
    {
        public static Image warmupST { get { return null; } }
        public static Image accelST { get { return null; } }
        public static Image veST { get { return null; } }
        public static Image o2ST { get { return null; } }
    }

    /// <summary>
    /// The table catalog shipped beside the program: "R" lines are t2BytesTable rows, "T" lines table definitions.
    /// </summary>
    public static class stock
    {
        /// <summary>
        /// Read once, on first use of stock. Lines that begin with "#" are dropped, and the rest
        /// are split on every comma with no quoting, so no field can hold a comma. If the file is
        /// missing, the type initializer throws, and every later use of stock fails with
        /// TypeInitializationException.
        /// </summary>
        internal static readonly string[][] Catalog = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Table_Catalog.csv"))
            .Where(l => !l.StartsWith("#")).Select(l => l.Split(',')).ToArray();

        public static Table_Information gettableinf(string name)
        {
            // First throws when no "T" line has this name. The columns after the name are fixed: 2
            // Offset, 3 Length, 4 Rows, 5 Cols, 6-8 Mulv/Divv/Offv, 9-11 Mulh/Divh/Offh, 12
            // Xida_ID, 13 ReturnStreamByte.
            string[] d = Catalog.First(r => r[0] == "T" && r[1] == name);
            return new Table_Information
            {
                Name = name, TableName = name, Offset = int.Parse(d[2]), Length = int.Parse(d[3]), Rows = int.Parse(d[4]), Cols = int.Parse(d[5]),
                Mulv = float.Parse(d[6]), Divv = float.Parse(d[7]), Offv = float.Parse(d[8]),
                Mulh = float.Parse(d[9]), Divh = float.Parse(d[10]), Offh = float.Parse(d[11]),
                Xida_ID = ushort.Parse(d[12]), ReturnStreamByte = byte.Parse(d[13])
            };
        }
    }

    public class EE_TableEditor
    {
        public string _ECU_EETableName;
        public int _NAB_CurIndx;
        public byte[] _TableValues = new byte[64];
        public int _ECU_Indx_Address;
        /// <summary>
        /// FormSetTable_Process copies _SIZE bytes out of _TableValues, so _SIZE must not exceed
        /// that array's length of 64.
        /// </summary>
        public int _SIZE = 64;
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
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
        }
    }

    internal static class Cell_Track
    {
        public static bool ETS_IsSend;

        /// <summary>
        /// Sets ETS_IsSend before sending, then sends cmd as a framed one-byte payload: cmd 0x10
        /// goes out as 01 00 10 F0.
        /// </summary>
        public static void Rt_track_check(byte cmd, ref ORom orom, ref Comm_Mix comm, ref AMPData_Analyze mfile, ref CommonDataDSet comData, Table_Information[] tinfs)
        {
            ETS_IsSend = true;
            comm.WriteData(WriteTable_ToRecord.Frame(new byte[] { cmd }));
        }
    }

    internal static class EE_Data
    {
        public static Task SetTableValues_EX(ref Comm_Mix comm, ref AMPData_Analyze mfile, ref CommonDataDSet comData, Table_Information[] tinfs)
        {
            // WriteBack runs to the end on the caller's thread, and a completed task is returned,
            // so awaiting it adds no overlap; WriteBack's bool result is not passed on.
            new WriteTable_ToRecord().WriteBack(ref comm, ref mfile, ref comData, tinfs);
            return Task.FromResult(0);
        }
    }

    internal class WriteTable_ToRecord
    {
        /// <summary>
        /// Sends each table's bytes of the map image (WA1, return byte, Xida_ID high and low, data) when linked,
        /// one frame per 100 ms, as the writer holds one frame: one handed on before it took the last replaces it.
        /// </summary>
        public bool WriteBack(ref Comm_Mix comm, ref AMPData_Analyze mfile, ref CommonDataDSet comData, Table_Information[] tinfs)
        {
            // While the port is closed, nothing is sent and the result is false. True only means
            // that every frame was handed to WriteData.
            if (!Comm_Mix.IsPortOpen)
                return false;
            foreach (Table_Information Tinf in tinfs)
            {
                // Four header bytes come before the data: a table with Length 16 gives a 20-byte
                // payload and a 23-byte frame.
                byte[] payload = new byte[4 + Tinf.Length];
                payload[0] = Main.Conventional._ORom.WA1;
                payload[1] = Tinf.ReturnStreamByte;
                // Xida_ID is sent high byte first: 0x1234 goes out as 12 then 34, the opposite
                // order from the frame's length field.
                payload[2] = (byte)(Tinf.Xida_ID >> 8);
                payload[3] = (byte)Tinf.Xida_ID;
                // Offset + Length must lie inside the map image, or Array.Copy throws.
                Array.Copy(mfile.BMPSi_Data, Tinf.Offset, payload, 4, Tinf.Length);
                comm.WriteData(Frame(payload));
                // Blocks the calling thread, so n tables take at least n × 100 ms; a call from the
                // UI thread freezes the form for that time.
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>
        /// Sends the first count editors (WA1, address high and low, then _SIZE table values), 100 ms apart as WriteBack.
        /// </summary>
        public void FormSetTable_Process(ref Comm_Mix comm, ref AMPData_Analyze mfile, ref CommonDataDSet comData, List<EE_TableEditor> editors, int count)
        {
            // Take stops at the end of the list when count is larger, and a count of 0 or less
            // sends nothing.
            foreach (EE_TableEditor editor in editors.Take(count))
            {
                byte[] payload = new byte[3 + editor._SIZE];
                payload[0] = Main.Conventional._ORom.WA1;
                // The address is sent high byte first, like Xida_ID in WriteBack.
                payload[1] = (byte)(editor._ECU_Indx_Address >> 8);
                payload[2] = (byte)editor._ECU_Indx_Address;
                Array.Copy(editor._TableValues, 0, payload, 3, editor._SIZE);
                comm.WriteData(Frame(payload));
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The link's framing (as Comm_Mix.Send_ECUMemory_RedStop): 16-bit little-endian length, payload, negated-sum checksum.
        /// </summary>
        internal static byte[] Frame(byte[] payload)
        {
            // The frame is two length bytes, then the payload, then one checksum byte.
            byte[] SMsg = new byte[payload.Length + 3];
            byte CHK = 0;
            // Low byte first: a 300-byte payload gives 2C 01. Lengths over 65535 lose their high
            // bits.
            SMsg[0] = (byte)payload.Length;
            SMsg[1] = (byte)(payload.Length >> 8);
            for (int i = 0; i < payload.Length; i++)
                CHK += SMsg[i + 2] = payload[i];
            // Negating the sum makes payload plus checksum add up to 0 modulo 256: payload 03 05
            // sums to 08, so the checksum is F8.
            SMsg[payload.Length + 2] = (byte)(-CHK);
            return SMsg;
        }
    }

    /// <summary>
    /// ECU command codes.
    /// </summary>
    public class ORom
    {
        public byte AE;
        public byte PE2;
        /// <summary>
        /// Set from CD_, so RA1 is 0x74 and WA1 is 0x75 unless they are reassigned.
        /// </summary>
        public byte RA1 = (byte)Melti_Table.CD_.Read;
        public byte WA1 = (byte)Melti_Table.CD_.Write;
        public byte RSECUM;
    }

    /// <summary>
    /// The EE table editors, one list per table group.
    /// </summary>
    public class ManageFileRW
    {
        public ArrayList List_Manager = new ArrayList();

        /// <summary>
        /// One list of 18 editors for each customer tab.
        /// </summary>
        public ManageFileRW()
        {
            // The lists follow the order of Main.CustomerTabs. Each list holds 18 editors, so
            // index 17, which EE_MAP_Edit_ExtraPara uses, always exists.
            foreach (string tab in Main.CustomerTabs)
                List_Manager.Add(Enumerable.Range(0, 18).Select(i => new EE_TableEditor()).ToList());
        }
    }
}
