namespace talteTro
{
    partial class MessageForm
    {
        private void InitializeComponent()
        {
            this.tabControl_Msg = new System.Windows.Forms.TabControl();
            this.tabPage_Ver = new System.Windows.Forms.TabPage();
            this.groupBox_SWVer = new System.Windows.Forms.GroupBox();
            this.label_filepath = new System.Windows.Forms.Label();
            this.textBox_Fliepath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_AMP_ExcelID = new System.Windows.Forms.TextBox();
            this.lb_Version = new System.Windows.Forms.Label();
            this.textBox_AMP_Ver = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_AMP_PID = new System.Windows.Forms.TextBox();
            this.groupBox_CalTool = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_ECU_ExcelID = new System.Windows.Forms.TextBox();
            this.label_SofVersion = new System.Windows.Forms.Label();
            this.textBox_ECU_AMPVer = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_ECU_PID = new System.Windows.Forms.TextBox();
            this.tabPage_VehInf = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_VehMan = new System.Windows.Forms.Label();
            this.textBox_VehManufacturer = new System.Windows.Forms.TextBox();
            this.label_VehType = new System.Windows.Forms.Label();
            this.textBox_VehType = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_typeID1 = new System.Windows.Forms.TextBox();
            this.textBox_typeID2 = new System.Windows.Forms.TextBox();
            this.textBox_typeID3 = new System.Windows.Forms.TextBox();
            this.textBox_typeID4 = new System.Windows.Forms.TextBox();
            this.groupBox_UserCalInf = new System.Windows.Forms.GroupBox();
            this.label_caldate = new System.Windows.Forms.Label();
            this.textBox_UserCalDate = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.richTextBox_Note = new System.Windows.Forms.RichTextBox();
            this.panel_msg = new System.Windows.Forms.Panel();
            this.label_Exit = new System.Windows.Forms.Label();
            this.button_exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupBox_SWVer
            // 
            this.label_filepath.Location = new System.Drawing.Point(10, 22);
            this.label_filepath.Text = "File Path";
            this.textBox_Fliepath.Location = new System.Drawing.Point(130, 19);
            this.textBox_Fliepath.Width = 280;
            this.label1.Location = new System.Drawing.Point(10, 48);
            this.label1.Text = "label1";
            this.textBox_AMP_ExcelID.Location = new System.Drawing.Point(130, 45);
            this.lb_Version.Location = new System.Drawing.Point(10, 74);
            this.lb_Version.Text = "Version";
            this.textBox_AMP_Ver.Location = new System.Drawing.Point(130, 71);
            this.label6.Location = new System.Drawing.Point(10, 100);
            this.label6.Text = "label6";
            this.textBox_AMP_PID.Location = new System.Drawing.Point(130, 97);
            this.groupBox_SWVer.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label_filepath, this.textBox_Fliepath, this.label1, this.textBox_AMP_ExcelID,
                this.lb_Version, this.textBox_AMP_Ver, this.label6, this.textBox_AMP_PID});
            this.groupBox_SWVer.Location = new System.Drawing.Point(6, 6);
            this.groupBox_SWVer.Size = new System.Drawing.Size(424, 128);
            this.groupBox_SWVer.Text = "SW Version";
            // 
            // groupBox_CalTool
            // 
            this.label3.Location = new System.Drawing.Point(10, 22);
            this.label3.Text = "label3";
            this.textBox_ECU_ExcelID.Location = new System.Drawing.Point(130, 19);
            this.label_SofVersion.Location = new System.Drawing.Point(10, 48);
            this.label_SofVersion.Text = "Software Version";
            this.label_SofVersion.AutoSize = true;
            this.textBox_ECU_AMPVer.Location = new System.Drawing.Point(130, 45);
            this.label7.Location = new System.Drawing.Point(10, 74);
            this.label7.Text = "label7";
            this.textBox_ECU_PID.Location = new System.Drawing.Point(130, 71);
            this.groupBox_CalTool.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label3, this.textBox_ECU_ExcelID, this.label_SofVersion, this.textBox_ECU_AMPVer,
                this.label7, this.textBox_ECU_PID});
            this.groupBox_CalTool.Location = new System.Drawing.Point(6, 140);
            this.groupBox_CalTool.Size = new System.Drawing.Size(424, 102);
            this.groupBox_CalTool.Text = "Cal Tool";
            // 
            // tabPage_Ver
            // 
            this.tabPage_Ver.Controls.Add(this.groupBox_SWVer);
            this.tabPage_Ver.Controls.Add(this.groupBox_CalTool);
            this.tabPage_Ver.Text = "Version";
            // 
            // groupBox1
            // 
            this.label_VehMan.Location = new System.Drawing.Point(10, 22);
            this.label_VehMan.Text = "Vehicle Manufacturer";
            this.label_VehMan.AutoSize = true;
            this.textBox_VehManufacturer.Location = new System.Drawing.Point(150, 19);
            this.label_VehType.Location = new System.Drawing.Point(10, 48);
            this.label_VehType.Text = "Vehicle Type";
            this.textBox_VehType.Location = new System.Drawing.Point(150, 45);
            this.label4.Location = new System.Drawing.Point(10, 74);
            this.label4.Text = "label4";
            this.textBox_typeID1.Location = new System.Drawing.Point(150, 71);
            this.textBox_typeID2.Location = new System.Drawing.Point(215, 71);
            this.textBox_typeID3.Location = new System.Drawing.Point(280, 71);
            this.textBox_typeID4.Location = new System.Drawing.Point(345, 71);
            this.textBox_typeID1.Width = this.textBox_typeID2.Width = this.textBox_typeID3.Width = this.textBox_typeID4.Width = 60;
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label_VehMan, this.textBox_VehManufacturer, this.label_VehType, this.textBox_VehType,
                this.label4, this.textBox_typeID1, this.textBox_typeID2, this.textBox_typeID3, this.textBox_typeID4});
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Size = new System.Drawing.Size(424, 102);
            this.groupBox1.Text = "groupBox1";
            // 
            // groupBox_UserCalInf
            // 
            this.label_caldate.Location = new System.Drawing.Point(10, 22);
            this.label_caldate.Text = "Cal Date";
            this.textBox_UserCalDate.Location = new System.Drawing.Point(150, 19);
            this.richTextBox_Note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Controls.Add(this.richTextBox_Note);
            this.groupBox3.Location = new System.Drawing.Point(10, 46);
            this.groupBox3.Size = new System.Drawing.Size(404, 76);
            this.groupBox3.Text = "groupBox3";
            this.groupBox_UserCalInf.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label_caldate, this.textBox_UserCalDate, this.groupBox3});
            this.groupBox_UserCalInf.Location = new System.Drawing.Point(6, 114);
            this.groupBox_UserCalInf.Size = new System.Drawing.Size(424, 130);
            this.groupBox_UserCalInf.Text = "User Cal Information";
            // 
            // tabPage_VehInf
            // 
            this.tabPage_VehInf.Controls.Add(this.groupBox1);
            this.tabPage_VehInf.Controls.Add(this.groupBox_UserCalInf);
            this.tabPage_VehInf.Text = "Vehicle Information";
            // 
            // tabControl_Msg
            // 
            this.tabControl_Msg.Controls.Add(this.tabPage_Ver);
            this.tabControl_Msg.Controls.Add(this.tabPage_VehInf);
            this.tabControl_Msg.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // panel_msg
            // 
            this.label_Exit.Location = new System.Drawing.Point(10, 10);
            this.label_Exit.Text = "Exit";
            this.button_exit.Location = new System.Drawing.Point(365, 6);
            this.button_exit.Text = "Exit";
            this.panel_msg.Controls.Add(this.label_Exit);
            this.panel_msg.Controls.Add(this.button_exit);
            this.panel_msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_msg.Height = 36;
            // 
            // MessageForm
            // 
            this.ClientSize = new System.Drawing.Size(450, 320);
            this.Controls.Add(this.tabControl_Msg);
            this.Controls.Add(this.panel_msg);
            this.Name = "MessageForm";
            this.Text = "Message";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
