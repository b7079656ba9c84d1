using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace talteTro.Tests
{
    /// <summary>
    /// AMPData_Analyze's decode and encode of the map image, one case per layout.
    /// </summary>
    public class MapDecodeTests
    {
        static readonly AMPData_Analyze MFile = new AMPData_Analyze(new Main(new string[0]));

        static Table_Information Map(string hex, int length, int rows = 1, int cols = 1)
        {
            MFile.BMPSi_Data = new byte[2 + Math.Max(length, hex.Length / 2)];
            for (int i = 0; i < hex.Length / 2; i++)
                MFile.BMPSi_Data[2 + i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            return new Table_Information { Offset = 2, Length = length, Rows = rows, Cols = cols };
        }

        // Result is [col][row], listed column by column. The body follows the axes and overwrites them.
        [Theory]
        [InlineData(1, 1, 1, "F6", "-10")]                              // signed byte
        [InlineData(12, 2, 1, "38FF0A00", "-200 10")]                   // signed 16-bit little-endian words
        [InlineData(74, 2, 2, "01000200" + "03000400" + "0500FFFF0700C800", "5 7 -1 200")] // words: row axis, column axis, body by rows
        [InlineData(36, 3, 2, "010203" + "0400" + "0500" + "060708090A0B", "6 8 10 7 9 11")] // row axis 1 byte, column axis 2-byte slots
        [InlineData(36, 2, 2, "0100" + "0200" + "0304" + "05C80708", "5 7 200 8")]  // row axis 2-byte slots, column axis 1 byte
        [InlineData(52, 2, 2, "0102" + "0304" + "05060708", "5 7 6 8")] // unsigned bytes throughout
        [InlineData(20, 2, 2, "0102" + "0304" + "05060708", "5 7 6 8")]
        [InlineData(2, 1, 1, "7F00", "0")]                              // other lengths give zeros
        public void Get_TableValue_ReadsEachLayout(int length, int rows, int cols, string hex, string expected)
        {
            float[][] v = MFile.Get_TableValue(Map(hex, length, rows, cols));
            Assert.Equal(expected, string.Join(" ", v.SelectMany(c => c)));
        }

        [Fact]
        public void Get_TableValue_ScalesRawTimesMulOverDivMinusOff()
        {
            Table_Information t = Map("38FF", 12);
            t.Mulv = 3; t.Divv = 10; t.Offv = 2;
            Assert.Equal(-62f, MFile.Get_TableValue(t)[0][0]);
        }

        [Theory]
        [InlineData(1, "FF", -1, 255)]            // K table is signed, bit value unsigned
        [InlineData(2, "80FE", -2, -2)]           // byte 0 only the sign, byte 1 the value
        [InlineData(2, "00FE", 254, 254)]
        [InlineData(4, "00030201", 66051, 66051)] // sign byte, then 24 bits with byte 3 most significant
        [InlineData(4, "80FFFFFF", -1, -1)]
        public void Get_K_Values(int length, string hex, double kValue, int bitValue)
        {
            Table_Information t = Map(hex, length);
            int row = 0;
            DataGridView dgv = null;
            Assert.Equal(kValue, MFile.Get_K_TableValue("K", t, ref row));
            Assert.Equal(bitValue, MFile.Get_K_BitValue("K", t, ref dgv, ref row));
        }

        // Saved as Get_K_TableValue reads it back.
        [Theory]
        [InlineData(1, 12.9f, "0C", 12)]       // truncated
        [InlineData(1, 300f, "2C", 44)]        // low byte only
        [InlineData(2, 5f, "0005", 5)]         // high byte first
        [InlineData(2, -2f, "FFFE", -2)]
        [InlineData(4, 66051f, "00030201", 66051)] // high byte, then the low three low first
        [InlineData(4, -1f, "FFFFFFFF", -1)]
        [InlineData(12, 5f, "000000000000000000000000", 0)] // other lengths write zeros
        public void Save_TableValue_ByteOrders(int length, float value, string expected, double readBack)
        {
            Table_Information t = Map("AAAAAAAAAAAAAAAAAAAAAAAA", length);
            MFile.Save_TableValue(t, ref value);
            Assert.Equal(expected, BitConverter.ToString(MFile.BMPSi_Data, 2, length).Replace("-", ""));
            Assert.Equal(0, MFile.BMPSi_Data[0] | MFile.BMPSi_Data[1]);
            int row = 0;
            Assert.Equal(readBack, MFile.Get_K_TableValue("K", t, ref row));
        }

        // ISG length 180: row-axis 2-byte slots (first byte kept), the column axis, column 8's
        // rows 1 and 0, then the body from row 2.
        [Fact]
        public void Get_RawISG_TableValue_ReadsEachPart()
        {
            byte[][] v = MFile.Get_RawISG_TableValue(Map("0102030405060708090A0B0C0D0E" + "0F1011121314151617", 180, 3, 9));
            Assert.Equal(new byte[] { 5, 3, 0x0F }, v[0]);
            Assert.Equal(new byte[] { 0x0E, 0x0D, 0x17 }, v[8]);
        }

        [Theory]
        [InlineData(1, 0x1FF, "FF")]
        [InlineData(2, 5, "0000")] // only length 1 encodes
        public void Save_K_BitValue_Writes(int length, int value, string expected)
        {
            Table_Information t = Map("AAAA", length);
            MFile.Save_K_BitValue("K", t, value, 0);
            Assert.Equal(expected, BitConverter.ToString(MFile.BMPSi_Data, 2, length).Replace("-", ""));
        }
    }
}
