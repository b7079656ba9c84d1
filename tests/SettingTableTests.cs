using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace talteTro.Tests
{
    /// <summary>
    /// The Setting tab's table editor (DSet_TableForm) as Main opens it. Its catalog row is NAB_SP1:
    /// D1, AE, O2 and CL are one-byte tables at offsets 16 to 19 (AE and O2 divided by 10, CL less 40).
    /// </summary>
    public class SettingTableTests : IDisposable
    {
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        readonly Main main = new Main(new string[0]);

        public SettingTableTests()
        {
            main.Show(); // runs Main_Load; the MDI child loads once its parent shows
        }

        public void Dispose()
        {
            main.Dispose();
            Directory.Delete(dir, true);
        }

        string MapFile(string name, byte[] bytes)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        static byte[] Map(int step)
        {
            return Enumerable.Range(0, 64).Select(i => (byte)(i * step)).ToArray();
        }

        DSet_TableForm OpenSetting(byte[] map)
        {
            TestSupport.Call(main, "DO_FileOpen", MapFile("a.map", map));
            TestSupport.Click(main, "label_Set_Tab3_Click");
            return (DSet_TableForm)TestSupport.Field<Dictionary<string, Form>>(main, "CalTable_Dic")["Setting"];
        }

        static string[] Grid(Form form)
        {
            return TestSupport.Field<DataGridView>(form, "dataTable").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();
        }

        [Fact]
        public void SettingTab_ChangedCell_WriteAll_Save_ChangesOnlyThatTable()
        {
            byte[] map = Map(7);
            DSet_TableForm form = OpenSetting(map);
            TestSupport.Click(main, "label_Set_Tab3_Click");
            Assert.Same(form, main.MdiChildren.Single());
            Assert.Equal(new[] { "D1=112", "AE=11.9", "O2=12.6", "CL=-163" }, Grid(form));

            TestSupport.Field<DataGridView>(form, "dataTable").Rows[1].Cells[1].Value = "2.5";
            // Linked, with the writer running on its stream branch: each table's frame must reach the stream.
            WriteControl wc = TestSupport.FakeLink(main);
            var written = new MemoryStream();
            wc.LinkDevice_IsBT = true;
            wc.BT_Stream = written;
            var writer = new System.Threading.Thread(wc.Write_Work) { IsBackground = true };
            writer.Start();
            try
            {
                TestSupport.Click(main, "button_WreiteAll_Click");
                System.Threading.SpinWait.SpinUntil(() => written.Length >= 32, 2000);
            }
            finally
            {
                writer.Abort();
                Comm_Mix.IsPortOpen = false;
                Comm_Mix.ReadyEvent.Reset();
            }
            TestSupport.Click(main, "SaveAll_Click");

            map[17] = 25;
            Assert.Equal(map, File.ReadAllBytes(Path.Combine(dir, "a.map")));
            // Four frames of length 5 (WA1, return byte, Xida_ID high and low, the table's byte).
            byte[] sent = written.ToArray();
            Assert.Equal(32, sent.Length);
            Assert.Equal(Enumerable.Repeat((byte)5, 4), Enumerable.Range(0, 4).Select(i => sent[8 * i]));
            Assert.Equal(map.Skip(16).Take(4), Enumerable.Range(0, 4).Select(i => sent[8 * i + 6]));
        }

        [Fact]
        public void Load_ShowsTheStoredAdjustValue_AndKeepsIt()
        {
            Main.Conventional._Settings.TSAdj = "5";
            DSet_TableForm form = OpenSetting(Map(7));
            Assert.Equal(("5", "5"), (TestSupport.Field<ToolStripTextBox>(form, "TStextBox_adj").Text, Main.Conventional._Settings.TSAdj));
        }

        [Fact]
        public void Import_ShowsSecondMapsValues_AndKeepsTheOpenMap()
        {
            DSet_TableForm form = OpenSetting(Map(7));
            TestSupport.Call(main, "Import_FileOpen", MapFile("b.map", Map(1)));
            Assert.Equal(new[] { "D1=16", "AE=1.7", "O2=1.8", "CL=-21" }, Grid(form));
            Assert.Equal(Map(7), TestSupport.Field<AMPData_Analyze>(main, "MFile").BMPSi_Data);
        }

        // Leaving a D1 box maps VEModify_Idx onto EE editor 17 of list TbValueStart_RowCount-1 and
        // sets its address by motor type. The cases run in order on one form, so a mapped name
        // (AirFU_R_DSet) must not stay for the next case.
        [Fact]
        public void D1BoxLeave_MapsVEModifyIdx_AndEditorAddress()
        {
            DSet_TableForm form = OpenSetting(Map(7));
            EE_TableEditor editor = ((List<EE_TableEditor>)Main.Conventional._ManageFileRW.List_Manager[0])[17];
            ComboBox motor = TestSupport.Field<ComboBox>(form, "comboBox_SAE_MotorType");
            var cases = new[] {
                (idx: 10, motor: 1, mapped: 3, name: "AirFU_R_DSet", addr: 0x11F8), // NAB SP1
                (idx: 0, motor: 0, mapped: 0, name: "NAB_SP1", addr: 0xFF8),       // NAB
                (idx: 6, motor: 2, mapped: 2, name: "NAB_SP1", addr: 0x11F8),      // G
                (idx: 13, motor: 3, mapped: 6, name: "AirFU_R_DSet", addr: 0x13F8), // G SP1
                (idx: 14, motor: -1, mapped: 14, name: "NAB_SP1", addr: 0x11F8) };
            foreach (var c in cases)
            {
                Main.Conventional._Settings.VEModify_Idx = c.idx;
                motor.SelectedIndex = c.motor;
                TestSupport.Call(form, "textBox_D1_N_LostFocus", null, EventArgs.Empty);
                Assert.Equal((c.mapped, c.name, c.addr, 4), (editor._NAB_CurIndx, editor._ECU_EETableName, editor._ECU_Indx_Address, editor._SIZE));
            }
        }

        [Theory]
        [InlineData(2, "Learn")] // TPS Close: the learn caption
        [InlineData(4, "")]      // ECT Cal: text 5685, empty in the language set
        public void TpsLearnTimer_RunsUntilTheCount_ThenWaits(int mode, string caption)
        {
            DSet_TableForm form = OpenSetting(Map(7));
            TestSupport.Field<ComboBox>(form, "comboBox_MultiParabase").SelectedIndex = mode;
            Timer timer = TestSupport.Field<Timer>(form, "Tps_LearningTimer");
            Button button = TestSupport.Field<Button>(form, "button_TPSZero");
            object led = TestSupport.Field<object>(form, "LED_Idx1");
            TpsLearnState.Counter = 0;

            TestSupport.Click(form, "button_TPSZero_Click");
            Assert.False(timer.Enabled); // LED 4 off
            ((bool[])led.GetType().GetField("Item").GetValue(led))[4] = true;
            TestSupport.Click(form, "button_TPSZero_Click");
            TestSupport.Call(form, "TpsLearnTimer_Tick", null, EventArgs.Empty);
            Assert.True(timer.Enabled);
            Assert.Equal(1, TpsLearnState.Counter);

            TpsLearnState.Counter = 0x2bc;
            TestSupport.Call(form, "TpsLearnTimer_Tick", null, EventArgs.Empty);
            Assert.Equal((false, true, caption, 0), (timer.Enabled, button.Enabled, button.Text, TpsLearnState.Counter));

            TestSupport.Click(form, "button_TPSZero_Click");
            TestSupport.Click(form, "button_TPSZero_Click"); // a second click stops the run
            Assert.Equal((false, false), (timer.Enabled, button.Enabled));
        }
    }
}
