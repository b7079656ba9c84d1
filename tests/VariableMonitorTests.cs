using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace talteTro.Tests
{
    public class VariableMonitorTests
    {
        static Main main;
        static Var_DebugForm form;

        static void OpenForm()
        {
            if (form == null || form.IsDisposed)
            {
                main = new Main(new string[0]);
                main.Show(); // runs Main_Load; the search box's suggestions show only in a shown window
                TestSupport.Click(main, "TStripMenuItem_VariableDebug_Click");
                form = main.MdiChildren.OfType<Var_DebugForm>().Single();
            }
        }

        static DataGridView Grid { get { return form.dgv_Var; } }

        static DataGridViewRow Row(string name)
        {
            foreach (DataGridViewRow r in Grid.Rows)
                if (r.Cells["VName"].Value.ToString() == name) return r;
            return null;
        }

        // Types the value into the cell's editor (null: no edit) and presses Enter through the
        // window's key processing, as the message loop does; the current row must stay put.
        static void PressEnterOnValue(string name, string value)
        {
            Grid.Focus();
            Grid.CurrentCell = Row(name).Cells["Value"];
            Control target = Grid;
            if (value != null)
            {
                Grid.BeginEdit(true);
                Grid.EditingControl.Text = value;
                target = Grid.EditingControl;
            }
            var keyDown = Message.Create(target.Handle, 0x0100 /* WM_KEYDOWN */, (IntPtr)Keys.Enter, IntPtr.Zero);
            target.PreProcessMessage(ref keyDown);
            Assert.Equal(name, Grid.CurrentRow.Cells["VName"].Value);
        }

        static byte[] FakeLink()
        {
            return TestSupport.Field<byte[]>(TestSupport.FakeLink(main), "SendOutArray");
        }

        [Fact]
        public void MonitorListsCatalog_SearchSelectsRow_FrameUpdatesValue()
        {
            OpenForm();
            Assert.Equal(14, Grid.RowCount);
            Assert.Equal("04", Row("T_Eng").Cells["ID"].Value);

            var box = TestSupport.Field<AutoCompleteTextBox>(form, "textBox_search");
            // Type T_, Down to the suggestion, Enter: the box reads it and its row is selected.
            Grid.CurrentCell = Row("RPM").Cells["VName"];
            box.Text = "T_";
            Application.DoEvents();
            TestSupport.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Down));
            TestSupport.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("T_Eng", box.Text);
            Assert.Equal("T_Eng", Grid.CurrentRow.Cells["VName"].Value);

            // A reply from the link reaches the form through Main. Frame: length 7, command (0, the
            // link's expected reply command), T_Eng's record (ID, ID, raw 100), TPS_Percent's (ID,
            // ID, raw 50) right before the checksum, then the zero that the port reader appends.
            byte[] frame = { 7, 0, 0, 0x04, 0x04, 100, 0x06, 0x06, 50, 0x56, 0 };
            TestSupport.Field<Comm_Mix>(main, "comm").ReadDataDetect(frame);
            Application.DoEvents();
            Assert.Equal("60", Row("T_Eng").Cells["Value"].Value);
            Assert.Equal("25", Row("TPS_Percent").Cells["Value"].Value);

            Comm_Mix.IsPortOpen = false;
            form.textBox_Status.Text = "before";
            Row("SA").Cells["Value"].Value = ""; // the row below is empty: the grid must not move to it
            PressEnterOnValue("T_Eng", "25");
            Assert.Equal(main.ShareSet.LanMsg(20) ?? "", form.textBox_Status.Text);
            form.textBox_Status.Text = "before";
            PressEnterOnValue("T_Eng", null);
            Assert.Equal(main.ShareSet.LanMsg(20) ?? "", form.textBox_Status.Text);
        }

        [Theory]
        [InlineData(2, 60f, 1f, -40f, new[] { 100, 0 })]
        [InlineData(2, 1000f, 0.1f, 0f, new[] { 0x10, 0x27 })]
        [InlineData(4, 1000f, 0.5f, -100f, new[] { 0x98, 0x08, 0, 0 })]
        [InlineData(4, -1f, 1f, 0f, new[] { 0xFF, 0xFF, 0xFF, 0xFF })]
        public void CellValueToInternal_UsesGainAndOffset(int size, float value, float gain, float offset, int[] expected)
        {
            OpenForm();
            var v = TestSupport.Field<CommonDataV>(form, "CommDataV");
            v.Gain = gain;
            v.Offset = offset;
            Assert.Equal(expected, size == 2 ? form.CellValueToInternal2Byte(value) : form.CellValueToInternal4Byte((long)value));
        }

        [Theory]
        [InlineData(0, 0x22)]
        [InlineData(1, 0x3322)]
        [InlineData(3, 0x55443322)]
        public void GetVarValue_ReadsLittleEndianBySize(int bytelen, int expected)
        {
            OpenForm();
            main.ecu_D.SysReadBuf = new byte[] { 0x11, 0x22, 0x33, 0x44, 0x55 };
            Assert.Equal(expected, form.Get_VarValue(1, bytelen));
        }

        [Fact]
        public void EnterOnValue_WhenLinked_SendsFrameWithNegatedSumAndEndsWait()
        {
            OpenForm();
            byte[] sent = FakeLink();
            try
            {
                main.ecu_D.SysMonTimer.Enabled = false;
                PressEnterOnValue("SA", "x"); // not a number: refused, nothing sent
                Assert.Equal(0, sent[0]);
                PressEnterOnValue("SA", "30");
                // SA: gain 0.5, offset -20, so 30 is raw 100; id 0x0100 low byte first.
                Assert.Equal(new byte[] { 4, 0, 0x00, 0x01, 100, 0, unchecked((byte)-(1 + 100)) }, new ArraySegment<byte>(sent, 0, 7));
                Assert.True(main.ecu_D.SysMonTimer.Enabled);
            }
            finally
            {
                main.ecu_D.SysMonTimer.Enabled = false;
                Comm_Mix.IsPortOpen = false;
                Comm_Mix.ReadyEvent.Reset();
            }
        }

        [Fact]
        public void EnterOnEnumValue_ShowsMessageAndSendsNothing()
        {
            OpenForm();
            byte[] sent = FakeLink();
            Form shown = null;
            // MessageBox.Show blocks; under Mono its MessageBoxForm is in Application.OpenForms and
            // a timer ticking inside its modal loop can close it.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm") { shown = f; timer.Stop(); f.Close(); break; }
            };
            try
            {
                timer.Start();
                PressEnterOnValue("Mode3", "2");
                Assert.NotNull(shown);
                Assert.Equal(0, sent[0]);
            }
            finally
            {
                timer.Dispose();
                Comm_Mix.IsPortOpen = false;
            }
        }
    }
}
