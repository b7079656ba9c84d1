/*
 * Tests the QuickShift editor window against its SQLite store. It checks showing and saving stored
 * values, stepping values within the table limits, fitting slopes, building the single-value K
 * write command, and the bytes that Write All and Read All send over a faked link. The constructor
 * rewrites QS_Value from Stored before each test, and Dispose closes that test's Main, so no test
 * sees another's edits. Worker threads report through the main window's status label, which the
 * tests read while pumping messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using talteTro.Melti_Table;
using Xunit;

namespace talteTro.Tests
{
    /// <summary>
    /// Tools ▸ QB: the QuickShift editor on the store beside the test program, which each test
    /// fills with these values first. The shipped limits hold QSS1–4 to 10..100 and leave the K
    /// tables at 0..65535; the RPM axis runs 0..6000 and the slider 10..200.
    /// </summary>
    public class QuickShiftTests : IDisposable
    {
        /// <summary>
        /// Values by table name and position, written one row per value; QSS1's last two entries,
        /// 3000 and 12000, appear as the first two cells of the grid's first row.
        /// </summary>
        static readonly Dictionary<string, float[]> Stored = new Dictionary<string, float[]>
        {
            { "QSS1", new float[] { 60, 58, 56, 54, 52, 50, 48, 3000, 12000 } },
            { "QSS2", new float[] { 70, 66, 60, 55 } },
            { "QSS3", new float[] { 80, 75, 70, 65 } },
            { "QSS4", new float[] { 90, 85, 80, 75 } },
            { "K64", new float[] { 10, 20, 30, 40, 50, 60, 70, 80 } },
            { "K65", new float[] { 50 } },
            { "K66", new float[] { 1.5f } },
            { "K67", new float[] { 2 } },
        };

        /// <summary>
        /// Field initializers run before the constructor body, so the window exists before the
        /// store is rewritten.
        /// </summary>
        readonly Main main = TestSupport.StartMain();

        public QuickShiftTests()
        {
            using (var con = new SqliteConnection("Data Source=" + Multi_Common.StorePath))
            {
                con.Open();
                // Clearing first removes whatever earlier tests saved, so every test starts from
                // exactly these rows.
                new SqliteCommand("DELETE FROM QS_Value", con).ExecuteNonQuery();
                foreach (var t in Stored)
                    for (int i = 0; i < t.Value.Length; i++)
                    {
                        // Inserts by position: name, index and value, in the table's column order.
                        var cmd = new SqliteCommand("INSERT INTO QS_Value VALUES (@name, @idx, @value)", con);
                        cmd.Parameters.AddWithValue("@name", t.Key);
                        cmd.Parameters.AddWithValue("@idx", i);
                        cmd.Parameters.AddWithValue("@value", t.Value[i]);
                        cmd.ExecuteNonQuery();
                    }
            }
        }

        public void Dispose()
        {
            main.Dispose();
        }

        QuickShift_Form OpenQB()
        {
            main.Show();
            TestSupport.Click(main, "toolStripMenuItem_OpQB_Click");
            // If several QuickShift children are open, Last picks the one opened most recently.
            return main.MdiChildren.OfType<QuickShift_Form>().Last();
        }

        static Multi_Common.TableSet Table(QuickShift_Form f, string name)
        {
            // Throws KeyNotFoundException for a table name the editor did not load.
            return TestSupport.Field<Dictionary<string, Multi_Common.TableSet>>(f, "TableSet_Dict")[name];
        }

        static void Step(QuickShift_Form f, string button, string step)
        {
            // The text box holds the step that the operation button then applies.
            TestSupport.Field<ToolStripTextBox>(f, "TStextBox_adj").Text = step;
            TestSupport.Click(f, button);
        }

        /// <summary>
        /// Presses a button of the next message box, as the tuner would.
        /// </summary>
        static void Answer(string button)
        {
            // Polls every 50 ms because the message box is modal and blocks the call that shows
            // it, so Answer must be called before that call.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Matched by type name, so the test needs no reference to the box's class.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                // Disposing the timer on the first match makes it press only one button.
                timer.Dispose();
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// The worker threads report through the window's message queue, so it is pumped while waiting.
        /// </summary>
        bool Status(string start)
        {
            Application.DoEvents();
            return main.port_status.Text.StartsWith(start);
        }

        [Fact]
        public void QB_ShowsTheStore_PlusFiveAndSave_ReopenShowsTheNewValues()
        {
            QuickShift_Form f = OpenQB();
            var dgv = TestSupport.Field<DataGridView>(f, "dgv_QS");
            // QSS1's two trailing values show as text in the first row, and the RPM axis maximum
            // shows as 6000.
            Assert.Equal(new object[] { "3000", "12000" }, new[] { dgv.Rows[0].Cells[0].Value, dgv.Rows[0].Cells[1].Value });
            Assert.Equal("80.00", TestSupport.Field<TextBox>(f, "QS_FuelCut_Comp").Text);
            Assert.Equal("6000", TestSupport.Field<TextBox>(f, "textBox_M_AD").Text);
            var bar = TestSupport.Field<ASliderBar_Drag>(f, "SliderBar_QS").BAR_R;
            // The slider spans 10 to 200 and sits at 50, K65's stored value; after +5 and a save
            // it reads back as 55.
            Assert.Equal(new[] { 10f, 200f, 50f }, new[] { bar.BarMin, bar.BarMax, bar.BarPosition[0] });

            // Adds 5 to the first value of each table: QSS2's 70 becomes 75, QSS1's 60 becomes 65,
            // and the other values stay as stored.
            Step(f, "TSButton_Plus_Click", "5");
            Assert.Equal(75f, dgv.Rows[0].Cells["QSS2"].Value);
            // Armed before Save, whose message box would otherwise block the test.
            Answer("OK");
            TestSupport.Click(f, "TSButton_Save_Click");
            f.Close();

            f = OpenQB();
            // Reopened from the store: only index 0 of each table has changed.
            Assert.Equal(new float[] { 65, 58, 56, 54, 52, 50, 48, 3000, 12000 }, Table(f, "QSS1").EditDataArray);
            Assert.Equal(new float[] { 75, 66, 60, 55 }, Table(f, "QSS2").EditDataArray);
            Assert.Equal(55f, TestSupport.Field<ASliderBar_Drag>(f, "SliderBar_QS").BAR_R.BarPosition[0]);
        }

        /// <summary>
        /// Each row steps QSS2's 70 and K65's 50: 70 + 40 = 110 is clamped to 100 while 90 stays;
        /// minus 65 gives 10 and 0; times 2000 gives 100 and 65535; halving stays in range;
        /// dividing by 0 leaves both values as they were.
        /// </summary>
        [Theory]
        [InlineData("TSButton_Plus_Click", "40", 100, 90, true)]
        [InlineData("TSButton_minus_Click", "65", 10, 0, true)]
        [InlineData("TSButton_X_Click", "2000", 100, 65535, true)]
        [InlineData("TSButton_divide_Click", "2", 35, 25, false)]
        [InlineData("TSButton_divide_Click", "0", 70, 50, false)]
        public void Step_IsClampedToTheTableLimits(string button, string step, float qss2, float k65, bool reported)
        {
            QuickShift_Form f = OpenQB();
            // Cleared so that only this step can set the table prefix; clamping is expected to be
            // reported, while an in-range result or a division by 0 is not.
            main.port_status.Text = "";
            Step(f, button, step);
            Assert.Equal(qss2, Table(f, "QSS2").EditDataArray[0]);
            Assert.Equal(k65, Table(f, "K65").EditDataArray[0]);
            Assert.Equal(reported, main.port_status.Text.StartsWith("[單位表]"));
        }

        [Fact]
        public void Slope_FitsTheValuesToALineOverTheRpmAxis()
        {
            QuickShift_Form f = OpenQB();
            TestSupport.Click(f, "TSButton_Slope_Click");
            // QSS2's 70, 66, 60, 55 become 70, 65, 60, 55, a straight line from 70 to 55 in equal
            // steps; QSS3 already lies on such a line and stays.
            Assert.Equal(new float[] { 70, 65, 60, 55 }, Table(f, "QSS2").EditDataArray);
            Assert.Equal(new float[] { 80, 75, 70, 65 }, Table(f, "QSS3").EditDataArray);
            Assert.Equal(new float[] { 50 }, Table(f, "K65").EditDataArray); // one value: no line to fit
        }

        [Theory]
        [InlineData("K65", new byte[] { 0x75, 0, 8, 0x42, 0x48, 0, 0 })]
        [InlineData("K64", null)]
        public void KWriteCommand_CarriesTheOneValueBigEndian(string table, byte[] expected)
        {
            QuickShift_Form f = OpenQB();
            // For K65 the last four bytes are 50.0 as a big-endian IEEE 754 float, 0x42480000;
            // K64, with eight values, gets no command.
            Assert.Equal(expected, (byte[])TestSupport.Call(f, "create_Write_K_CMD", Table(f, table)));
        }

        [Fact]
        public void SliderMove_ThenWriteAll_WritesTheFirstTouchedTable_ReadAllReadsTheNext()
        {
            QuickShift_Form f = OpenQB();
            var slider = TestSupport.Field<ASliderBar_Drag>(f, "SliderBar_QS");
            // Both needles sit mid-bar (x 112 of a bar from x 12 to 212); the left one goes to a fifth.
            foreach (var drag in new[] { Tuple.Create("ASliderBar_QS_MouseDown", 112), Tuple.Create("ASliderBar_QS_MouseMove", 52), Tuple.Create("ASliderBar_QS_MouseUp", 52) })
                TestSupport.Call(slider, drag.Item1, slider, new MouseEventArgs(MouseButtons.Left, 1, drag.Item2, 20, 0));
            // After the left needle is dragged from x 112 to 52, the range boxes show 48 and 105
            // with three decimals.
            Assert.Equal("48.000", TestSupport.Field<TextBox>(f, "textBox_Ten_min").Text);
            Assert.Equal("105.000", TestSupport.Field<TextBox>(f, "textBox_Ten_max").Text);

            // The faked link collects outgoing bytes in SendOutArray; the finally block resets the
            // statics it sets.
            byte[] sent = TestSupport.Field<byte[]>(TestSupport.FakeLink(main), "SendOutArray");
            try
            {
                TestSupport.Click(f, "toolStripButton_WriteAll_Click");
                // Write All runs on a worker thread; the check pumps messages for up to 5 s until
                // the status reports writing QSS1.
                Assert.True(SpinWait.SpinUntil(() => Status("<Write>QSS1"), 5000));
            }
            finally
            {
                Comm_Mix.IsPortOpen = false;
                Comm_Mix.ReadyEvent.Reset();
            }
            // QSS1's nine stored floats, each with BitConverter's bytes reversed, which gives
            // big-endian order on a little-endian machine.
            byte[] row = Stored["QSS1"].SelectMany(v => BitConverter.GetBytes(v).Reverse()).ToArray();
            byte[] cmd = new byte[] { 0x75, 0, 40 }.Concat(row).ToArray();
            // The retry command is 0x75, 0, 40 followed by the 36 row bytes, 39 bytes in all. On
            // the wire it is framed as 39, 0, the command, then the low byte of minus its sum, so
            // the command plus checksum sums to 0 mod 256.
            Assert.Equal(cmd, TestSupport.Field<byte[]>(f, "SendOut_ReTryCMD"));
            // On the wire it is framed: 16-bit little-endian length, the command, negated-sum checksum.
            Assert.Equal(new byte[] { (byte)cmd.Length, 0 }.Concat(cmd).Concat(new[] { (byte)-cmd.Sum(b => b) }), sent.Take(cmd.Length + 3));
            // After the write the test expects QSS1 to be still marked unsynchronized and QSS2
            // synchronized.
            Assert.False(Table(f, "QSS1").DataSynchronized);
            Assert.True(Table(f, "QSS2").DataSynchronized);

            TestSupport.Click(f, "toolStripButton_ReadAll_Click"); // reads the next touched table's row
            // Read All then reports reading QSS2 and keeps 0x74, 1, 4 as its retry command.
            Assert.True(SpinWait.SpinUntil(() => Status("<Read>QSS2"), 5000));
            Assert.Equal(new byte[] { 0x74, 1, 4 }, TestSupport.Field<byte[]>(f, "SendOut_ReTryCMD"));
        }
    }
}
