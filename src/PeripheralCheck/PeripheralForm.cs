/*
 * Shows the ECU and the function box side by side. The box is marked online when the detected
 * version equals either known version. The background, the ECU label and the module are then
 * handed to a LinkLineCal.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace talteTro.PeripheralCheck
{
    /// <summary>
    /// The module list: the ECU and the function-box module, joined by link lines.
    /// </summary>
    public class PeripheralForm : Form
    {
        private PictureBox pictureBox_BG;
        private Label label_ECU;
        private Peripheral peripheral_FunBox;

        public PeripheralForm()
        {
            // Must run first, because it creates peripheral_FunBox, which the following lines
            // configure.
            InitializeComponent();
            peripheral_FunBox.set_Peripheral_Name_ID("Function Box", 0);
            peripheral_FunBox.set_Peripheral_Version(Main.DetectFunBoxVer);
            // Online only for the old or the new known version; any other detected value shows the
            // box offline.
            peripheral_FunBox.set_ONLine(Main.DetectFunBoxVer == Main.DetectFunBox_VerOld || Main.DetectFunBoxVer == Main.DetectFunBox_VerNew);

            LinkLineCal link = LinkLineCal.Initial();
            link.BGPictureBox = pictureBox_BG;
            link.setECU_PH_Data(label_ECU);
            link.add_Peripheral(new List<Peripheral> { peripheral_FunBox });
        }

        private void InitializeComponent()
        {
            this.pictureBox_BG = new System.Windows.Forms.PictureBox();
            this.label_ECU = new System.Windows.Forms.Label();
            this.peripheral_FunBox = new Peripheral();
            this.SuspendLayout();
            // 
            // label_ECU
            // 
            this.label_ECU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ECU.Location = new System.Drawing.Point(30, 60);
            this.label_ECU.Name = "label_ECU";
            this.label_ECU.Size = new System.Drawing.Size(100, this.peripheral_FunBox.Height);
            this.label_ECU.Text = "ECU";
            this.label_ECU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // peripheral_FunBox
            // 
            this.peripheral_FunBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.peripheral_FunBox.Location = new System.Drawing.Point(210, 60);
            this.peripheral_FunBox.Name = "peripheral_FunBox";
            // 
            // pictureBox_BG
            // 
            this.pictureBox_BG.Controls.Add(this.label_ECU);
            this.pictureBox_BG.Controls.Add(this.peripheral_FunBox);
            this.pictureBox_BG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_BG.Name = "pictureBox_BG";
            // 
            // PeripheralForm
            // 
            this.ClientSize = new System.Drawing.Size(520, 160);
            this.Controls.Add(this.pictureBox_BG);
            this.Name = "PeripheralForm";
            this.Text = "Module List";
            this.ResumeLayout(false);
        }
    }
}
