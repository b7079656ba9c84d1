/*
 * A row control that shows a peripheral's name, version number and an online or offline status
 * image, and keeps its ID and online flag in public fields. Callers fill it through the set_
 * methods, which also centre the name and version labels vertically in the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using File_System;
using talteTro;

namespace talteTro.PeripheralCheck
{
    public class Peripheral : System.Windows.Forms.UserControl
    {
        public int Ph_ID = 0;
        public bool Is_Online = false;
        private IContainer components;
        private Label label_name;
        private Label label_version;
        private PictureBox pictureBox_Status;

        public Peripheral()
        {
            this.InitializeComponent();
        }

        public void set_Peripheral_Name_ID(string name, int id)
        {
            this.label_name.Text = name;
            // Centres the label vertically; for example, a height of 38 and a 12-pixel label give
            // a top of 13.
            this.label_name.Location = new Point(3, (this.Height - this.label_name.Height) / 2);
            this.Ph_ID = id;
        }

        public void set_Peripheral_Version(int version)
        {
            // Shows the bare integer, replacing the designer's "ver 0/0" text.
            this.label_version.Text = string.Format("{0}", version);
            this.label_version.Location = new Point(this.label_version.Location.X, (this.Height - this.label_version.Height) / 2);
        }

        public void set_ONLine(bool online)
        {
            // The flag is stored before the image is swapped, whichever way it goes.
            Is_Online = online;
            if (online)
            {
                pictureBox_Status.BackgroundImage = MImage.getOnlineStatus();
            }
            else
            {
                pictureBox_Status.BackgroundImage = MImage.getOfflineStatus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_name = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.pictureBox_Status = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Status)).BeginInit();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Location = new System.Drawing.Point(30, 9);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(24, 12);
            this.label_name.TabIndex = 0;
            this.label_name.Text = "名称";
            // 
            // label_version
            // 
            this.label_version.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label_version.AutoSize = true;
            this.label_version.Location = new System.Drawing.Point(120, 9);
            this.label_version.Name = "label_version";
            this.label_version.Size = new System.Drawing.Size(51, 12);
            this.label_version.TabIndex = 1;
            this.label_version.Text = "ver 0/0";
            // 
            // pictureBox_Status
            // 
            this.pictureBox_Status.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox_Status.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Status.Location = new System.Drawing.Point(187, 9);
            this.pictureBox_Status.Name = "pictureBox_Status";
            this.pictureBox_Status.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_Status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Status.TabIndex = 2;
            this.pictureBox_Status.TabStop = false;
            // 
            // Peripheral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox_Status);
            this.Controls.Add(this.label_version);
            this.Controls.Add(this.label_name);
            this.Name = "Peripheral";
            this.Size = new System.Drawing.Size(220, 38);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Status)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
