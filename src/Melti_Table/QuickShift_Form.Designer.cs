namespace talteTro.Melti_Table
{
    partial class QuickShift_Form
    {
        private void InitializeComponent()
        {
            this.TS_D23tabfun = new System.Windows.Forms.ToolStrip();
            this.TSButton_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.D2TSLab_Adj = new System.Windows.Forms.ToolStripLabel();
            this.TStextBox_adj = new System.Windows.Forms.ToolStripTextBox();
            this.TSButton_Plus = new System.Windows.Forms.ToolStripButton();
            this.TSButton_minus = new System.Windows.Forms.ToolStripButton();
            this.TSButton_X = new System.Windows.Forms.ToolStripButton();
            this.TSButton_divide = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSButton_Slope = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_WriteAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ReadAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.panel_QB = new System.Windows.Forms.Panel();
            this.SliderBar_QS = new ASliderBar_Drag();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.QS_Ten_AD = new System.Windows.Forms.TextBox();
            this.aLabel_Comp_Threshold = new ALabel();
            this.aLabel_Tension_Threshold = new ALabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.QS_Com_AD = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dgv_QS = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel_QS = new System.Windows.Forms.TableLayoutPanel();
            this.QS_Shift_Com = new ALabel();
            this.QS_ShiftETC_ON = new ALabel();
            this.QS_Shift_Ten = new ALabel();
            this.QS_Cut_Fuel = new ALabel();
            this.aLabel_QSS3 = new ALabel();
            this.aLabel_QSS2 = new ALabel();
            this.aLabel_QSS1 = new ALabel();
            this.QS_ON = new ALabel();
            this.QS_Cut_IGN = new ALabel();
            this.label1 = new System.Windows.Forms.Label();
            this.aLabel_QSS4 = new ALabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel_compensation = new System.Windows.Forms.Panel();
            this.label = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.QS_BPWMult = new System.Windows.Forms.TextBox();
            this.aLabel_FC_Comp = new ALabel();
            this.aLabel_FC_BPWMult = new ALabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.QS_FuelCut_Comp = new System.Windows.Forms.TextBox();
            this.aLabel_FC_Comp_Decay = new ALabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.QS_Comp_Decay = new System.Windows.Forms.TextBox();
            this.QS_OFF = new ALabel();
            this.pictureBox_QB = new System.Windows.Forms.PictureBox();
            this.label_info_Comp_Decay = new System.Windows.Forms.Label();
            this.label_info_FuelCut_Comp = new System.Windows.Forms.Label();
            this.label_info_Shift_BPWMult = new System.Windows.Forms.Label();
            this.label_info_Threshold_Tension = new System.Windows.Forms.Label();
            this.label_info_Threshold_Comp = new System.Windows.Forms.Label();
            this.QS_ShiftETC_OFF = new ALabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_QS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QB)).BeginInit();
            this.TS_D23tabfun.SuspendLayout();
            this.SuspendLayout();
            // 
            // TS_D23tabfun
            // 
            this.TS_D23tabfun.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSButton_Save,
            this.toolStripSeparator2,
            this.D2TSLab_Adj,
            this.TStextBox_adj,
            this.TSButton_Plus,
            this.TSButton_minus,
            this.TSButton_X,
            this.TSButton_divide,
            this.toolStripSeparator1,
            this.TSButton_Slope,
            this.toolStripSeparator3,
            this.toolStripButton_WriteAll,
            this.toolStripButton_ReadAll,
            this.toolStripSeparator5});
            this.TS_D23tabfun.Name = "TS_D23tabfun";
            this.TSButton_Save.Name = "TSButton_Save";
            this.TSButton_Save.Click += new System.EventHandler(this.TSButton_Save_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.D2TSLab_Adj.Name = "D2TSLab_Adj";
            this.TStextBox_adj.Name = "TStextBox_adj";
            this.TSButton_Plus.Name = "TSButton_Plus";
            this.TSButton_Plus.Click += new System.EventHandler(this.TSButton_Plus_Click);
            this.TSButton_minus.Name = "TSButton_minus";
            this.TSButton_minus.Click += new System.EventHandler(this.TSButton_minus_Click);
            this.TSButton_X.Name = "TSButton_X";
            this.TSButton_X.Click += new System.EventHandler(this.TSButton_X_Click);
            this.TSButton_divide.Name = "TSButton_divide";
            this.TSButton_divide.Click += new System.EventHandler(this.TSButton_divide_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.TSButton_Slope.Name = "TSButton_Slope";
            this.TSButton_Slope.Click += new System.EventHandler(this.TSButton_Slope_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripButton_WriteAll.Name = "toolStripButton_WriteAll";
            this.toolStripButton_WriteAll.Click += new System.EventHandler(this.toolStripButton_WriteAll_Click);
            this.toolStripButton_ReadAll.Name = "toolStripButton_ReadAll";
            this.toolStripButton_ReadAll.Click += new System.EventHandler(this.toolStripButton_ReadAll_Click);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // controls
            // 
            this.panel_QB.Name = "panel_QB";
            this.SliderBar_QS.Name = "SliderBar_QS";
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.panel3.Name = "panel3";
            this.QS_Ten_AD.Name = "QS_Ten_AD";
            this.aLabel_Comp_Threshold.Name = "aLabel_Comp_Threshold";
            this.aLabel_Tension_Threshold.Name = "aLabel_Tension_Threshold";
            this.panel2.Name = "panel2";
            this.QS_Com_AD.Name = "QS_Com_AD";
            this.label3.Name = "label3";
            this.dgv_QS.Name = "dgv_QS";
            this.label2.Name = "label2";
            this.tableLayoutPanel_QS.Name = "tableLayoutPanel_QS";
            this.QS_Shift_Com.Name = "QS_Shift_Com";
            this.QS_ShiftETC_ON.Name = "QS_ShiftETC_ON";
            this.QS_Shift_Ten.Name = "QS_Shift_Ten";
            this.QS_Cut_Fuel.Name = "QS_Cut_Fuel";
            this.aLabel_QSS3.Name = "aLabel_QSS3";
            this.aLabel_QSS2.Name = "aLabel_QSS2";
            this.aLabel_QSS1.Name = "aLabel_QSS1";
            this.QS_ON.Name = "QS_ON";
            this.QS_Cut_IGN.Name = "QS_Cut_IGN";
            this.label1.Name = "label1";
            this.aLabel_QSS4.Name = "aLabel_QSS4";
            this.panel5.Name = "panel5";
            this.panel_compensation.Name = "panel_compensation";
            this.label.Name = "label";
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.panel6.Name = "panel6";
            this.QS_BPWMult.Name = "QS_BPWMult";
            this.QS_BPWMult.Tag = "2";
            this.aLabel_FC_Comp.Name = "aLabel_FC_Comp";
            this.aLabel_FC_BPWMult.Name = "aLabel_FC_BPWMult";
            this.panel7.Name = "panel7";
            this.QS_FuelCut_Comp.Name = "QS_FuelCut_Comp";
            this.QS_FuelCut_Comp.Tag = "1";
            this.aLabel_FC_Comp_Decay.Name = "aLabel_FC_Comp_Decay";
            this.panel4.Name = "panel4";
            this.QS_Comp_Decay.Name = "QS_Comp_Decay";
            this.QS_Comp_Decay.Tag = "3";
            this.QS_OFF.Name = "QS_OFF";
            this.pictureBox_QB.Name = "pictureBox_QB";
            this.label_info_Comp_Decay.Name = "label_info_Comp_Decay";
            this.label_info_FuelCut_Comp.Name = "label_info_FuelCut_Comp";
            this.label_info_Shift_BPWMult.Name = "label_info_Shift_BPWMult";
            this.label_info_Threshold_Tension.Name = "label_info_Threshold_Tension";
            this.label_info_Threshold_Comp.Name = "label_info_Threshold_Comp";
            this.QS_ShiftETC_OFF.Name = "QS_ShiftETC_OFF";
            // 
            // layout
            // 
            this.panel3.Controls.Add(this.QS_Ten_AD);
            this.panel2.Controls.Add(this.QS_Com_AD);
            this.panel6.Controls.Add(this.QS_BPWMult);
            this.panel7.Controls.Add(this.QS_FuelCut_Comp);
            this.panel4.Controls.Add(this.QS_Comp_Decay);
            this.tableLayoutPanel1.Controls.Add(this.aLabel_Comp_Threshold);
            this.tableLayoutPanel1.Controls.Add(this.panel2);
            this.tableLayoutPanel1.Controls.Add(this.aLabel_Tension_Threshold);
            this.tableLayoutPanel1.Controls.Add(this.panel3);
            this.tableLayoutPanel_QS.Controls.Add(this.QS_ON);
            this.tableLayoutPanel_QS.Controls.Add(this.QS_OFF);
            this.tableLayoutPanel_QS.Controls.Add(this.QS_Cut_IGN);
            this.tableLayoutPanel_QS.Controls.Add(this.QS_Cut_Fuel);
            this.tableLayoutPanel_QS.Controls.Add(this.QS_Shift_Com);
            this.tableLayoutPanel_QS.Controls.Add(this.QS_Shift_Ten);
            this.tableLayoutPanel_QS.Controls.Add(this.QS_ShiftETC_ON);
            this.tableLayoutPanel_QS.Controls.Add(this.QS_ShiftETC_OFF);
            this.tableLayoutPanel_QS.Controls.Add(this.aLabel_QSS1);
            this.tableLayoutPanel_QS.Controls.Add(this.aLabel_QSS2);
            this.tableLayoutPanel_QS.Controls.Add(this.aLabel_QSS3);
            this.tableLayoutPanel_QS.Controls.Add(this.aLabel_QSS4);
            this.tableLayoutPanel_QS.Controls.Add(this.label1);
            this.tableLayoutPanel2.Controls.Add(this.aLabel_FC_BPWMult);
            this.tableLayoutPanel2.Controls.Add(this.panel6);
            this.tableLayoutPanel2.Controls.Add(this.aLabel_FC_Comp);
            this.tableLayoutPanel2.Controls.Add(this.panel7);
            this.tableLayoutPanel2.Controls.Add(this.aLabel_FC_Comp_Decay);
            this.tableLayoutPanel2.Controls.Add(this.panel4);
            this.panel_compensation.Controls.Add(this.tableLayoutPanel2);
            this.panel_compensation.Controls.Add(this.label);
            this.panel5.Controls.Add(this.panel_compensation);
            this.panel5.Controls.Add(this.tableLayoutPanel1);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.label3);
            this.panel_QB.Controls.Add(this.pictureBox_QB);
            this.panel_QB.Controls.Add(this.SliderBar_QS);
            this.panel_QB.Controls.Add(this.label_info_Comp_Decay);
            this.panel_QB.Controls.Add(this.label_info_FuelCut_Comp);
            this.panel_QB.Controls.Add(this.label_info_Shift_BPWMult);
            this.panel_QB.Controls.Add(this.label_info_Threshold_Tension);
            this.panel_QB.Controls.Add(this.label_info_Threshold_Comp);
            this.dgv_QS.ColumnCount = 5;
            this.dgv_QS.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel_QS.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_QB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TS_D23tabfun.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // QuickShift_Form
            // 
            this.Controls.Add(this.panel_QB);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.tableLayoutPanel_QS);
            this.Controls.Add(this.dgv_QS);
            this.Controls.Add(this.TS_D23tabfun);
            this.Name = "QuickShift_Form";
            this.Text = "QuickShift";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QuickShift_Form_FormClosing);
            this.Load += new System.EventHandler(this.QuickShift_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_QS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QB)).EndInit();
            this.TS_D23tabfun.ResumeLayout(false);
            this.TS_D23tabfun.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.ToolStrip TS_D23tabfun;
        private System.Windows.Forms.ToolStripButton TSButton_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel D2TSLab_Adj;
        private System.Windows.Forms.ToolStripTextBox TStextBox_adj;
        private System.Windows.Forms.ToolStripButton TSButton_Plus;
        private System.Windows.Forms.ToolStripButton TSButton_minus;
        private System.Windows.Forms.ToolStripButton TSButton_X;
        private System.Windows.Forms.ToolStripButton TSButton_divide;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSButton_Slope;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton_WriteAll;
        private System.Windows.Forms.ToolStripButton toolStripButton_ReadAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Panel panel_QB;
        private ASliderBar_Drag SliderBar_QS;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox QS_Ten_AD;
        private ALabel aLabel_Comp_Threshold;
        private ALabel aLabel_Tension_Threshold;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox QS_Com_AD;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dgv_QS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_QS;
        private ALabel QS_Shift_Com;
        private ALabel QS_ShiftETC_ON;
        private ALabel QS_Shift_Ten;
        private ALabel QS_Cut_Fuel;
        private ALabel aLabel_QSS3;
        private ALabel aLabel_QSS2;
        private ALabel aLabel_QSS1;
        private ALabel QS_ON;
        private ALabel QS_Cut_IGN;
        private System.Windows.Forms.Label label1;
        private ALabel aLabel_QSS4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel_compensation;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox QS_BPWMult;
        private ALabel aLabel_FC_Comp;
        private ALabel aLabel_FC_BPWMult;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox QS_FuelCut_Comp;
        private ALabel aLabel_FC_Comp_Decay;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox QS_Comp_Decay;
        private ALabel QS_OFF;
        private System.Windows.Forms.PictureBox pictureBox_QB;
        private System.Windows.Forms.Label label_info_Comp_Decay;
        private System.Windows.Forms.Label label_info_FuelCut_Comp;
        private System.Windows.Forms.Label label_info_Shift_BPWMult;
        private System.Windows.Forms.Label label_info_Threshold_Tension;
        private System.Windows.Forms.Label label_info_Threshold_Comp;
        private ALabel QS_ShiftETC_OFF;
    }
}
