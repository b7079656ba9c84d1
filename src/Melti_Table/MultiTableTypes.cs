using System.Collections.Generic;
using System.Drawing;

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
        public static float _ADvalueScale = 1f;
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
        public static int AxisMax = 10;
        public static float[] CellContent = new float[0];
        public static Bitmap Backcolor_output = new Bitmap(20, 2);
        public static byte[] ReMappingData = new byte[0];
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
