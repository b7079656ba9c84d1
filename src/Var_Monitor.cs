/*
 * Shows ECU variables in a grid; each row carries an ID, byte size, gain, offset and type.
 * Received_FormECU decodes the main form's receive buffer into each row's Value cell on the UI
 * thread. Pressing Enter in a Value cell converts the typed engineering value back to raw bytes
 * and sends it through the main form. CommDataV is scratch state shared by those paths: the
 * current row's gain and offset must be loaded into it before any CellValueToInternal call.
 * Closing or disposing the form clears the main form's Form_VarEN flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.Threading;

namespace talteTro {
    public partial class Var_DebugForm : Form {
        Main MForm;
        /// <summary>
        /// Holds only the gain and offset of the row being converted; each caller reloads them
        /// before use.
        /// </summary>
        CommonDataV CommDataV = new CommonDataV();
        public Var_DebugForm(Form mF) {
            InitializeComponent();
            MForm = (Main)mF;
            Initial_TableForm();
        }
        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);
        }
        /// <summary>
        /// Enter in an editing cell would otherwise be consumed by the grid; this commits the edit,
        /// replays it as a '\r' KeyPress so the write path runs, and returns true so the grid does
        /// not move to the next row.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if ((keyData == Keys.Enter) && dgv_Var.ContainsFocus && dgv_Var.EndEdit()) {
                dgv_Var_KeyPress(dgv_Var, new KeyPressEventArgs('\r'));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region DGV Edit
        private void dgv_Var_KeyPress(object sender, KeyPressEventArgs e) {
            // Header rows, row headers and an empty selection carry no writable value, so they are
            // ignored.
            if (dgv_Var.CurrentCell == null || dgv_Var.CurrentCell.RowIndex == -1) return;
            else if (dgv_Var.CurrentCell.ColumnIndex == -1) return;

            string cellname = dgv_Var.Columns[dgv_Var.CurrentCell.ColumnIndex].HeaderText;
            if (cellname == "Value") {
                // Enum rows cannot be written from here; a localized message is shown instead.
                if (dgv_Var.CurrentRow.Cells["VarType"].Value.ToString() == "Enum") {
                    MessageBox.Show(MForm.ShareSet.LanMsg(22), MForm.ShareSet.LanMsg(39));
                } else if ((e.KeyChar == 13) && (MForm.ecu_D.SysMonTimer.Enabled == false)) {
                    int start_Tick = System.Environment.TickCount;
                    bool sndpass = false;
                    if (dgv_Var.CurrentRow.Cells["VarType"].Value.ToString() == "ASCII_1") {
                        // For ASCII_1 rows the typed '\r' is appended to the cell text before
                        // conversion to ASCII codes.
                        string cellvalue_2 = dgv_Var.CurrentRow.Cells["Value"].Value.ToString() + e.KeyChar;
                        sndpass = MForm.CmdFormWR_UpdateVariale(0x0100, MForm.ShareSet.StringConvertToASCII(cellvalue_2), MForm.ShareSet.Form_DebugEN);
                    }
                    else {
                        CommDataV.Gain = Convert.ToSingle(dgv_Var.CurrentRow.Cells["VGain"].Value);
                        CommDataV.Offset = Convert.ToSingle(dgv_Var.CurrentRow.Cells["VOffset"].Value);
                        float cellvalue;
                        // Unparsable input shows localized message 20 and sends nothing.
                        if (!float.TryParse(Convert.ToString(dgv_Var.CurrentCell.Value), out cellvalue)) {
                            this.textBox_Status.Text = MForm.ShareSet.LanMsg(20);
                            return;
                        }
                        int[] convertvalue2 = CellValueToInternal2Byte(cellvalue);
                        sndpass = MForm.CmdFormWR_UpdateVariale(0x0100, convertvalue2, MForm.ShareSet.Form_DebugEN);
                    }
                    if (sndpass == true) {
                        string msgbuf = " ,RpT:";
                        string msgbuf2 = "";
                        // Refreshes the status text until SysMonTimer is re-enabled elsewhere; in
                        // debug mode the text carries the milliseconds elapsed since start_Tick.
                        while ((MForm.ecu_D.SysMonTimer.Enabled == false) &&
                                    (msgbuf2.Contains("Write OK") == false)) {
                            if (MForm.ShareSet.IsDebug)
                                msgbuf2 = msgbuf + (System.Environment.TickCount - start_Tick).ToString();
                            this.textBox_Status.Text = MForm.ShareSet.LanMsg(58) + msgbuf2;
                        }
                        this.textBox_Status.Text = MForm.ShareSet.LanMsg(58) + msgbuf2;
                    }
                    else this.textBox_Status.Text = MForm.ShareSet.LanMsg(20);
                }
            }
        }
        #endregion

        /// <summary>
        /// Inverse of the display scaling, truncated toward zero: with offset 0 and gain 0.1, a
        /// cell value of 300.5 becomes 3005.
        /// </summary>
        public int CellValueToInternal(float cellvalue) {
            int convertvalue = (int)((cellvalue - CommDataV.Offset) / CommDataV.Gain);
            return convertvalue;
        }
        /// <summary>
        /// Splits the raw value into low and high parts: 3005 gives [189, 11], since 3005 &gt;&gt;
        /// 8 is 11 and 3005 - 11*256 is 189. Because the shift is arithmetic, -1 gives [255, -1],
        /// so the low part stays in 0..255.
        /// </summary>
        public int[] CellValueToInternal2Byte(float cellvalue) {
            int[] bytebuf = new int[2];
            int convertvalue = (int)((cellvalue - CommDataV.Offset) / CommDataV.Gain);
            bytebuf[1] = convertvalue >> 8;
            bytebuf[0] = convertvalue - (bytebuf[1] << 8);
            return bytebuf;
        }
        /// <summary>
        /// Little-endian split, with every element masked to 0..255: raw 0x12345678 gives [0x78,
        /// 0x56, 0x34, 0x12].
        /// </summary>
        public int[] CellValueToInternal4Byte(long cellvalue) {
            Int32 v32 = (Int32)((cellvalue - CommDataV.Offset) / CommDataV.Gain);
            int[] bytebuf = new int[4];
            bytebuf[0] = v32 & 0xFF;
            v32 >>= 8;
            bytebuf[1] = v32 & 0xFF;
            v32 >>= 8;
            bytebuf[2] = v32 & 0xFF;
            v32 >>= 8;
            bytebuf[3] = v32 & 0xFF;
            return bytebuf;
        }
        #region TextBoxEdit
        /// <summary>
        /// 感応串列搜尋
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_search_KeyDown(object sender, KeyEventArgs e) {
            // Jumps to a grid cell only when the search box reports a selected suggestion, that
            // is, when its SelectedIndex is not -1.
            if (!textBox_search.SelectedIndex.Equals(-1))
                MyCurrentCellSelected(textBox_search.Text);
        }
        private void Var_DebugForm_Disposed(object sender, EventArgs e) {
            MForm.ShareSet.Form_VarEN = false;
        }
        private void Var_DebugForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Cleared both here and on Disposed, so the main form sees the window as closed
            // whichever way it goes away.
            MForm.ShareSet.Form_VarEN = false;
        }
        /// <summary>
        /// 聯想功能,設定聯想字. 
        /// </summary>
        /// <param name="list"></param>
        public void Set_SearchEditText(string[] list) {
            AutoCompleteStringCollection System_Name_List = new AutoCompleteStringCollection();
            this.textBox_search.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBox_search.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBox_search.AutoCompleteCustomSource = System_Name_List;
            this.textBox_search.Values = list;
            for (int i = 0; i < list.Length; i++)
                System_Name_List.Add(list[i]);
        }
        #endregion
        /// <summary>
        /// 刷新數據
        /// </summary>
        /// <param name="ReceivedData">byte[]</param>
        public void Received_FormECU(byte[] ReceivedData) {
            // BeginInvoke returns at once; the grid is updated later on the UI thread from
            // MForm.ecu_D.SysReadBuf as it is at that moment.
            this.BeginInvoke(new MethodInvoker(delegate {
                int start = MForm.ecu_D.mOBD.datastartidx;
                UInt16 RcvVarID;
                int myRowIndex;
                float cellvalue;
                string cellstring;
                int tbcount = dgv_Var.RowCount;
                for (int i = 0; i < tbcount; i++) {
                    RcvVarID = (UInt16)MForm.ShareSet.HexStringToInt(dgv_Var.Rows[i].Cells["ID"].Value.ToString());
                    // VSize and ID are hex strings; bytelen is the size minus one and serves as
                    // the offset of the byte that must repeat the ID byte.
                    int bytelen = (Int16)MForm.ShareSet.HexStringToInt(dgv_Var.Rows[i].Cells["VSize"].Value.ToString()) - 1;
                    for (int wi = 0; wi < MForm.ecu_D.DGV_row; wi++) {
                        // A match needs the byte at the scan position to equal the row ID and the
                        // byte bytelen further on to equal that same byte; the value bytes start 2
                        // past the match.
                        if (RcvVarID == MForm.ecu_D.SysReadBuf[wi + start] &&
                            MForm.ecu_D.SysReadBuf[(wi + bytelen) + start] == MForm.ecu_D.SysReadBuf[wi + start]) {
                            myRowIndex = dgv_Var.Rows[i].Index;
                            if (dgv_Var.Rows[myRowIndex].Cells["VarType"].Value.ToString() == "ASCII_1") {
                                cellstring = MForm.ShareSet.ASCIIConvertToString(MForm.ecu_D.SysReadBuf[wi + start + 2]);
                                // Carriage return is shown as the two visible characters \r rather
                                // than an invisible character.
                                if (MForm.ecu_D.SysReadBuf[wi + start + 2] == 0x0D) cellstring = "\\r";
                                dgv_Var.Rows[myRowIndex].Cells["Value"].Value = cellstring;
                            } else {
                                CommDataV.Gain = Convert.ToSingle(dgv_Var.Rows[myRowIndex].Cells["VGain"].Value);
                                CommDataV.Offset = Convert.ToSingle(dgv_Var.Rows[myRowIndex].Cells["VOffset"].Value);
                                int value = Get_VarValue(wi + start + 2, bytelen);
                                // Display scaling: raw 3005 with gain 0.1 and offset -40 shows as
                                // 260.5.
                                cellvalue = value * CommDataV.Gain + CommDataV.Offset;
                                cellstring = cellvalue.ToString();
                                dgv_Var.Rows[myRowIndex].Cells["Value"].Value = cellstring;
                            }
                            // Only the first matching position in the buffer is used for each row.
                            break;
                        }
                    }
                }
            }));
        }
        private void button_Ulock_Click(object sender, EventArgs e) {
            // Monitoring is stopped first so the unlock command is not interleaved with periodic
            // reads.
            if (MForm.ecu_D.SysMonTimer.Enabled == true)
                MForm.ecu_D.SysMonTimer.Enabled = false;
            // Sends command 0xFFFF with the single value 16 and the argument 100, then rebuilds
            // the variable view from GNDataTable.
            MForm.CmdFormWR_UpdateECU( 0xFFFF, new int[]{16}, 100, MForm.ShareSet.Form_DebugEN);
            this.textBox_Status.Text = MForm.ShareSet.LanMsg(27);
            MForm.Variable_ViewME(ref MForm.ecu_D.GNDataTable);
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            GC.Collect();
            base.Dispose(disposing);
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.DataGridView dgv_Var;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox textBox_Status;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_Ulock;
        private System.Windows.Forms.DataGridViewTextBoxColumn VName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn VSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn VGain;
        private System.Windows.Forms.DataGridViewTextBoxColumn VOffset;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sign;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn VarType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bit_number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Var_Dec;
        private System.Windows.Forms.DataGridViewTextBoxColumn Min;
        private System.Windows.Forms.DataGridViewTextBoxColumn Max;
        private System.Windows.Forms.DataGridViewTextBoxColumn Group_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Na_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Na_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Na_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Na_4;
        private System.Windows.Forms.DataGridViewTextBoxColumn LV_18;
        private System.Windows.Forms.DataGridViewTextBoxColumn LV_19;
        private System.Windows.Forms.DataGridViewTextBoxColumn LV_20;
        private System.Windows.Forms.DataGridViewTextBoxColumn LV_21;
        private System.Windows.Forms.DataGridViewTextBoxColumn LV_22;
        private System.Windows.Forms.DataGridViewTextBoxColumn LV_23;
        private System.Windows.Forms.DataGridViewTextBoxColumn LV_24;
        private System.Windows.Forms.DataGridViewTextBoxColumn LV_25;
        private System.Windows.Forms.DataGridViewTextBoxColumn LV_26;
        private System.Windows.Forms.DataGridViewTextBoxColumn LV_27;
        private System.Windows.Forms.Button button_search;
        private AutoCompleteTextBox textBox_search;

        private void InitializeComponent() {
            this.dgv_Var = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Status = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_Ulock = new System.Windows.Forms.Button();
            this.button_search = new System.Windows.Forms.Button();
            this.textBox_search = new AutoCompleteTextBox();
            this.VName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VGain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VOffset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VarType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bit_number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Var_Dec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Group_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Na_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Na_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Na_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Na_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LV_18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LV_19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LV_20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LV_21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LV_22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LV_23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LV_24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LV_25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LV_26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LV_27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Var)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_Var
            // 
            this.dgv_Var.AllowUserToAddRows = false;
            this.dgv_Var.AllowUserToDeleteRows = false;
            this.dgv_Var.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Var.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.VName, this.Value, this.ID, this.VSize, this.VGain, this.VOffset, this.Sign,
                this.Unit, this.VarType, this.Bit_number, this.Var_Dec, this.Min, this.Max,
                this.Group_Type, this.Na_1, this.Na_2, this.Na_3, this.Na_4, this.LV_18,
                this.LV_19, this.LV_20, this.LV_21, this.LV_22, this.LV_23, this.LV_24,
                this.LV_25, this.LV_26, this.LV_27});
            this.dgv_Var.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Var.Location = new System.Drawing.Point(0, 60);
            this.dgv_Var.Name = "dgv_Var";
            this.dgv_Var.RowTemplate.Height = 23;
            this.dgv_Var.Size = new System.Drawing.Size(784, 502);
            this.dgv_Var.TabIndex = 0;
            this.dgv_Var.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgv_Var_KeyPress);
            // 
            // columns
            // 
            this.VName.HeaderText = "VName";
            this.VName.Name = "VName";
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.VSize.HeaderText = "VSize";
            this.VSize.Name = "VSize";
            this.VGain.HeaderText = "VGain";
            this.VGain.Name = "VGain";
            this.VOffset.HeaderText = "VOffset";
            this.VOffset.Name = "VOffset";
            this.Sign.HeaderText = "Sign";
            this.Sign.Name = "Sign";
            this.Unit.HeaderText = "Unit";
            this.Unit.Name = "Unit";
            this.VarType.HeaderText = "VarType";
            this.VarType.Name = "VarType";
            this.Bit_number.HeaderText = "Bit_number";
            this.Bit_number.Name = "Bit_number";
            this.Var_Dec.HeaderText = "Var_Dec";
            this.Var_Dec.Name = "Var_Dec";
            this.Min.HeaderText = "Min";
            this.Min.Name = "Min";
            this.Max.HeaderText = "Max";
            this.Max.Name = "Max";
            this.Group_Type.HeaderText = "Group_Type";
            this.Group_Type.Name = "Group_Type";
            this.Na_1.HeaderText = "Na_1";
            this.Na_1.Name = "Na_1";
            this.Na_2.HeaderText = "Na_2";
            this.Na_2.Name = "Na_2";
            this.Na_3.HeaderText = "Na_3";
            this.Na_3.Name = "Na_3";
            this.Na_4.HeaderText = "Na_4";
            this.Na_4.Name = "Na_4";
            this.LV_18.HeaderText = "LV_18";
            this.LV_18.Name = "LV_18";
            this.LV_19.HeaderText = "LV_19";
            this.LV_19.Name = "LV_19";
            this.LV_20.HeaderText = "LV_20";
            this.LV_20.Name = "LV_20";
            this.LV_21.HeaderText = "LV_21";
            this.LV_21.Name = "LV_21";
            this.LV_22.HeaderText = "LV_22";
            this.LV_22.Name = "LV_22";
            this.LV_23.HeaderText = "LV_23";
            this.LV_23.Name = "LV_23";
            this.LV_24.HeaderText = "LV_24";
            this.LV_24.Name = "LV_24";
            this.LV_25.HeaderText = "LV_25";
            this.LV_25.Name = "LV_25";
            this.LV_26.HeaderText = "LV_26";
            this.LV_26.Name = "LV_26";
            this.LV_27.HeaderText = "LV_27";
            this.LV_27.Name = "LV_27";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox_Status);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox_search);
            this.panel1.Controls.Add(this.button_search);
            this.panel1.Controls.Add(this.button_Ulock);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 60);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Status:";
            // 
            // textBox_Status
            // 
            this.textBox_Status.Location = new System.Drawing.Point(70, 6);
            this.textBox_Status.Name = "textBox_Status";
            this.textBox_Status.ReadOnly = true;
            this.textBox_Status.Size = new System.Drawing.Size(300, 22);
            this.textBox_Status.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(380, 9);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "Variable";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 36);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Search:";
            // 
            // textBox_search
            // 
            this.textBox_search.Location = new System.Drawing.Point(70, 33);
            this.textBox_search.Name = "textBox_search";
            this.textBox_search.Size = new System.Drawing.Size(220, 22);
            this.textBox_search.TabIndex = 4;
            this.textBox_search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_search_KeyDown);
            // 
            // button_search
            // 
            this.button_search.Location = new System.Drawing.Point(296, 32);
            this.button_search.Name = "button_search";
            this.button_search.Size = new System.Drawing.Size(75, 23);
            this.button_search.TabIndex = 5;
            this.button_search.Text = "Search";
            this.button_search.UseVisualStyleBackColor = true;
            // 
            // button_Ulock
            // 
            this.button_Ulock.Location = new System.Drawing.Point(690, 32);
            this.button_Ulock.Name = "button_Ulock";
            this.button_Ulock.Size = new System.Drawing.Size(85, 23);
            this.button_Ulock.TabIndex = 6;
            this.button_Ulock.Text = "Unlock";
            this.button_Ulock.UseVisualStyleBackColor = true;
            this.button_Ulock.Click += new System.EventHandler(this.button_Ulock_Click);
            // 
            // Var_DebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.dgv_Var);
            this.Controls.Add(this.panel1);
            this.Name = "Var_DebugForm";
            this.Text = "Variable Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Var_DebugForm_FormClosing);
            this.Disposed += new System.EventHandler(this.Var_DebugForm_Disposed);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Var)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
    #region Class
    /// <summary>
    /// Shared scratch for one row's conversion; within this form only Gain and Offset are read, and
    /// Gain must be nonzero for the inverse conversion.
    /// </summary>
    public class CommonDataV {
        public float Gain = 0;
        public float Offset = 0;
        public int CellByte = 0;
        public int VarID = 0;
        public int ChildID = 0;
        public string Ftype = "";
        public int UpdateCellRowidx = 0;
        public int UpdateCellColidx = 0;
    }
    #endregion
}
