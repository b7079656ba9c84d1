using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace talteTro.Tests
{
    public class LinkAndMapFileTests
    {
        static string TempMap(byte[] bytes)
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [Theory]
        [InlineData("Com1")]
        [InlineData("bluetooth*")]
        public void Link_ToAPortThatCannotOpen_StaysNotLinked(string port)
        {
            using (Main main = TestSupport.StartMain())
            {
                TestSupport.Field<ComboBox>(main, "TSComboBox_Port").SelectedItem = port;
                TestSupport.Click(main, "button_mLink_Click");
                Assert.False(Comm_Mix.IsPortOpen);
                Assert.Equal("Not linked", TestSupport.Field<Label>(main, "label_linkstatus").Text);
                Assert.Equal("Link", TestSupport.Field<Button>(main, "button_mLink").Text);
            }
        }

        [Fact]
        public void MapFromCommandLine_DecodesEncodesAndSaves()
        {
            byte[] bytes = Enumerable.Range(0, 64).Select(i => (byte)i).ToArray();
            string path = TempMap(bytes), copy = path + ".copy";
            using (Main main = TestSupport.StartMain(path))
            {
                Assert.Equal(Path.GetFileName(path), TestSupport.Field<Label>(main, "label_mapStarus").Text);
                var map = TestSupport.Field<AMPData_Analyze>(main, "MFile");
                var tinf = new Table_Information { Offset = 10, Length = 1, Cols = 1, Rows = 1, Mulv = 1, Divv = 2 };
                Assert.Equal(5f, map.Get_TableValue(tinf)[0][0]);
                float raw = 200;
                map.Save_TableValue(tinf, ref raw);
                TestSupport.Click(main, "SaveAll_Click");
                bytes[10] = 200;
                Assert.Equal(bytes, File.ReadAllBytes(path));

                TestSupport.Call(main, "SaveTableToAMSFile", copy);
                Assert.Equal(bytes, File.ReadAllBytes(copy));
                Assert.Equal(copy, map.CurAMP_FilePath);
            }
            File.Delete(path);
            File.Delete(copy);
        }

        [Fact]
        public void UnreadableMap_KeepsTheOpenOne_AndCloseForgetsIt()
        {
            string path = TempMap(new byte[] { 1, 2, 3 });
            using (Main main = TestSupport.StartMain(path))
            {
                Assert.False((bool)TestSupport.Call(main, "DO_FileOpen", path + ".missing"));
                Assert.Equal(new byte[] { 1, 2, 3 }, TestSupport.Field<AMPData_Analyze>(main, "MFile").BMPSi_Data);
                Assert.Contains("Cannot open", TestSupport.Field<Label>(main, "label_mapStarus").Text);

                TestSupport.Click(main, "tStripMenuItem_Close_Click");
                Assert.Null(TestSupport.Field<AMPData_Analyze>(main, "MFile").BMPSi_Data);
            }
            File.Delete(path);
        }
    }
}
