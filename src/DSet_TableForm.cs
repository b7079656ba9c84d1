/*
 * Editor window for one ECU table, chosen by name as a row of Main.Conventional.t2BytesTable whose
 * slots give the label, the display ranges and the table infos. Load builds the four Tinfs and the
 * TPS-zero info. TableInf_Initial then picks AFR arrays and visible controls by table name,
 * reformats the grid and writes an extra parameter through entry 17 of a manager list; field edits
 * and closing repeat that path. A background loop started by Kick_AutoRunning runs cell tracking
 * or iView sync about once a second while the port is open, using AutoSend_waiting as its busy
 * flag. Received_FormECU handles each reply, and all state lives in the shared ComData.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talteTro
{
    public partial class DSet_TableForm : Form,OE_Interface
    {
        /// <summary>
        /// Stored reference; the AFR arrays, the accel pull setup and the oxygen exports for this
        /// table come from it.
        /// </summary>
        private AMPData_Analyze _MFile;
        private System.Resources.ResourceManager _LocRM;
        private Main MForm;
        private CommonDataDSet ComData;
        private bool Childer_IsFocus;
        private Table_Information[] Tinfs;
        /// <summary>
        /// Built from TableInf slot 21, with its TP taken from slot 22.
        /// </summary>
        private Table_Information Tinf_TPSZero;
        /// <summary>
        /// Loaded into comboBox_MultiParabase in the same order, so the timer maps the selected
        /// index straight back to one of these strings.
        /// </summary>
        private static string[] MultiParas = new string[]{
            "No Selected", "TPS 0% Voltage", "TPS Close", "TPS Open", "ECT Cal"};
        private Task AutoSend_Task;
        /// <summary>
        /// Pause in milliseconds between auto-send passes; set to 1000 when Kick_AutoRunning starts
        /// the loop.
        /// </summary>
        private int AutoSend_Delay;
        private static int Tps_Waiting=0;
        private static int Tps_Learning = 1;
        /// <summary>
        /// Holds Tps_Waiting or Tps_Learning. The TPS button toggles it, and the timer returns it
        /// to waiting at the count limit.
        /// </summary>
        private int Tps_ZeroStatus;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripLabel D2TSLab_Adj;
        private System.Windows.Forms.ToolStripTextBox TStextBox_adj;
        private System.Windows.Forms.ToolStripButton TSButton_Plus;
        private System.Windows.Forms.ToolStripButton TSButton_minus;
        private System.Windows.Forms.ToolStripButton TSButton_X;
        private System.Windows.Forms.ToolStripButton TSButton_divide;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSButton_Smooth;
        private System.Windows.Forms.ToolStripButton TSButton_Slope;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton_WriteAll;
        private System.Windows.Forms.ToolStripButton toolStripButton_ReadAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton_scope;
        private System.Windows.Forms.ToolStripButton toolStripButton_CellTrack;
        private System.Windows.Forms.ToolStripButton toolStripButton_SynIview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton_smarttuning;
        private System.Windows.Forms.ToolStripButton toolStripButton_HideGraph;
        internal System.Windows.Forms.ToolStrip TS_D23tabfun;
        private System.Windows.Forms.Panel panel1;
        private VerticalLabel vLabel_ScaleY;
        private System.Windows.Forms.Label label_ScaleX;
        private System.Windows.Forms.Label label_TableName;
        private System.Windows.Forms.ToolStripButton TSButton_Save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Timer timer_close3D;
        private System.Windows.Forms.ContextMenuStrip D2TableconMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyCtrlCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteCtrlVToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton_ShowAFR;
        private System.Windows.Forms.ToolStripButton toolStripButton_IviewSbyS;
        private SpeedTuneTool.Installer installer1;
        private System.Windows.Forms.TextBox textBox_D1_VSS;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_D1_VVA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_D1_Fan;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_D1_RPMLimit;
        private System.Windows.Forms.Label label_RPMLimit;
        private System.Windows.Forms.Panel LED_Index;
        private System.Windows.Forms.Label label_tpsZero;
        private System.Windows.Forms.Button button_TPSZero;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_resetISC;

        /// <summary>
        /// mF must be a Main, because MultiTables is read from it before InitializeComponent. A
        /// name missing from t2BytesTable throws at the TableInf assignment. An empty row only
        /// leaves the label text unchanged, since the try around it catches that.
        /// </summary>
        public DSet_TableForm(   Form mF,string tablename,ref AMPData_Analyze mfilez,ref System.Resources.ResourceManager LRM)
        {
            MForm = mF as Main;//主窗体
            _Comm_Mix1 = MForm.MultiTables._Comm;
            _LocRM = LRM;
            _MFile = mfilez;
            InitializeComponent();
            this.Disposed += new EventHandler(D23_TableForm_Disposed);
            DataGridViewStyle _DataGridViewStyle = new DataGridViewStyle();

            // ComData is the shared Main.Conventional.ComData instance, not a copy, so setting
            // CurTableName and TableInf here changes state that other forms read too.
            this.ComData =Main.Conventional.ComData;
            this.ComData.CurTableName = tablename;
            this.ComData.TableInf = Main.Conventional.t2BytesTable[tablename];
            // Runs after ComData and its TableInf are set, because the style helper receives
            // ComData by reference to lay out dataTable and Scope3D for this table.
            _DataGridViewStyle.DataGridView_Style(ref dataTable,ref Scope3D, ref ComData);
            try
            {
                this.label_TableName.Text = Main.Conventional.t2BytesTable[tablename][0];
            }
            catch
            {

        	}
            vLabel_ScaleY.Text = String.Empty;
            this.label_ScaleX.Text = String.Empty;
            this.Update();
        }
        void D23_TableForm_Disposed(Object sender, System.EventArgs e)
        {
           
           
        }

        /// <summary>
        /// Marking focus makes Received_FormECU resend the last frame on every reply. The main form
        /// is then brought forward and the ISC button state refreshed.
        /// </summary>
        void D23_TableForm_Activated(Object sender, System.EventArgs e)
        {
            Childer_IsFocus = true;
            MForm.Activate();
            Set_ISC_Button_Status();

        }

        /// <summary>
        /// Keeps keyboard input on the grid once the window loses activation.
        /// </summary>
        void D23_TableForm_Deactivate(Object sender, System.EventArgs e)
        {
            dataTable.Focus();
        }

      
       
      

        /// <summary>
        /// Every edit is stored in the settings at once, which is why Load must guard TSAdj when it
        /// clears this box.
        /// </summary>
        void TStextBox_adj_TextChanged(Object sender, System.EventArgs e)
        {
            Main.Conventional._Settings.TSAdj = TStextBox_adj.Text;
        }

        /// <summary>
        /// The order matters. The timer and the key flag stop first, and cell tracking and the EE
        /// flag are cleared so the auto-send loop stops tracking. The debug index is then dropped
        /// and the table saved. TableInf_Initial runs again, repeating the slot 17 extra-parameter
        /// write, before the form is disposed and closed.
        /// </summary>
        private void D23_TableForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            timer_close3D.Enabled = false;
            ComData.KpressEn = false;
            if ((this.toolStripButton_CellTrack.Checked))
            {
                this.toolStripButton_CellTrack.Checked=(false);
            }

            ComData.Is_EETable = false;
            ComData.CellTrackEn = false;
            Main.Conventional.update_TableIndexDebug(false);
            SaveTabletoDebugForm();
            MForm.Activate();
            TableInf_Initial();
            this.Dispose();
            this.Close();
        }
        private void D23_TableForm_Load(System.Object sender, System.EventArgs e)
        {
            // The box is still empty from InitializeComponent, so clearing it raises no
            // TextChanged and TSAdj is read intact on the next line.
            TStextBox_adj.Text = "";
            TStextBox_adj.Text = Main.Conventional._Settings.TSAdj;
            // Tinfs has exactly four entries, read from TableInf slots 23, 16, 17 and 18.
            // WriteAll_TableValue and the cell-track loop walk all four, so TableInf needs at
            // least 24 entries.
            Tinfs = new Table_Information[4];
            Tinfs[0] = stock.gettableinf(ComData.TableInf[23]);//通用  D1
            Tinfs[1] = stock.gettableinf(ComData.TableInf[16]);//AE
            Tinfs[2] = stock.gettableinf(ComData.TableInf[17]);//oxygen
            Tinfs[3] = stock.gettableinf(ComData.TableInf[18]);//CL


            Tinf_TPSZero = stock.gettableinf(ComData.TableInf[21]);//TPS ZERO  D2
            Tinf_TPSZero.TP = ComData.TableInf[22];

			// These two fields are static, so this assignment affects every open instance. Waiting
			// must stay different from Learning, or button_TPSZero_Click can never stop a learning
			// run.
			Tps_Waiting=0;
            Tps_Learning = 1;
            Tps_ZeroStatus = Tps_Waiting;
            // Runs only after Tinfs and the TPS state are ready, because it reformats the grid and
            // writes the extra parameter.
            TableInf_Initial();

            // Copied first because clearing the box raises TextChanged, which stores the empty
            // text into TSAdj; the copy then restores it. Clearing first also makes the next
            // assignment raise TextChanged even when the text is unchanged.
            string adj = Main.Conventional._Settings.TSAdj;
            TStextBox_adj.Text = "";
            TStextBox_adj.Text = adj;
            progressBar_runtiming.Visible = false;

        }

        /// <summary>
        /// Resets flags and visibility to their defaults before the switch, so a later call, such
        /// as from FormClosing, starts from the same state. The AFR cases make D3AvgAFR and
        /// D3SysAFR refer to the same arrays as _MFile, since arrays are reference types.
        /// </summary>
        private void TableInf_Initial()
        {
            // By default the X range is 0 to TableInf[15] with no slew. float.Parse throws if that
            // slot is empty or not numeric.
            ComData.DrawMaxValue_X = float.Parse(ComData.TableInf[15]);
            ComData.DrawMinValue_X = 0F;
            ComData.DrawSlewValue_X = 0F;
            ComData.GetAvgAFRData = false;
            ComData.SetSmartTuningButton = false;
            this.toolStripButton_Screenshot.Visible = false;
            label_RPMLimit.Visible = false;
            textBox_D1_RPMLimit.Visible = false;

            switch (ComData.CurTableName)
            {
              
                case "Warmup_AFR":
                    ComData.D3AvgAFR = _MFile.WarmupPull_AvgAFR;
                    ComData.D3SysAFR = _MFile.WarmupPull_SysAFR;
                    ComData.GetAvgAFRData = true;
                    this.toolStripButton_smarttuning.Image = global::talteTro.Resource.warmupST;
                    ComData.SetSmartTuningButton = true;
                    this.toolStripButton_Screenshot.Visible = true;

                    break;
                case "Accel_AFR":
                    ComData.D3AvgAFR = _MFile.Transient_AvgAFR;
                    ComData.D3SysAFR = _MFile.Transient_SysAFR;
                    ComData.GetAvgAFRData = true;
                    this.toolStripButton_smarttuning.Image = global::talteTro.Resource.accelST;
                    ComData.SetSmartTuningButton = true;
                    this.toolStripButton_Screenshot.Visible = true;

                    break;
                case "VE":
                    ComData.D3AvgAFR = _MFile.VE_AvgAFR;
                    ComData.D3SysAFR = _MFile.VE_SysAFR;
                    ComData.GetAvgAFRData = true;
                    this.toolStripButton_smarttuning.Image = global::talteTro.Resource.veST;
                    ComData.SetSmartTuningButton = true;
                    this.toolStripButton_Screenshot.Visible = true;
                    break;
                case "Lambda":
                    ComData.D3AvgAFR = _MFile.WB2_AvgAFR;
                    ComData.D3SysAFR = _MFile.WB2_SysAFR;
                    ComData.GetAvgAFRData = true;
                    this.toolStripButton_smarttuning.Image = global::talteTro.Resource.o2ST;
                    ComData.SetSmartTuningButton = true;
                    this.toolStripButton_Screenshot.Visible = true;
                    break;
                // These two load AFR data but leave the smart-tuning button without its image and
                // the screenshot button hidden.
                case "Power":
                case "Warmup_Power":
                    ComData.D3AvgAFR = _MFile.Power_AvgAFR;
                    ComData.D3SysAFR = _MFile.Power_SysAFR;
                    ComData.GetAvgAFRData = true;
                    break;
                case "Main_INJ":
                case "Main_INJ_ftrim":
                case "Main_INJ_WO2s":
                  
                    this.toolStripButton_Screenshot.Visible = true;

                    break;
                case ECUDB_STD.NAB_SP1:
                case ECUDB_STD.G_SP1:
                    // The two SP1 tables use an explicit X window from TableInf[13] and [14] with
                    // a fixed step of 10. For example, 0 to 100 gives 10 steps.
                    ComData.DrawMaxValue_X = float.Parse(ComData.TableInf[13]);
                    ComData.DrawMinValue_X = float.Parse(ComData.TableInf[14]);
                    ComData.DrawSlewValue_X = 10F;
                    textBox_D1_VSS.Visible = true;
                    textBox_D1_VVA.Visible = true;
                    textBox_D1_Fan.Visible = true;
                    label_RPMLimit.Visible = true;
                    textBox_D1_RPMLimit.Visible = true;
                    this.toolStripButton_Screenshot.Visible = true;
                    break;
                case "C_FANS":
                    this.toolStripButton_Screenshot.Visible = true;
                    break;
                case "A_CAT":
                    this.toolStripButton_Screenshot.Visible = true;
                    break;
               
                // The closed-loop offset from the settings is copied into _MFile before
                // ExportLBD_BVFiles runs on ComData.
                case "Oxygen":
                case "InSyn_CL":
                case "InAsyn_CL":
                    _MFile.Oxy_CL_Offset =Main.Conventional._Settings.O2SFC_CL_BaiseR16;
                    _MFile.ExportLBD_BVFiles( ref  ComData);
                    break;
                default:
                    break;
            }
            // Runs after the switch so that the grid is built with the X range and AFR arrays
            // chosen above.
            Trans_TableFormat(ref _MFile, ref ComData, ref ComData.Cur_WR_Tinf);
            if (!String.IsNullOrEmpty(ComData.TbValueStart_RowCount.ToString()))
            {
                int ModifyIdx =Main.Conventional._Settings.VEModify_Idx;
                // Maps the setting to a manager index. 6 gives 2, and 10 to 13 give 3 to 6 while
                // renaming the table to AirFU_R_DSet; any other value, 0 and 1 included, passes
                // unchanged. For example, 11 becomes 4 under that name.
                if(ModifyIdx >1)
                {
                    if (ModifyIdx == 6)
                        ModifyIdx = 2;
                    else if (ModifyIdx == 10)
                    {
                        ModifyIdx = 3;
                        ComData.CurTableName = "AirFU_R_DSet";
                    }
                    else if (ModifyIdx == 11)
                    {
                        ModifyIdx = 4;
                        ComData.CurTableName = "AirFU_R_DSet";
                    }
                    else if (ModifyIdx == 12)
                    {
                        ModifyIdx = 5;
                        ComData.CurTableName = "AirFU_R_DSet";
                    }
                    else if (ModifyIdx == 13)
                    {
                        ModifyIdx = 6;
                        ComData.CurTableName = "AirFU_R_DSet";
                    }
                }
                // Picks the manager list for this table, so TbValueStart_RowCount must be at least
                // 1 and within List_Manager, and the list needs an entry 17.
                List<EE_TableEditor> EditManager = (List<EE_TableEditor>)Main.Conventional._ManageFileRW.List_Manager[ComData.TbValueStart_RowCount-1];
                EditManager[17]._ECU_EETableName = ComData.CurTableName;
                EditManager[17]._NAB_CurIndx = ModifyIdx;
                // Clone gives the editor its own copy of the byte array, so edits made there leave
                // VE_D2_1 unchanged.
                EditManager[17]._TableValues =Main.Conventional._Settings.VE_D2_1.Clone() as byte[];
                // Base address plus motor-type offsets. NAB types give 0xBF8 + 0x400 = 0xFF8, or
                // 0x11F8 when IS_NABSP1_ECU holds. All other types give 0xBF8 + 0x600 = 0x11F8, or
                // 0x13F8 when IS_GSP1_ECU holds.
                EditManager[17]._ECU_Indx_Address = 0xBF8;
                if(CoFile.IS_NAB_ECU(comboBox_SAE_MotorType.SelectedIndex))
                {
                    EditManager[17]._ECU_Indx_Address += 0x400;
                    if (CoFile.IS_NABSP1_ECU(comboBox_SAE_MotorType.SelectedIndex))
                        EditManager[17]._ECU_Indx_Address += 0x200;
                }
                else
                {
                    EditManager[17]._ECU_Indx_Address += 0x600;
                    if (CoFile.IS_GSP1_ECU(comboBox_SAE_MotorType.SelectedIndex))
                        EditManager[17]._ECU_Indx_Address += 0x200;
                }
                EditManager[17]._SIZE = 4;
                EditManager[17]._CheckEditValue = 0;
                EditManager[17]._CheckEditIndex = 0;
                ReadEE_Config Reec = new ReadEE_Config();
                Reec._ReadFlag = false;
                Reec._WriteFlag = true;
                Main.Conventional.EE_MAP_Edit_ExtraPara(ref _MFile, ref ComData, ref EditManager, ModifyIdx,  ref Reec);
            }
            MForm.Update();
            // Scope drawing is enabled before the scope centre is redrawn from ComData.
            ComData.Scope_En = true;
            this.Update();
            button_DifCal.Visible = false;
            label36_DifCal.Visible = false;
            Main.Conventional.Re_DrawScopecenter(ref _MFile, ref ComData);
            // Restores CurTableName from TableInf[0], because the index mapping above may have
            // replaced it with "AirFU_R_DSet" for the edit call.
            ComData.CurTableName = ComData.TableInf[0];
        }

        /// <summary>
        /// Refills the 25 _eng_t_ln entries, then repeats the grid format and the slot 17
        /// extra-parameter write. Entry i is ln(255 - AccelPullSetup[180 - i]), so i = 0 reads
        /// index 180 and i = 24 reads index 156. A stored 55 gives ln 200, about 5.30, and a stored
        /// 255 gives negative infinity.
        /// </summary>
        private void textBox_D1_N_LostFocus(object sender, System.EventArgs e)
        {
            Trans_TableFormat(ref _MFile, ref ComData, ref ComData.Cur_WR_Tinf);
            for (int i = 0; i < 25; i++)
            {
                Main.Conventional._Settings._eng_t_ln[i] = Math.Log(byte.MaxValue - _MFile.AccelPullSetup[(byte.MaxValue - 75) - i], Math.E);
            }
            if (!String.IsNullOrEmpty(ComData.TbValueStart_RowCount.ToString()))
            {
                int ModifyIdx =Main.Conventional._Settings.VEModify_Idx;
                if (ModifyIdx > 1)
                {
                    if (ModifyIdx == 6)
                        ModifyIdx = 2;
                    else if (ModifyIdx == 10)
                    {
                        ModifyIdx = 3;
                        ComData.CurTableName = "AirFU_R_DSet";
                    }
                    else if (ModifyIdx == 11)
                    {
                        ModifyIdx = 4;
                        ComData.CurTableName = "AirFU_R_DSet";
                    }
                    else if (ModifyIdx == 12)
                    {
                        ModifyIdx = 5;
                        ComData.CurTableName = "AirFU_R_DSet";
                    }
                    else if (ModifyIdx == 13)
                    {
                        ModifyIdx = 6;
                        ComData.CurTableName = "AirFU_R_DSet";
                    }
                }
                List<EE_TableEditor> EditManager = (List<EE_TableEditor>)Main.Conventional._ManageFileRW.List_Manager[ComData.TbValueStart_RowCount - 1];
                EditManager[17]._ECU_EETableName = ComData.CurTableName;
                EditManager[17]._NAB_CurIndx = ModifyIdx;
                EditManager[17]._TableValues = Main.Conventional._Settings.VE_D2_1.Clone() as byte[];
                EditManager[17]._ECU_Indx_Address = 0xBF8;
                if (CoFile.IS_NAB_ECU(comboBox_SAE_MotorType.SelectedIndex))
                {
                    EditManager[17]._ECU_Indx_Address += 0x400;
                    if (CoFile.IS_NABSP1_ECU(comboBox_SAE_MotorType.SelectedIndex))
                        EditManager[17]._ECU_Indx_Address += 0x200;
                }
                else
                {
                    EditManager[17]._ECU_Indx_Address += 0x600;
                    if (CoFile.IS_GSP1_ECU(comboBox_SAE_MotorType.SelectedIndex))
                        EditManager[17]._ECU_Indx_Address += 0x200;
                }
                EditManager[17]._SIZE = 4;
                EditManager[17]._CheckEditValue = 0;
                EditManager[17]._CheckEditIndex = 0;
                ReadEE_Config Reec = new ReadEE_Config();
                Reec._ReadFlag = false;
                Reec._WriteFlag = true;
                Main.Conventional.EE_MAP_Edit_ExtraPara(ref _MFile, ref ComData, ref EditManager, ModifyIdx, ref Reec);
                ComData.CurTableName = ComData.TableInf[0];
            }
        }
        /// <summary>
        /// Starts the loop only while it is not yet enabled, so repeated calls add no second task.
        /// The busy flag is cleared and Enable is set before Start, so the first pass can run.
        /// </summary>
        private void Kick_AutoRunning()
        {
          
            if (!ComData.AutoSend_Enable)
            {
                ComData.AutoSend_waiting = false;
                ComData.AutoSend_Enable = true;
                AutoSend_Delay =1000;
                AutoSend_Task = new System.Threading.Tasks.Task(() => Run_AutoSend_Delay());
                AutoSend_Task.Start();
            }
        }
        /// <summary>
        /// Each pass sleeps AutoSend_Delay ms and runs only while AutoSend_waiting is clear; it
        /// sets the flag for the pass and clears it afterwards, and Reset_AutoWR_Flag can also
        /// clear it. With the port open, cell tracking takes precedence over iView sync when both
        /// are on.
        /// </summary>
        private void Run_AutoSend_Delay()
        {
            while (ComData.AutoSend_Enable)
            { 
                Thread.Sleep(AutoSend_Delay);
                // Once the form is disposed, the flag is cleared on every pass, so the body below
                // runs whatever value the flag held.
                if (this.IsDisposed)
                    ComData.AutoSend_waiting = false;
                if (!ComData.AutoSend_waiting)
                {
                    ComData.AutoSend_waiting = true;
                    if (Comm_Mix.IsPortOpen && ComData.CellTrackEn)
                    {
                        // The tracker check runs only while ETS_IsSend is false. The flag is
                        // cleared afterwards unless debug-form saving is on.
                        if (Cell_Track.ETS_IsSend  == false)
                            Cell_Track.Rt_track_check(Main.Conventional._ORom.AE, ref Main.Conventional._ORom, ref _Comm_Mix1, ref _MFile, ref ComData, Tinfs);
                        if (!Main.Conventional.IsSaveDebugForm_En)
                            Cell_Track.ETS_IsSend = false;
                    }
                    else if (Comm_Mix.IsPortOpen && ComData.Syn_iView)
                    {
                        // Wait blocks this loop until the write task ends, so the next pass cannot
                        // start during a running sync.
                        EE_Data.SetTableValues_EX(ref _Comm_Mix1, ref _MFile, ref ComData, Tinfs).Wait();
                    }
                    ComData.AutoSend_waiting = false;
                }
            }
        }

        /// <summary>
        /// Enter reformats the grid at once; leaving the box runs the fuller update in
        /// textBox_D1_N_LostFocus.
        /// </summary>
        private void textBox_D1_N_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                Trans_TableFormat(ref _MFile, ref ComData, ref ComData.Cur_WR_Tinf);
            }
        }

        /// <summary>
        /// The caret moves to the end and the colour is set before appending, then reset, so only
        /// this text takes the colour.
        /// </summary>
        private void writeMsg(RichTextBox richbox, string msg, Color color)
        {
            richbox.SelectionStart = richbox.TextLength;
            richbox.SelectionLength = 0;
            richbox.SelectionColor = color;
            richbox.AppendText(msg);
            richbox.SelectionColor = richbox.ForeColor;
        }

        /// <summary>
        /// Builds a nine-byte command. Byte 0 starts as PE2 but is always replaced: with RA1 and a
        /// return byte of 0 when WR is 1, otherwise with WA1 and Tinf.ReturnStreamByte. Bytes 2 and
        /// 3 hold Xida_ID high byte first on a little-endian machine, so 0x1234 gives 0x12 then
        /// 0x34. Byte 8 is 0xFF.
        /// </summary>
        private byte[] Get_D1_WriteCMD(Table_Information Tinf, int WR)
        {
            byte[] SingleReadCMD = new byte[]{Main.Conventional._ORom.PE2, byte.MinValue, byte.MinValue, byte.MinValue, 
			byte.MinValue, byte.MinValue, byte.MinValue, byte.MinValue, byte.MaxValue};
            byte[] ShortData = BitConverter.GetBytes(Tinf.Xida_ID);
            SingleReadCMD[2] = ShortData[1];
            SingleReadCMD[3] = ShortData[0];
            if (WR == 1)
            {

                SingleReadCMD[1] = byte.MinValue;//return byte
                SingleReadCMD[0] = Main.Conventional._ORom.RA1;
            }
            else
            {
                SingleReadCMD[1] = Tinf.ReturnStreamByte;//return byte
                SingleReadCMD[0] = Main.Conventional._ORom.WA1;
            }
            return SingleReadCMD;

        }
        /// <summary>
        /// A disposed form removes itself from the event, closes the port and re-raises the data so
        /// the other handlers still receive it; any error there is ignored.
        /// </summary>
        public void Received_FormECU(byte[] ReceivedData)
        {
            if (this.IsDisposed)
            {
                try
                {
                    _Comm_Mix1.EventReturnDataStream -= new ReturnReadStream(Received_FormECU);
                    _Comm_Mix1.Close_Port();
                    _Comm_Mix1.ReadDataDetect(ReceivedData);
                }
                catch
                {
                    
                }
                return;
            }

            // While this form has focus, every reply triggers a resend of LastSendOutData.
            if (this.Childer_IsFocus)
                _Comm_Mix1.WriteOutRetry();
            if (!Main.Conventional.IsScope3D_writeback_Onetime)
            {
                return;
            }
            else
            {
                // Only a moved scope centre is written back, and the new centre is recorded first,
                // so further replies for the same cell do nothing. Row 7 of GF3MultiArray is then
                // copied, for TbValueStart_RowCount rows, into the settings strings, which need
                // that many entries.
                if (ComData.ScopeCenter_Col != ComData.ScopeCenter_LastCol || ComData.ScopeCenter_Row != ComData.ScopeCenter_LastRow)
                {
                   
                    ComData.ScopeCenter_LastCol = ComData.ScopeCenter_Col;
                    ComData.ScopeCenter_LastRow = ComData.ScopeCenter_Row;
                    SaveTabletoDebugForm();

                    for (int k = 0; k < ComData.TbValueStart_RowCount; k++)
                    {
                        Main.Conventional._Settings._TableValuesStr2_1[k] = ComData.GF3MultiArray[7, k].ToString();
                    }
                    if (Main.Conventional.IsMsgAcceptDelegate == null)
                    {
                        return;
                    }
                    Main.Conventional.IsMsgAcceptDelegate(ref Main.Conventional._Settings._TableValuesStr2_1, ref ComData);
                }
            }
        }

        public void Reset_AutoWR_Flag()
        {
            ComData.AutoSend_waiting = false;
        }

        /// <summary>
        /// Only below 940 px does it widen the window by 260 and set the height to 685, so a window
        /// 700 wide becomes 960 and a second call leaves it as is.
        /// </summary>
        private void Resize_to_SidebySide()
        {
            if(this.Size.Width<940)//expand side-by-side
            {
                this.Size =new Size( this.Size.Width + 260,685);
            }
        }

        /// <summary>
        /// Adds every TableInf slot to SetIviewTables, registers the table for the debug index and
        /// hands focus to the main form before this form disposes itself.
        /// </summary>
        private void toolStripButton_IviewSbyS_Click(object sender, EventArgs e)
        {
            Resize_to_SidebySide();
            toolStripButton_IviewSbyS.Checked = false;
            Main.Conventional.SetIviewTables.AddRange(ComData.TableInf);
            Main.Conventional.Set_TableIndexDebug(ref ComData.TableInf);
            MForm.Select();
            MForm.Activate();
            this.Dispose();
            this.Close();
          
        }
        /// <summary>
        /// The delegate is called only while debug-form saving is on, with the shared settings
        /// strings and ComData passed by reference.
        /// </summary>
        public void SaveTabletoDebugForm()
        {
            if (Main.Conventional.IsSaveDebugForm_En)
            {
                Main.Conventional.IsMsgAcceptDelegate(ref Main.Conventional._Settings._TableValuesStr2_1, ref ComData);
            }
        }
        /// <summary>
        /// Formats another data file into the grid; _MFile keeps its current reference.
        /// </summary>
        public void Import_TableValue(AMPData_Analyze imp_MFile)
        {
            Trans_TableFormat(ref imp_MFile, ref ComData, ref ComData.Cur_WR_Tinf);
            this.Update();
        }

        /// <summary>
        /// Refreshes the zero status of each of the four table infos before the writeback, and
        /// notifies the debug form only when WriteBack reports success.
        /// </summary>
        public void WriteAll_TableValue()
        {
            foreach (Table_Information Tinf in Tinfs)
            {
                Update_FormValue_ZeroStatus(ref _MFile, ref ComData, Tinf);
            }
            WriteTable_ToRecord writer = new WriteTable_ToRecord();
            if (writer.WriteBack(ref _Comm_Mix1, ref _MFile, ref ComData, Tinfs))
            {
                if (Main.Conventional.IsSaveDebugForm_En)
                {
                    Main.Conventional.IsMsgAcceptDelegate(ref Main.Conventional._Settings._TableValuesStr2_1, ref ComData);
                }
            }
        }

		public void Refresh_TabValue()
		{
            Trans_TableFormat(ref _MFile, ref ComData, ref ComData.Cur_WR_Tinf);
        }

		/// <summary>
		/// Both branches need LED_Idx1.Item[4] to be On; otherwise a click does nothing. From
		/// waiting, a click starts the timer and enters learning. From learning, it stops the
		/// timer, resets the interval to 1000 ms and disables the button.
		/// </summary>
		private void button_TPSZero_Click(object sender, EventArgs e)
		{
			if (Tps_ZeroStatus == Tps_Waiting && LED_Idx1.Item[4] == On)
            {
                Tps_LearningTimer.Enabled = true;
                Tps_ZeroStatus = Tps_Learning;
            }
            else if (Tps_ZeroStatus == Tps_Learning && LED_Idx1.Item[4] == On)
            {
                Tps_LearningTimer.Enabled = false;
				Tps_ZeroStatus = Tps_Waiting;
                Tps_LearningTimer.Interval = 1000;
                button_TPSZero.Enabled = false;

            }
        }

		/// <summary>
		/// Looks up the selected name in MultiParas by index, and for each listed TuneConst case
		/// counts TpsLearnState.Counter up to 0x2bc. The tick that finds it already at 0x2bc resets
		/// it to 0, returns to waiting and enables the button. A name matching no case changes
		/// nothing.
		/// </summary>
		private void TpsLearnTimer_Tick(object sender, EventArgs e)
		{
            string selectedPara = MultiParas[comboBox_MultiParabase.SelectedIndex];
            switch (selectedPara)
            {
                case TuneConst.ReqTPS5:
                    if (TpsLearnState.Counter < 0x2bc)
                    {
                        TpsLearnState.Counter++;
                    }
                    else
                    {
                        TpsLearnState.Counter = 0;
                        Tps_ZeroStatus = Tps_Waiting;
                        Tps_LearningTimer.Interval = 1000;
                        button_TPSZero.Enabled = true;

                    }
                    break;
                case TuneConst.ReqTPSZ:
                    if (TpsLearnState.Counter < 0x2bc)
                    {
                        TpsLearnState.Counter++;
                    }
                    else
                    {
                        TpsLearnState.Counter = 0;
                        Tps_ZeroStatus = Tps_Waiting;
                        Tps_LearningTimer.Interval = 1000;
                        button_TPSZero.Enabled = true;

                    }
                    break;
                case TuneConst.ReqTPSW2:
                    if (TpsLearnState.Counter < 0x2bc)
                    {
                        TpsLearnState.Counter++;
                    }
                    else
                    {
                        TpsLearnState.Counter = 0;
                        Tps_ZeroStatus = Tps_Waiting;
                        Tps_LearningTimer.Interval = 1000;
                        button_TPSZero.Enabled = true;
                    }
                    break;
                case TuneConst.ReqTPSW1:
                    if (TpsLearnState.Counter < 0x2bc)
                    {
                        TpsLearnState.Counter++;
                    }
                    else
                    {
                        TpsLearnState.Counter = 0;
                        Tps_ZeroStatus = Tps_Waiting;
                        Tps_LearningTimer.Interval = 1000;
                        button_TPSZero.Enabled = true;

                    }
                    break;
                case TuneConst.ReqECT:
                    if (TpsLearnState.Counter < 0x2bc)
                    {
                        TpsLearnState.Counter++;
                    }
                    else
                    {
                        TpsLearnState.Counter = 0;
                        Tps_ZeroStatus = Tps_Waiting;
                        Tps_LearningTimer.Interval = 1000;
                        button_TPSZero.Enabled = true;

                    }
                    break;
            }
			// Once waiting, the timer stops and the button caption is set: LearnText for the four
			// TPS requests, and the text from GetText(5685) otherwise.
			if( Tps_ZeroStatus==Tps_Waiting)
			{
                Tps_LearningTimer.Interval = 1000;
                Tps_LearningTimer.Enabled = false;
                button_TPSZero.Enabled = true;
                selectedPara = MultiParas[comboBox_MultiParabase.SelectedIndex];
                if ((selectedPara != TuneConst.ReqTPS5) && (selectedPara != TuneConst.ReqTPSZ) && (selectedPara != TuneConst.ReqTPSW2) && (selectedPara != TuneConst.ReqTPSW1))
                {
                    button_TPSZero.Text = TuneConst.GetText(5685);
                }
                else
                {
                    button_TPSZero.Text = TuneConst.LearnText;
                }
            }
		
		}

        /// <summary>
        /// Runs only with the port open and after the user confirms. Entries 0 and 3 to 6 of the
        /// form's manager list get ReqEmCode.Init at fixed value indexes. Entry 0 takes this
        /// table's name and size 0x14, and the list then goes to FormSetTable_Process with 7. The
        /// button state is refreshed whatever the outcome.
        /// </summary>
        private void button_resetISC_Click(object sender, EventArgs e)
        {
            if (Comm_Mix.IsPortOpen)
            {
                if (MessageBox.Show(TuneConst.GetText(0x1528), 
                    TuneConst.WarningCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) 
                    == DialogResult.OK)
                {
                    // The manager list index is the last character of the form name minus 1, so
                    // the name must end in a digit from 1 to 9. Base.MdiParent must be a Main.
                    List<EE_TableEditor> list_Manager = (List<EE_TableEditor>)(base.MdiParent as Main).
                        _ManageFileRW.List_Manager[int.Parse(base.Name.Substring(base.Name.Length - 1, 1)) - 1];
                    list_Manager[0]._ECU_EETableName = ComData.TableInf[0];
                    list_Manager[0]._TableValues[10] = (byte)ReqEmCode.Init;
                    list_Manager[3]._TableValues[60] = (byte)ReqEmCode.Init;
                    list_Manager[4]._TableValues[44] = (byte)ReqEmCode.Init;
                    list_Manager[5]._TableValues[18] = (byte)ReqEmCode.Init;
                    list_Manager[6]._TableValues[2] = (byte)ReqEmCode.Init;
                    list_Manager[6]._TableValues[6] = (byte)ReqEmCode.Init;
                    list_Manager[6]._TableValues[10] = (byte)ReqEmCode.Init;
                    list_Manager[0]._SIZE = 0x14;
                    WriteTable_ToRecord writer = new WriteTable_ToRecord();
                    writer.FormSetTable_Process(ref _Comm_Mix1, ref _MFile, ref ComData, list_Manager, 7);
                    Main.Conventional.Set_TableIndexDebug(ref ComData.TableInf); ;
                }
            }
            Set_ISC_Button_Status();
        }

        /// <summary>
        /// Disposes the components container, which owns timer_close3D and the context menu, before
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the events. The multi-parameter combo gets
        /// MultiParas before SelectedIndex is set to 0, since setting an index on an empty list
        /// throws. All four D1 text boxes share the same KeyPress and LostFocus handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TS_D23tabfun = new System.Windows.Forms.ToolStrip();
            this.D2TSLab_Adj = new System.Windows.Forms.ToolStripLabel();
            this.TStextBox_adj = new System.Windows.Forms.ToolStripTextBox();
            this.TSButton_Plus = new System.Windows.Forms.ToolStripButton();
            this.TSButton_minus = new System.Windows.Forms.ToolStripButton();
            this.TSButton_X = new System.Windows.Forms.ToolStripButton();
            this.TSButton_divide = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSButton_Smooth = new System.Windows.Forms.ToolStripButton();
            this.TSButton_Slope = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_WriteAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ReadAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_scope = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CellTrack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_SynIview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_smarttuning = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_HideGraph = new System.Windows.Forms.ToolStripButton();
            this.TSButton_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_ShowAFR = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_IviewSbyS = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.vLabel_ScaleY = new VerticalLabel();
            this.label_ScaleX = new System.Windows.Forms.Label();
            this.label_TableName = new System.Windows.Forms.Label();
            this.timer_close3D = new System.Windows.Forms.Timer(this.components);
            this.D2TableconMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyCtrlCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteCtrlVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installer1 = new SpeedTuneTool.Installer();
            this.textBox_D1_VSS = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_D1_VVA = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_D1_Fan = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_D1_RPMLimit = new System.Windows.Forms.TextBox();
            this.label_RPMLimit = new System.Windows.Forms.Label();
            this.LED_Index = new System.Windows.Forms.Panel();
            this.label_tpsZero = new System.Windows.Forms.Label();
            this.button_TPSZero = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.button_resetISC = new System.Windows.Forms.Button();
            this.TS_D23tabfun.SuspendLayout();
            this.panel1.SuspendLayout();
            this.D2TableconMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // TS_D23tabfun
            // 
            this.TS_D23tabfun.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.D2TSLab_Adj,
            this.TStextBox_adj,
            this.TSButton_Plus,
            this.TSButton_minus,
            this.TSButton_X,
            this.TSButton_divide,
            this.toolStripSeparator1,
            this.TSButton_Smooth,
            this.TSButton_Slope,
            this.toolStripSeparator3,
            this.toolStripButton_WriteAll,
            this.toolStripButton_ReadAll,
            this.toolStripSeparator5,
            this.toolStripButton_scope,
            this.toolStripButton_CellTrack,
            this.toolStripButton_SynIview,
            this.toolStripSeparator7,
            this.toolStripButton_smarttuning,
            this.toolStripButton_HideGraph,
            this.TSButton_Save,
            this.toolStripSeparator2,
            this.toolStripButton_ShowAFR,
            this.toolStripButton_IviewSbyS,
            this.toolStripButton_Screenshot});
            this.TS_D23tabfun.Name = "TS_D23tabfun";
            this.D2TSLab_Adj.Name = "D2TSLab_Adj";
            this.TStextBox_adj.Name = "TStextBox_adj";
            this.TStextBox_adj.TextChanged += new System.EventHandler(this.TStextBox_adj_TextChanged);
            this.TSButton_Plus.Name = "TSButton_Plus";
            this.TSButton_minus.Name = "TSButton_minus";
            this.TSButton_X.Name = "TSButton_X";
            this.TSButton_divide.Name = "TSButton_divide";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.TSButton_Smooth.Name = "TSButton_Smooth";
            this.TSButton_Slope.Name = "TSButton_Slope";
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripButton_WriteAll.Name = "toolStripButton_WriteAll";
            this.toolStripButton_ReadAll.Name = "toolStripButton_ReadAll";
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripButton_scope.Name = "toolStripButton_scope";
            this.toolStripButton_CellTrack.Name = "toolStripButton_CellTrack";
            this.toolStripButton_CellTrack.Text = "Cell Track";
            this.toolStripButton_CellTrack.CheckOnClick = true;
            this.toolStripButton_CellTrack.Click += new System.EventHandler(this.toolStripButton_CellTrack_Click);
            this.toolStripButton_SynIview.Name = "toolStripButton_SynIview";
            this.toolStripButton_SynIview.Text = "iView";
            this.toolStripButton_SynIview.CheckOnClick = true;
            this.toolStripButton_SynIview.Click += new System.EventHandler(this.toolStripButton_SynIview_Click);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripButton_smarttuning.Name = "toolStripButton_smarttuning";
            this.toolStripButton_HideGraph.Name = "toolStripButton_HideGraph";
            this.TSButton_Save.Name = "TSButton_Save";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripButton_ShowAFR.Name = "toolStripButton_ShowAFR";
            this.toolStripButton_IviewSbyS.Name = "toolStripButton_IviewSbyS";
            this.toolStripButton_IviewSbyS.Text = "Side by Side";
            this.toolStripButton_IviewSbyS.Click += new System.EventHandler(this.toolStripButton_IviewSbyS_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.vLabel_ScaleY);
            this.panel1.Controls.Add(this.label_ScaleX);
            this.panel1.Controls.Add(this.label_TableName);
            this.panel1.Controls.Add(this.textBox_D1_VSS);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.textBox_D1_VVA);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox_D1_Fan);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox_D1_RPMLimit);
            this.panel1.Controls.Add(this.label_RPMLimit);
            this.panel1.Controls.Add(this.LED_Index);
            this.panel1.Controls.Add(this.label_tpsZero);
            this.panel1.Controls.Add(this.button_TPSZero);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.button_resetISC);
            this.panel1.Controls.Add(this.comboBox_SAE_MotorType);
            this.panel1.Controls.Add(this.comboBox_MultiParabase);
            this.panel1.Controls.Add(this.button_DifCal);
            this.panel1.Controls.Add(this.label36_DifCal);
            this.panel1.Controls.Add(this.progressBar_runtiming);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Width = 240;
            this.panel1.Name = "panel1";
            this.vLabel_ScaleY.Name = "vLabel_ScaleY";
            this.vLabel_ScaleY.Location = new System.Drawing.Point(6, 332);
            this.label_ScaleX.Name = "label_ScaleX";
            this.label_ScaleX.Location = new System.Drawing.Point(120, 6);
            this.label_TableName.Name = "label_TableName";
            this.label_TableName.Location = new System.Drawing.Point(6, 6);
            this.comboBox_SAE_MotorType.Location = new System.Drawing.Point(6, 32);
            this.comboBox_SAE_MotorType.Items.AddRange(CoFile.MotorTypes);
            this.label3.Location = new System.Drawing.Point(6, 62);
            this.label3.Text = "VSS";
            this.textBox_D1_VSS.Location = new System.Drawing.Point(110, 60);
            this.textBox_D1_VSS.Visible = false;
            this.label2.Location = new System.Drawing.Point(6, 88);
            this.label2.Text = "VVA";
            this.textBox_D1_VVA.Location = new System.Drawing.Point(110, 86);
            this.textBox_D1_VVA.Visible = false;
            this.label1.Location = new System.Drawing.Point(6, 114);
            this.label1.Text = "Fan";
            this.textBox_D1_Fan.Location = new System.Drawing.Point(110, 112);
            this.textBox_D1_Fan.Visible = false;
            this.label_RPMLimit.Location = new System.Drawing.Point(6, 140);
            this.label_RPMLimit.Text = "RPM Limit";
            this.textBox_D1_RPMLimit.Location = new System.Drawing.Point(110, 138);
            this.LED_Index.Location = new System.Drawing.Point(6, 166);
            this.LED_Index.Size = new System.Drawing.Size(200, 16);
            this.label_tpsZero.Location = new System.Drawing.Point(6, 190);
            this.label_tpsZero.Text = "TPS Zero";
            this.comboBox_MultiParabase.Location = new System.Drawing.Point(6, 214);
            this.comboBox_MultiParabase.Items.AddRange(MultiParas);
            this.comboBox_MultiParabase.SelectedIndex = 0;
            this.button_TPSZero.Location = new System.Drawing.Point(130, 212);
            this.button_TPSZero.Text = TuneConst.LearnText;
            this.label4.Location = new System.Drawing.Point(6, 248);
            this.label4.Text = "ISC";
            this.button_resetISC.Location = new System.Drawing.Point(110, 244);
            this.button_resetISC.Text = "Reset ISC";
            this.button_DifCal.Location = new System.Drawing.Point(6, 276);
            this.label36_DifCal.Location = new System.Drawing.Point(110, 280);
            this.progressBar_runtiming.Location = new System.Drawing.Point(6, 306);
            this.dataTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTable.Columns.Add("Table", "Table");
            this.dataTable.Columns.Add("Value", "Value");
            this.dataTable.Columns[0].ReadOnly = true;
            this.Scope3D.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Scope3D.Height = 100;
            this.Tps_LearningTimer.Interval = 1000;
            this.Tps_LearningTimer.Tick += new System.EventHandler(this.TpsLearnTimer_Tick);
            this.textBox_D1_VSS.Name = "textBox_D1_VSS";
            this.textBox_D1_VSS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_D1_N_KeyPress);
            this.textBox_D1_VSS.LostFocus += new System.EventHandler(this.textBox_D1_N_LostFocus);
            this.label3.Name = "label3";
            this.textBox_D1_VVA.Name = "textBox_D1_VVA";
            this.textBox_D1_VVA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_D1_N_KeyPress);
            this.textBox_D1_VVA.LostFocus += new System.EventHandler(this.textBox_D1_N_LostFocus);
            this.label2.Name = "label2";
            this.textBox_D1_Fan.Name = "textBox_D1_Fan";
            this.textBox_D1_Fan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_D1_N_KeyPress);
            this.textBox_D1_Fan.LostFocus += new System.EventHandler(this.textBox_D1_N_LostFocus);
            this.label1.Name = "label1";
            this.textBox_D1_RPMLimit.Name = "textBox_D1_RPMLimit";
            this.textBox_D1_RPMLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_D1_N_KeyPress);
            this.textBox_D1_RPMLimit.LostFocus += new System.EventHandler(this.textBox_D1_N_LostFocus);
            this.label_RPMLimit.Name = "label_RPMLimit";
            this.LED_Index.Name = "LED_Index";
            this.label_tpsZero.Name = "label_tpsZero";
            this.button_TPSZero.Name = "button_TPSZero";
            this.button_TPSZero.Click += new System.EventHandler(this.button_TPSZero_Click);
            this.label4.Name = "label4";
            this.button_resetISC.Name = "button_resetISC";
            this.button_resetISC.Click += new System.EventHandler(this.button_resetISC_Click);
            // 
            // D2TableconMenuStrip
            // 
            this.D2TableconMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyCtrlCToolStripMenuItem,
            this.pasteCtrlVToolStripMenuItem});
            this.D2TableconMenuStrip.Name = "D2TableconMenuStrip";
            this.copyCtrlCToolStripMenuItem.Name = "copyCtrlCToolStripMenuItem";
            this.pasteCtrlVToolStripMenuItem.Name = "pasteCtrlVToolStripMenuItem";
            // 
            // DSet_TableForm
            // 
            this.Controls.Add(this.dataTable);
            this.Controls.Add(this.Scope3D);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TS_D23tabfun);
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Name = "DSet_TableForm";
            this.Activated += new System.EventHandler(this.D23_TableForm_Activated);
            this.Deactivate += new System.EventHandler(this.D23_TableForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.D23_TableForm_FormClosing);
            this.Load += new System.EventHandler(this.D23_TableForm_Load);
            this.TS_D23tabfun.ResumeLayout(false);
            this.TS_D23tabfun.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.D2TableconMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
