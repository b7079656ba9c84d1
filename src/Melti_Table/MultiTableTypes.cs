/*
 * Declares the multi-table types: callback delegates, limit and data kinds, the ECU read and write
 * command codes, and static tune data loaded from the Multi_Common store. NBO2_ADx_CC and
 * CardinalsTune fill their fields from QS_Option, QS_Table and QS_Cell queries when first used, so
 * the store must be reachable then. A failed query shows up as a type initialization error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;

namespace talteTro.Melti_Table
{
    public delegate void Receive_MainW(byte[] ReceivedData);

    public delegate void Image_Attention();

    public enum LimitType
    {
        D2f8,
        D2f16
    }

    public enum CD_ : byte
    {
        /// <summary>
        /// ORom takes RA1 and WA1 from these two codes, and WA1 leads every write payload.
        /// </summary>
        Read = 0x74,
        Write = 0x75
    }

    public enum E_DataOP
    {
        Float_32Bits
    }

    /// <summary>
    /// Colour scale of the table cells.
    /// </summary>
    public class Color_Cal
    {
        public Color[] VerticalColor = new Color[34];
    }

    public static class NBO2_ADx_CC
    {
        /// <summary>
        /// Reads cell [0][0] of the result, so the option must exist; an empty result throws.
        /// </summary>
        public static float _ADvalueScale = Convert.ToSingle(Multi_Common.Store_Query("SELECT Value FROM QS_Option WHERE Name = 'ADvalueScale'").Rows[0][0]);
    }

    public static class MainWindows
    {
        public static Table_Information Apply_Table(string packRef, bool apply)
        {
            return new Table_Information();
        }
    }

    /// <summary>
    /// Global tune data: the limit and option cells of each table row.
    /// </summary>
    public static class CardinalsTune
    {
        /// <summary>
        /// Static fields are set in the order they appear, so AxisMax is set before
        /// Load_CellContent uses it. Moving it below CellContent would size the array with AxisMax
        /// 0.
        /// </summary>
        public static int AxisMax = Convert.ToInt32(Multi_Common.Store_Query("SELECT Value FROM QS_Option WHERE Name = 'AxisMax'").Rows[0][0]);
        public static float[] CellContent = Load_CellContent();
        /// <summary>
        /// The Bitmap keeps QS_Backcolor.png open for as long as it lives.
        /// </summary>
        public static Bitmap Backcolor_output = new Bitmap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QS_Backcolor.png"));
        public static byte[] ReMappingData = new byte[0];

        /// <summary>
        /// Cell k of row id lands at id * AxisMax + k.
        /// </summary>
        static float[] Load_CellContent()
        {
            // One block of AxisMax cells per QS_Table row: AxisMax 16 with 10 tables gives 160
            // cells.
            float[] cells = new float[Convert.ToInt32(Multi_Common.Store_Query("SELECT COUNT(*) FROM QS_Table").Rows[0][0]) * AxisMax];
            foreach (DataRow r in Multi_Common.Store_Query("SELECT Row, Idx, Value FROM QS_Cell").Rows)
                cells[Convert.ToInt32(r["Row"]) * AxisMax + Convert.ToInt32(r["Idx"])] = Convert.ToSingle(r["Value"]);
            return cells;
        }
    }

    public class FCalItem
    {
        public string Addr;
    }

    public static class FCal_UDT_LIST
    {
        public static List<FCalItem> List = new List<FCalItem>();
    }

    public static class FCal_GDT_LIST
    {
        public static Dictionary<string, int> List = new Dictionary<string, int>();
    }

    public class CapItem
    {
        public int Addr;
        public int DataTs;
    }

    public class ValueLimit
    {
        public float MIN;
        public float MAX;
    }
}
