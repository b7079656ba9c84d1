/*
 * Drives the main window's dialogs and tool windows, and some standalone controls, through
 * TestSupport's reflection helpers. It checks a failed registration, reuse of the message window,
 * the module list's online state and link geometry, the option table's change event, the
 * favourite-name dialog and the AFR colour list. Modal dialogs are operated from a WinForms timer,
 * whose ticks still run inside the dialog's own message loop. DetectFunBoxVer is static, so it is
 * set back to UnDetect after use and later tests start from that value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using talteTro.Melti_Table;
using talteTro.mTable;
using talteTro.PeripheralCheck;
using Xunit;
using static talteTro.Tests.TestSupport;

namespace talteTro.Tests
{
    public class ModulesAndDialogsTests
    {
        // Setting > Set Key Number opens the modal RegisterForm; a timer drives it from inside its loop.
        [Fact]
        public void Register_WrongLicence_ShowsErrorAndDoesNotPass()
        {
            var main = StartMain();
            string serial = null, licence = null;
            // Started before the click, which blocks in the modal dialog; the tick returns early
            // until the dialog exists, then stops the timer so it acts only once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var reg = Application.OpenForms.OfType<RegisterForm>().FirstOrDefault();
                if (reg == null) return;
                timer.Stop();
                Field<TextBox>(reg, "textBox_SerialNum").Text = "ABC123";
                Field<TextBox>(reg, "textBox_LiceNum").Text = "WRONGKEY";
                Click(reg, "button_register_Click");
                // Read back after registering: a wrong licence replaces the text of both boxes
                // with Error.
                serial = Field<TextBox>(reg, "textBox_SerialNum").Text;
                licence = Field<TextBox>(reg, "textBox_LiceNum").Text;
                // Closing the dialog ends its modal loop, which lets the menu click below return.
                reg.Close();
            };
            timer.Start();
            Click(main, "TSMenuItem_Set_KeyNumber_Click");
            timer.Dispose();
            Assert.Equal("Error", serial);
            Assert.Equal("Error", licence);
            Assert.False(main.ShareSet.LicencePass);
            main.Dispose();
        }

        // Windows > Message; closing hides, and the same window shows again.
        [Fact]
        public void MessageWindow_CloseHides_ShowsSameAgain()
        {
            var main = StartMain();
            Click(main, "ToolStripMenuItem_Msg_Click");
            var msg = Field<MessageForm>(main, "MsgForm");
            Assert.True(msg.Visible);
            msg.Close();
            Assert.False(msg.Visible);
            Assert.False(msg.IsDisposed);
            Click(main, "ToolStripMenuItem_Msg_Click");
            // The same instance: the menu shows the hidden window again rather than creating a new
            // one.
            Assert.Same(msg, Field<MessageForm>(main, "MsgForm"));
            Assert.True(msg.Visible);
            main.Dispose();
        }

        static PeripheralForm OpenModuleList(Main main, int funBoxVer)
        {
            // DetectFunBoxVer is static; it is set before the click so that the window opened by
            // the click sees the chosen value.
            Main.DetectFunBoxVer = funBoxVer;
            Click(main, "toolStripMenuItem_ModuleList_Click");
            return Field<PeripheralForm>(main, "mPeripheralForm");
        }

        // The module is online only for an old or new function box.
        [Theory]
        [InlineData(Main.DetectFunBox_UnDetect, false)]
        [InlineData(Main.DetectFunBox_Empty, false)]
        [InlineData(Main.DetectFunBox_VerOld, true)]
        [InlineData(Main.DetectFunBox_VerNew, true)]
        public void ModuleList_OnlineFollowsFunBoxVer(int funBoxVer, bool online)
        {
            var main = StartMain();
            var form = OpenModuleList(main, funBoxVer);
            // Restored at once, because the static value would otherwise carry over into later
            // tests.
            Main.DetectFunBoxVer = Main.DetectFunBox_UnDetect;
            Assert.True(form.Visible);
            Assert.Equal(online, Field<Peripheral>(form, "peripheral_FunBox").Is_Online);
            form.Close();
            main.Dispose();
        }

        // A module's link anchors sit 20 px outside its edges, and the link line is drawn between the boxes.
        [Fact]
        public void ModuleList_AnchorsOutsideEdges_LineDrawn()
        {
            var main = StartMain();
            var form = OpenModuleList(main, Main.DetectFunBox_UnDetect);
            var module = Field<Peripheral>(form, "peripheral_FunBox");
            // LinkLineCal is reached by reflection through its static Instance method; the test
            // expects it to hold exactly one item, for the function-box module.
            var link = typeof(Peripheral).Assembly.GetType("talteTro.PeripheralCheck.LinkLineCal")
                .GetMethod("Instance").Invoke(null, null);
            var item = Field<IList>(link, "PH_items").Cast<object>().Single();
            // Each anchor sits 20 px outside an edge, at that edge's middle, using integer
            // halving: a module at (100, 50) sized 80 by 41 gives Left_P (80, 70) and Top_P (140,
            // 30).
            Assert.Equal(new PointF(module.Left - 20, module.Top + module.Height / 2), Field<PointF>(item, "Left_P"));
            Assert.Equal(new PointF(module.Right + 20, module.Top + module.Height / 2), Field<PointF>(item, "Right_P"));
            Assert.Equal(new PointF(module.Left + module.Width / 2, module.Top - 20), Field<PointF>(item, "Top_P"));
            Assert.Equal(new PointF(module.Left + module.Width / 2, module.Bottom + 20), Field<PointF>(item, "Bottom_P"));

            var bg = Field<PictureBox>(form, "pictureBox_BG");
            var ecu = Field<Label>(form, "label_ECU");
            using (var bmp = new Bitmap(bg.Width, bg.Height))
            {
                bg.DrawToBitmap(bmp, new Rectangle(Point.Empty, bg.Size));
                // The pixel halfway between the ECU label's right edge and the module's left edge,
                // at the module's mid-height, must be the gray line colour.
                Assert.Equal(Color.Gray.ToArgb(), bmp.GetPixel((ecu.Right + module.Left) / 2, module.Top + module.Height / 2).ToArgb());
            }

            // in a container offset inside the picture box, the anchors are still the picture box's points
            var panel = new Panel { Location = new Point(40, 30), Size = new Size(400, 100) };
            // Moving the module into a panel at (40, 30) shifts its anchors by the panel's offset,
            // so Left_P becomes (40 + Left - 20, 30 + Top + Height / 2).
            bg.Controls.Add(panel);
            panel.Controls.Add(module);
            // Clears the registered items first, so the re-added module is the only one listed.
            Call(link, "Unlink_ALL");
            Call(link, "add_Peripheral", new List<Peripheral> { module });
            item = Field<IList>(link, "PH_items").Cast<object>().Single();
            Assert.Equal(new PointF(panel.Left + module.Left - 20, panel.Top + module.Top + module.Height / 2), Field<PointF>(item, "Left_P"));
            form.Close();
            main.Dispose();
        }

        [Fact]
        public void OptionTable_CellChange_RaisesTableValueChanged()
        {
            var table = new Option_mTable();
            // Sets the limits; the max label later shows maxValue 9 with two decimals, as 9.00.
            table.Tset = new Multi_Common.TableSet { tInf = new Multi_Common.TInf { minValue = 1, maxValue = 9 } };
            table.setTableName("QSS1");
            Table_Information changed = null;
            table.OnTableValueChanged += t => changed = t;
            var dgv = Field<DataGridView>(table, "dgv_Opt");
            // A column and three rows are added by hand; writing row 1's cell must raise the event
            // with that row and a row count of 3.
            dgv.Columns.Add("V", "V");
            dgv.RowCount = 3;
            dgv.Rows[1].Cells[0].Value = "5";
            Assert.Equal("QSS1", changed.TableName);
            Assert.Equal(1, changed.DataArray_row);
            Assert.Equal(3, changed.Rows);
            Assert.Equal("9.00", Field<Label>(table, "label_MaxValue").Text);
            table.Dispose();
        }

        [Theory]
        [InlineData(Keys.Enter, DialogResult.OK)]
        [InlineData(Keys.A, DialogResult.None)]
        public void Favorite_EnterAcceptsName(Keys key, DialogResult result)
        {
            var fav = new FavoriteForm("Fav1");
            // Calls the key handler directly: Enter sets DialogResult to OK and any other key
            // leaves it None, while the name given to the constructor is reported in both cases.
            Call(fav, "textBox_FavorName_KeyDown", Field<TextBox>(fav, "textBox_FavorName"), new KeyEventArgs(key));
            Assert.Equal(result, fav.DialogResult);
            Assert.Equal("Fav1", fav.FavoriteName);
            fav.Dispose();
        }

        [Fact]
        public void AFRColor_ListsFirst25Colours()
        {
            // The true argument lets a non-public constructor be used.
            var afr = Activator.CreateInstance(typeof(Main).Assembly.GetType("talteTro.AT_AFRColor"), true);
            var colours = (Color[])Call(afr, "Get_ColorList");
            Assert.Equal(25, colours.Length);
            // Read as ARGB, the first colour is blue and the last is green, both with alpha 0x30.
            Assert.Equal(Color.FromArgb(0x300000FF), colours[0]);
            Assert.Equal(Color.FromArgb(0x3000FF00), colours[24]);
        }
    }
}
