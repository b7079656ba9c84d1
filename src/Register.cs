/*
 * Runs a registration dialog that ties a licence key to this machine. The expected key is derived
 * from the typed serial number and a hardware identifier: the first disk drive's PNP device ID,
 * or, failing that, the MAC address of the first connected network adapter. A matching key is
 * written to Cardinals.li beside the executable. Whenever the form is disposed, DataCheck re-reads
 * that file and stores the result in the main form's LicencePass flag. CommonDataD1_Option is a
 * separate holder of table-drawing and editing settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;

using System.Windows.Forms;
using System.Management;

namespace talteTro {
    public class RegisterForm : Form {
        System.Resources.ResourceManager _LocRM;
        Main MForm;
        public bool RegPass = false;
        FontFamily FF_AbsolutDB;
        public Font AbsolutDB;

        /// <summary>
        /// Casts mF to Main without a check, so the caller must pass the main form; both text boxes
        /// get a centred bold 12pt monospace font.
        /// </summary>
        public RegisterForm(Form mF, ref System.Resources.ResourceManager LRM) {
            InitializeComponent();
            MForm = (Main)mF;
            
            FF_AbsolutDB = new FontFamily("Absolut DB Monospace");
            AbsolutDB = new Font(FF_AbsolutDB, 12F, System.Drawing.FontStyle.Bold);

            textBox_LiceNum.TextAlign = HorizontalAlignment.Center;
            textBox_LiceNum.Font = AbsolutDB;

            textBox_SerialNum.TextAlign = HorizontalAlignment.Center;
            textBox_SerialNum.Font = AbsolutDB;

        }

        private void textBox_LiceNum_KeyDown(object sender, KeyEventArgs e) {
            // Key value 13 is Enter, so pressing Enter in either box runs the same check as the
            // Register button.
            if (e.KeyValue == 13) button_register_Click(null, null);
        }
        private void textBox_SerialNum_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyValue == 13) button_register_Click(null, null);
        }
        private void textBox_LiceNum_TextChanged(object sender, EventArgs e) {
            // Trimming on every change keeps pasted keys free of the leading or trailing spaces
            // that would make the exact string comparison fail.
            textBox_LiceNum.Text = textBox_LiceNum.Text.Trim();
        }
        private void textBox_SerialNum_TextChanged(object sender, EventArgs e) {
            textBox_SerialNum.Text = textBox_SerialNum.Text.Trim();
        }
        /// <summary>
        /// Succeeds only when the licence box equals GenCheckKey of the serial box exactly,
        /// including case.
        /// </summary>
        private void button_register_Click(object sender, EventArgs e) {

            string checkstring = textBox_SerialNum.Text;

            string SN = GenCheckKey(checkstring);
            if (SN == textBox_LiceNum.Text) {
                try {
                    string rpath = System.AppDomain.CurrentDomain.BaseDirectory;
                    // FileMode.Create overwrites any earlier licence file; write errors are
                    // swallowed, so the form still closes and offers a restart even if nothing was
                    // saved.
                    FileStream fs = new FileStream(Path.Combine(rpath, "Cardinals.li"), FileMode.Create);
                    UTF8Encoding uTF8 = new UTF8Encoding(true);
                    byte[] encBuffer = uTF8.GetBytes(SN);
                    fs.Write(encBuffer, 0, encBuffer.Length);
                    fs.Close();
                } catch { }
                this.Visible = false;
                this.Close();
                DialogResult result;
                result = MessageBox.Show("Restart Software?","Info", 
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes) Application.Restart();
            } else {
                // On mismatch both boxes are overwritten with "Error", so the user must retype
                // both values.
                textBox_SerialNum.Text = "Error";
                textBox_LiceNum.Text = "Error";
            }
        }
        
        /// <summary>
        /// Example with SN "AB12" and Source "XYZ9876": the concatenation rolls left by 3 to
        /// "2XYZ9876AB1", is cut to "2XYZ987" and rolls by 4 to "9872XYZ"; after prepending SN it
        /// is "AB129872XYZ", and the final roll by 2 gives "129872XYZAB". SN plus Source must be at
        /// least 7 characters, or Substring throws.
        /// </summary>
        private string GenCheckKey(string SN) {
            string HDD = Get_Licence_HDD_Code();
            string Source;
            // The string "1" is the sentinel both hardware helpers return when they find nothing,
            // so the MAC is used only when no disk drive instance was found.
            if (HDD == "1") Source = Get_Licence_MAC_Code();
            else Source = HDD;
            string Lkey = RollLeft((SN + Source), 3);
            Lkey = Lkey.Substring(0, 7);
            Lkey = RollLeft(Lkey, 4);
            Lkey = SN + Lkey;
            Lkey = RollLeft(Lkey, 2);
            return Lkey;
        }
        /// <summary>
        /// A missing or unreadable file leaves SN empty, and an empty file makes ReadLine return
        /// null; neither can equal a generated key, so both yield false.
        /// </summary>
        private bool DataCheck() {
            string SN = "";
            try {
                string rpath = System.AppDomain.CurrentDomain.BaseDirectory;
                StreamReader sdr = new StreamReader(Path.Combine(rpath, "Cardinals.li"));
                SN = sdr.ReadLine();
                sdr.Close();
            } catch { };
            if (SN == GenCheckKey(textBox_SerialNum.Text))
            { return true; }
            else {
                return false;
            }
        }
        /// <summary>
        /// Moves the first k characters to the end: "abcdef" with k 2 gives "cdefab". The string
        /// must be at least k characters long.
        /// </summary>
        private string RollLeft(string str, int k) {
            string a = str.Substring(0, k);
            string b = str.Substring(k, (str.Length - k));
            return (b + a);

        }
        public static string Get_Licence_MAC_Code() {
            string MAC = "";
            // NetConnectionStatus 2 selects adapters reported as connected; only the first result
            // is used, because of the break.
            ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter WHERE NetConnectionStatus=2");
            ManagementObjectCollection queryCollection = query.Get();
            foreach (ManagementObject mo in queryCollection) {
                {
                    MAC += mo["MacAddress"].ToString();
                    break;
                }
            }
            if (MAC == "") MAC = "1";
            return MAC;
        }

        public static string Get_Licence_HDD_Code() {
            ManagementClass MClass = new ManagementClass("Win32_DiskDrive");
            ManagementObjectCollection MOC = MClass.GetInstances();
            // Returns the PNPDeviceID of whichever drive WMI enumerates first.
            foreach (ManagementObject MO in MOC) {
                // get return object
                string dr = MO.Properties["PNPDeviceID"].Value.ToString();
                return dr;
            }
            return "1";
        }

        private void RegisterForm_Load(object sender, EventArgs e) {
        }
        #region Dispose
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            GC.Collect();
            // Runs after the child components are disposed, yet it still reads
            // textBox_SerialNum.Text to recompute the licence state.
            MForm.ShareSet.LicencePass = DataCheck();
            
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox_SerialNum;
        private System.Windows.Forms.TextBox textBox_LiceNum;
        private System.Windows.Forms.Label label_serial;
        private System.Windows.Forms.Label label_Licence;
        private System.Windows.Forms.Label label_register;
        private System.Windows.Forms.Button button_register;
        private System.Windows.Forms.Button button_Exit;

        private void InitializeComponent() {
            this.textBox_SerialNum = new System.Windows.Forms.TextBox();
            this.textBox_LiceNum = new System.Windows.Forms.TextBox();
            this.label_serial = new System.Windows.Forms.Label();
            this.label_Licence = new System.Windows.Forms.Label();
            this.label_register = new System.Windows.Forms.Label();
            this.button_register = new System.Windows.Forms.Button();
            this.button_Exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_register
            // 
            this.label_register.AutoSize = true;
            this.label_register.Location = new System.Drawing.Point(12, 9);
            this.label_register.Name = "label_register";
            this.label_register.TabIndex = 0;
            this.label_register.Text = "Register";
            // 
            // label_serial
            // 
            this.label_serial.AutoSize = true;
            this.label_serial.Location = new System.Drawing.Point(12, 40);
            this.label_serial.Name = "label_serial";
            this.label_serial.TabIndex = 1;
            this.label_serial.Text = "Serial Number";
            // 
            // textBox_SerialNum
            // 
            this.textBox_SerialNum.Location = new System.Drawing.Point(110, 36);
            this.textBox_SerialNum.Name = "textBox_SerialNum";
            this.textBox_SerialNum.Size = new System.Drawing.Size(260, 22);
            this.textBox_SerialNum.TabIndex = 2;
            this.textBox_SerialNum.TextChanged += new System.EventHandler(this.textBox_SerialNum_TextChanged);
            this.textBox_SerialNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_SerialNum_KeyDown);
            // 
            // label_Licence
            // 
            this.label_Licence.AutoSize = true;
            this.label_Licence.Location = new System.Drawing.Point(12, 76);
            this.label_Licence.Name = "label_Licence";
            this.label_Licence.TabIndex = 3;
            this.label_Licence.Text = "Licence Number";
            // 
            // textBox_LiceNum
            // 
            this.textBox_LiceNum.Location = new System.Drawing.Point(110, 72);
            this.textBox_LiceNum.Name = "textBox_LiceNum";
            this.textBox_LiceNum.Size = new System.Drawing.Size(260, 22);
            this.textBox_LiceNum.TabIndex = 4;
            this.textBox_LiceNum.TextChanged += new System.EventHandler(this.textBox_LiceNum_TextChanged);
            this.textBox_LiceNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_LiceNum_KeyDown);
            // 
            // button_register
            // 
            this.button_register.Location = new System.Drawing.Point(214, 110);
            this.button_register.Name = "button_register";
            this.button_register.Size = new System.Drawing.Size(75, 25);
            this.button_register.TabIndex = 5;
            this.button_register.Text = "Register";
            this.button_register.UseVisualStyleBackColor = true;
            this.button_register.Click += new System.EventHandler(this.button_register_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Exit.Location = new System.Drawing.Point(295, 110);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(75, 25);
            this.button_Exit.TabIndex = 6;
            this.button_Exit.Text = "Exit";
            this.button_Exit.UseVisualStyleBackColor = true;
            // 
            // RegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Exit;
            this.ClientSize = new System.Drawing.Size(384, 146);
            this.Controls.Add(this.label_register);
            this.Controls.Add(this.label_serial);
            this.Controls.Add(this.textBox_SerialNum);
            this.Controls.Add(this.label_Licence);
            this.Controls.Add(this.textBox_LiceNum);
            this.Controls.Add(this.button_register);
            this.Controls.Add(this.button_Exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register";
            this.Load += new System.EventHandler(this.RegisterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    /// <summary>
    /// Plain state bag for a table view and editor: row offset, drawing coordinates and flags for
    /// editing, modification marking and auto-send. Dispose only sets the disposed flag.
    /// </summary>
    internal class CommonDataD1_Option {
        private bool disposed = false;
        /// <summary>
        /// EEPROM & Dash Table
        /// </summary>
        public string CurTableName = "";
        /// <summary>
        /// Default row count before table values start; it is a public field any caller may change.
        /// </summary>
        public int TbValueStart_RowCount = 17;
        public string[] TableInf;
        public bool IsCalDraw_position = false;
        public float startX = 4;
        public float GapX = 6;
        public float DrawMaxValue_X = 165;
        public float DrawMinValue_X = 0;
        public float DrawSlewValue_X = 100;
        public double UpdateCellValue = 0;
        public bool KpressEn = false;
        public bool Table_Modified = false;//EEPROM edit check
        public bool Enable_ModifyMark = false;
        public bool AutoSend_Enable = false;
        public bool Is_EETable = false;
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.Collect();
        }
        protected virtual void Dispose(bool disposing) {
            if (!this.disposed) {
                if (disposing) { }
            }
            this.disposed = true;
        }
    }
}
