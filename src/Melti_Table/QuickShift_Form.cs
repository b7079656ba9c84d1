/*
 * Lets the user edit eight tables, named in QS_Tables, each held as a Multi_Common.TableSet in
 * TableSet_Dict and shown through one grid, three edit boxes and a two-needle slider. Loading
 * builds the table sets first, fills the range text boxes from CardinalsTune.CellContent, styles
 * the grid, reloads every table and only then attaches the edit-box and grid handlers, so
 * load-time writes do not run those handlers. The toolbar buttons change the first value of every
 * table arithmetically or by a least-squares line, clamp it and write it back. Save and closing
 * compare each TimeStamp with inf.Modified to decide whether to ask, then set saveflag before
 * Send_SQLITE_UpdateCommand. Write-all and read-all run on new threads; they share
 * SendOut_ReTryCMD and SendOut_TS, which hold the last built command and its table so a later call
 * resends it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using NationalInstruments.UI.WindowsForms;
using System.Threading;
using talteTro;
using System.IO.Ports;
using System.Resources;
using NationalInstruments.UI;

namespace talteTro.Melti_Table
{
    public partial class QuickShift_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the type's name, "QuickShift_Form"; Received_FormECU uses it as a key into
        /// TableSet_Dict.
        /// </summary>
        public static string TAG =typeof(QuickShift_Form).Name;

        /// <summary>
        /// Filled by TableSet_Initial with one entry per name in QS_Tables. Every method that
        /// indexes it needs QuickShift_Form_Load to have run TableSet_Initial first.
        /// </summary>
        Dictionary<string, Multi_Common.TableSet> TableSet_Dict; // << for swifter cmd Table Access

        /// <summary>
        /// Order matters: the four QSS names come first and the four K names last, because
        /// Update_KCell_Value picks K names by counting back four from the end.
        /// </summary>
        string[] QS_Tables = new string[] { "QSS1", "QSS2", "QSS3", "QSS4", "K64", "K65", "K66", "K67" };
        

        /// <summary>
        /// The same eight option labels, rebuilt by Set_Option_TAG and Update_QS_Option_Value.
        /// </summary>
        ALabel[] OptionGroup;
        /// <summary>
        /// The three edit boxes that Update_KCell_Value fills from one table's EditDataArray.
        /// </summary>
        TextBox[] KGroup;

        /// <summary>
        /// Supplies the VerticalColor palette that Dgv_Cell_Color_Renew indexes.
        /// </summary>
        private Color_Cal ColorFilling = new Color_Cal();

        Main MForm;
        ResourceManager _LocRM;

        bool Table_Modified = false;

        bool ByPassAutoSendOneTimes;
        bool NBO2_Updating;
        /// <summary>
        /// Milliseconds that AutoOut_wait_ThreadPool waits before it builds the next write command.
        /// A value of 0 means no wait.
        /// </summary>
        int ASO_DelayTime;
        bool In_AutoSend_Processing;
        /// <summary>
        /// Last command built for the device. While it is non-null, getNextWriteCMDData and
        /// getNextReadCMDData resend it instead of choosing a new table. The write-all and read-all
        /// buttons set it back to null first.
        /// </summary>
        byte[] SendOut_ReTryCMD;
        /// <summary>
        /// Table that SendOut_ReTryCMD was built for. create_WriteRowCMD and create_ReadRowCMD set
        /// both fields together, and the report text reads SendOut_TS.inf.Tag.
        /// </summary>
        Multi_Common.TableSet SendOut_TS;


        /// <summary>
        /// Write-only. It stores the status label that callers supply.
        /// </summary>
        public ToolStripStatusLabel TSStatusLab
        {
            set
            {
                _StatusLab = value;
            }
        }
        ToolStripStatusLabel _StatusLab;


        /// <summary>
        /// mF must be a Main, or the cast throws InvalidCastException. The references are stored
        /// before InitializeComponent runs. LRM is only copied into _LocRM.
        /// </summary>
        public QuickShift_Form(Form mF, ref ResourceManager LRM)
        {

            this.MForm = (Main)mF;
            _LocRM = LRM;

            InitializeComponent();
        }

        public void SaveTabletoDebugForm()
        {
        }

        #region Indicator Needle滑桿事件
        /// <summary>
        /// These start at 6000 and 0 until load and needle changes read textBox_M_AD and
        /// textBox_M_NDO. SlopeCal spreads its x positions across this range.
        /// </summary>
        float Y_RPM_max = 6000;
        float Y_RPM_min = 0;

        /// <summary>
        /// Range that both slider bars share. MaxMin_Info_ShowSetting and Sync_SliderBar set it
        /// from textBox_Ten_AD and textBox_Base_AD.
        /// </summary>
        float X_Knock_max ;
        float X_Knock_min;

        /// <summary>
        /// Parsed from text boxes in MaxMin_Info_ShowSetting.
        /// </summary>
        float CutFuel_Comp_Max, CutFuel_Comp_Min;
        float Comp_Decay_Max, Comp_Decay_Min;

        /// <summary>
        /// Clears DataSynchronized on all eight tables. getNextWriteCMDData and getNextReadCMDData
        /// then find no pending table until something sets the flag again. Grid focus loss and
        /// AdjCal both call it.
        /// </summary>
        private void Erase_AutoRW_Flag()
        {
            //這是因為如果反向滑動滑桿需要將自動讀寫值歸零，以免在最後轉回來時不會觸發自動讀寫
            TableSet_Dict["QSS1"].DataSynchronized = false;
            TableSet_Dict["QSS2"].DataSynchronized = false;
            TableSet_Dict["QSS3"].DataSynchronized = false;
            TableSet_Dict["QSS4"].DataSynchronized = false;
            TableSet_Dict["K64"].DataSynchronized = false;
            TableSet_Dict["K65"].DataSynchronized = false;
            TableSet_Dict["K66"].DataSynchronized = false;
            TableSet_Dict["K67"].DataSynchronized = false;
        }

        private void dgv_QS_LostFocus(object sender, EventArgs e)
        {
            Erase_AutoRW_Flag();
        }

        private void SliderBar_QS_AdjNeedle_Changed(float Adj_L , float Adj_R)
        {
            //線性轉換 slideBalus.value vs  Y_RPM_max
            //因為相對偏移值的關係，這兩個數字必須保持固定 
            Y_RPM_max = (float)Convert.ToDouble(textBox_M_AD.Text);
            Y_RPM_min = (float)Convert.ToDouble(textBox_M_NDO.Text);

            //連帶的browBalus.value vs  Y_Knock_max是一比一的
            X_Knock_max = (float)Math.Round((SliderBar_QS.BAR_R.BarMax - SliderBar_QS.BAR_R.BarMin) * Adj_R) + SliderBar_QS.BAR_R.BarMin;
            X_Knock_min = (float)Math.Round((SliderBar_QS.BAR_L.BarMax - SliderBar_QS.BAR_L.BarMin) * Adj_L) + SliderBar_QS.BAR_L.BarMin;

            //前面為transfer背後為Ascii
            textBox_Y_RPM_MAX.Text = string.Format("{0}({1})", Y_RPM_max, (Y_RPM_max / NBO2_ADx_CC._ADvalueScale));
            textBox_Y_RPM_MIN.Text = string.Format("{0}({1})", Y_RPM_min, (Y_RPM_min / NBO2_ADx_CC._ADvalueScale));

            textBox_Ten_max.Text = (X_Knock_max).ToString("0.000");
            textBox_Ten_min.Text = (X_Knock_min).ToString("0.000");

            // Only the four QSS tables are marked here. The K tables are left alone.
            TableSet_Dict["QSS1"].Touched_Synchronize();
            TableSet_Dict["QSS2"].Touched_Synchronize();
            TableSet_Dict["QSS3"].Touched_Synchronize();
            TableSet_Dict["QSS4"].Touched_Synchronize();

            // Each option value is the cell at offset 3 of the table's row in CellContent, at
            // index QSS_IDs[name] × AxisMax + 3. For example, id 2 with AxisMax 10 reads index 23.
            // The int cast truncates the float.
            setOption_status(aLabel_QSS1, (int)CardinalsTune.CellContent[QSS_IDs["QSS1"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_QSS2, (int)CardinalsTune.CellContent[QSS_IDs["QSS2"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_QSS3, (int)CardinalsTune.CellContent[QSS_IDs["QSS3"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_QSS4, (int)CardinalsTune.CellContent[QSS_IDs["QSS4"] * CardinalsTune.AxisMax + 3], false);

            setOption_status(aLabel_Comp_Threshold, (int)CardinalsTune.CellContent[QSS_IDs["K64"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_Tension_Threshold, (int)CardinalsTune.CellContent[QSS_IDs["K65"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_FC_BPWMult, (int)CardinalsTune.CellContent[QSS_IDs["K66"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_FC_Comp, (int)CardinalsTune.CellContent[QSS_IDs["K67"] * CardinalsTune.AxisMax + 3], false);
        }


        #endregion
        #region Table 載入事件  
        /// <summary>
        /// The load order matters. TableSet_Dict must exist before anything indexes it, and the
        /// range text boxes must be filled before they are parsed.
        /// </summary>
        private void QuickShift_Form_Load(object sender, EventArgs e)
        {
            TableSet_Initial();
            // Fills the range text boxes and the slider ranges that the lines below read back.
            MaxMin_Info_ShowSetting();
            Description_Event_Setting();

            Load_All_TableValue();

            // Reads back the scaled QSS1 bounds that MaxMin_Info_ShowSetting just wrote into
            // textBox_M_AD and textBox_M_NDO.
            Y_RPM_max = (float)Convert.ToDouble(textBox_M_AD.Text);
            Y_RPM_min = (float)Convert.ToDouble(textBox_M_NDO.Text);

            // Sets the bounds back to the full slider range given by textBox_Ten_AD and
            // textBox_Base_AD.
            X_Knock_max = SliderBar_QS.BAR_R.BarMax;
            X_Knock_min = SliderBar_QS.BAR_L.BarMin;

            //讀取值域資訊
            GetValueLimitInfo();

            // Reloads all eight tables from outside, then refreshes the grid, the edit boxes and
            // the slider.
            Sync_TableValue_FromSingleTable();
            // Attached after the reload, so the text written by Update_KCell_Value during load
            // does not run the TextChanged and LostFocus handlers.
            Set_KCell_Event();
            // Attached last. The cell writes made during load therefore do not pass through
            // dgv_QS_CellValueChanged via this subscription.
            Set_Dgv_Event(true);
        }

        private void NDO2AD_Update_ThreadPool()
        {
        }

        /// <summary>
        /// Always removes both handlers before adding them. Repeated calls never stack duplicate
        /// subscriptions, and false leaves the grid with neither handler.
        /// </summary>
        private void Set_Dgv_Event(bool set)
        {
            dgv_QS.CellValueChanged -= dgv_QS_CellValueChanged;
            dgv_QS.LostFocus -= dgv_QS_LostFocus;

            if (set)
            {
                dgv_QS.CellValueChanged += dgv_QS_CellValueChanged;
                dgv_QS.LostFocus += dgv_QS_LostFocus;
            }
        }


        /// <summary>
        /// Reads each table's bounds from fixed offsets (4, 5, 7, 8) of its CellContent row. Only
        /// the QSS1 values are multiplied by _ADvalueScale before display.
        /// </summary>
        private void MaxMin_Info_ShowSetting()
        {
            //字串=「(實際數值=ascii數值)」的結果。
            textBox_M_AD.Text = string.Format("{0}", CardinalsTune.CellContent[QSS_IDs["QSS1"] * CardinalsTune.AxisMax + 7] * NBO2_ADx_CC._ADvalueScale);
            textBox_M_NDO.Text = string.Format("{0}", CardinalsTune.CellContent[QSS_IDs["QSS1"] * CardinalsTune.AxisMax + 8] * NBO2_ADx_CC._ADvalueScale);
            textBox_Ten_AD.Text = string.Format("{0}", CardinalsTune.CellContent[QSS_IDs["K65"] * CardinalsTune.AxisMax + 5]);
            textBox_Ten_NDO.Text = string.Format("{0}", CardinalsTune.CellContent[QSS_IDs["K65"] * CardinalsTune.AxisMax + 4]);
            textBox_Base_AD.Text = string.Format("{0}", CardinalsTune.CellContent[QSS_IDs["K67"] * CardinalsTune.AxisMax + 7]);
            textBox_Base_NDO.Text = string.Format("{0}", CardinalsTune.CellContent[QSS_IDs["K67"] * CardinalsTune.AxisMax + 8]);
            textBox_Com_NDO.Text = string.Format("{0}", CardinalsTune.CellContent[QSS_IDs["K64"] * CardinalsTune.AxisMax + 5]);
            textBox_Com_AD.Text = string.Format("{0}", CardinalsTune.CellContent[QSS_IDs["K64"] * CardinalsTune.AxisMax + 4]);
            textBox_Mult_AD.Text = string.Format("{0}", CardinalsTune.CellContent[QSS_IDs["K66"] * CardinalsTune.AxisMax + 7]);
            textBox_Mult_NDO.Text = string.Format("{0}", CardinalsTune.CellContent[QSS_IDs["K66"] * CardinalsTune.AxisMax + 8]);

            //設定範圍調整滑桿的最大最小值(訂定最大最小值同時預設最大與最小值)
            //QS-QSS2需要提供Knock最大與最小值的資料
            X_Knock_max = (float)Convert.ToDouble(textBox_Ten_AD.Text);
            X_Knock_min = (float)Convert.ToDouble(textBox_Base_AD.Text);
            //QS-K64評估最大值與最小值
            CutFuel_Comp_Max = (float)Convert.ToDouble(textBox_Comp_AD.Text);
            CutFuel_Comp_Min = (float)Convert.ToDouble(textBox_Comp_NDO.Text);

            //QS-K66評估最大值與最小值
            Comp_Decay_Max = (float)Convert.ToDouble(textBox_Mult_AD.Text);
            Comp_Decay_Min = (float)Convert.ToDouble(textBox_Mult_NDO.Text);

            // Both bars get the same range, so either needle can cover the whole span.
            SliderBar_QS.BAR_L.BarMax = X_Knock_max;
            SliderBar_QS.BAR_L.BarMin = X_Knock_min;
            SliderBar_QS.BAR_R.BarMax = X_Knock_max;
            SliderBar_QS.BAR_R.BarMin = X_Knock_min;

            //設定調整容許值
            trackBar_COM_Val.Minimum = -256;
            trackBar_COM_Val.Maximum = 256;

            trackBar_Decay_Val.Minimum = -512;
            trackBar_Decay_Val.Maximum = 512;
        }
        /// <summary>
        /// Hides the five description labels and shows each one only while the mouse is over its
        /// control. The lambdas are added on every call, so this must run once.
        /// </summary>
        private void Description_Event_Setting()
        {
            label_info_Shift_BPWMult.Visible = false;
            label_info_Threshold_Tension.Visible = false;
            label_info_FuelCut_Comp.Visible = false;
            label_info_Comp_Decay.Visible = false;
            label_info_Threshold_Comp.Visible = false;

            QS_Cut_Fuel.MouseHover += (l, z) => { label_info_Shift_BPWMult.Visible = true; };
            QS_Cut_Fuel.MouseLeave += (l, z) => { label_info_Shift_BPWMult.Visible = false; };

            QS_Shift_Ten.MouseHover += (l, z) => { label_info_Threshold_Tension.Visible = true; };
            QS_Shift_Ten.MouseLeave += (l, z) => { label_info_Threshold_Tension.Visible = false; };

            aLabel_FC_BPWMult.MouseHover += (l, z) => { label_info_FuelCut_Comp.Visible = true; };
            aLabel_FC_BPWMult.MouseLeave += (l, z) => { label_info_FuelCut_Comp.Visible = false; };

            aLabel_FC_Comp.MouseHover += (l, z) => { label_info_Comp_Decay.Visible = true; };
            aLabel_FC_Comp.MouseLeave += (l, z) => { label_info_Comp_Decay.Visible = false; };


            QS_Shift_Com.MouseHover += (l, z) => { label_info_Threshold_Comp.Visible = true; };
            QS_Shift_Com.MouseLeave += (l, z) => { label_info_Threshold_Comp.Visible = false; };

            // Each description is the localized text followed by a table's offset-3 value in
            // parentheses. Some values use three decimals and others two.
            label_info_Comp_Decay.Text = _LocRM.GetString("label_info_Comp_Decay.Text") + "(" + (CardinalsTune.CellContent[QSS_IDs["K64"] * CardinalsTune.AxisMax + 3]).ToString("0.000") + ")";
            label_info_FuelCut_Comp.Text = _LocRM.GetString("label_info_FuelCut_Comp.Text") + "(" + (CardinalsTune.CellContent[QSS_IDs["K66"] * CardinalsTune.AxisMax + 3]).ToString("0.00") + ")";
            label_info_Shift_BPWMult.Text = _LocRM.GetString("label_info_Shift_BPWMult.Text") + "(" + (CardinalsTune.CellContent[QSS_IDs["K67"] * CardinalsTune.AxisMax + 3]).ToString("0.00") + ")";
            label_info_Threshold_Tension.Text = _LocRM.GetString("label_info_Threshold_Tension.Text") + "(" + (CardinalsTune.CellContent[QSS_IDs["K65"] * CardinalsTune.AxisMax + 3]).ToString("0.000") + ")";
            label_info_Threshold_Comp.Text = _LocRM.GetString("label_info_Threshold_Comp.Text") + "(" + (CardinalsTune.CellContent[QSS_IDs["QSS4"] * CardinalsTune.AxisMax + 3]).ToString("0.000") + ")";

        }


        #region Table 值域

        /// <summary>
        /// "QSS2" occurs once in QS_Tables, so the loop triggers exactly one reload.
        /// </summary>
        private void GetValueLimitInfo()
        {
            foreach (string s in QS_Tables)
            {
                if (s == "QSS2")
                {
                    Sync_TableValue_FromSingleTable();
                }
            }
        }

        #endregion

        #region Table Initial
        /// <summary>
        /// Recomputes Table_Modified from every table, asks once if any changed, and on Yes marks
        /// the changed tables for saving. Nothing sets e.Cancel, so the form closes whatever the
        /// answer.
        /// </summary>
        private void QuickShift_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            Table_Modified = false;
            foreach (Multi_Common.TableSet t in TableSet_Dict.Values)
            {
                // A plain string comparison. Any difference between the saved TimeStamp and
                // inf.Modified counts as a change.
                if (t.TimeStamp != t.inf.Modified)
                {
                    Table_Modified = true;
                }
            }

            if (Table_Modified)
            {
                string message = "是否儲存修改過之資料";
                string caption = "切換分頁還是關閉表格";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // user press Yes
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    //儲存
                    foreach (String s in QS_Tables)
                    {
                        // Copies inf.Modified into TimeStamp so the next comparison finds the
                        // table unchanged. saveflag tells Send_SQLITE_UpdateCommand which tables
                        // to store.
                        if (TableSet_Dict[s].Modified())
                        {
                            TableSet_Dict[s].TimeStamp = TableSet_Dict[s].inf.Modified;
                            TableSet_Dict[s].saveflag = true;
                        }
                    }

                    Send_SQLITE_UpdateCommand();
                }
            }

            // Detaches the grid handlers on every close, whether or not anything was saved.
            Set_Dgv_Event(false);

        }
        #endregion

        #region Table資料讀取
        /// <summary>
        /// Replaces a control's Tag string. bitnum comes from parsing that string, and the object
        /// then keeps the selection and recalculation flags.
        /// </summary>
        class OptionTAG
        {
            public int bitnum;
            public bool IsSelected;
            public bool CalFlag;     //當此值為True代表需要重計算checkbox應該在的數值

            /// <summary>
            /// IsSelected always starts false.
            /// </summary>
            public OptionTAG(int bitnum, bool cflag)
            {
                this.bitnum = bitnum;
                IsSelected = false;
                CalFlag = cflag;
            }
        }

        /// <summary>
        /// Header text takes the part in parentheses from the RPM text. For example, "6000(12)"
        /// gives "12)" from Split('(')[1], then "12" after TrimEnd. Text without '(' throws
        /// IndexOutOfRangeException.
        /// </summary>
        void QS_DataGridViewStyleSetting(DataGridView dgv)
        {
            // Removes the grid handler so the style changes below do not fire it. Set_Dgv_Event
            // attaches it again later in load.
            dgv.CellValueChanged -= dgv_QS_CellValueChanged;

            #region 設定資料表格的外型  顏色 少 2個0

            //更改標題文字
            dgv.Columns[1].HeaderText = this._LocRM.GetString("lab_MIN1.Text") + "(" + textBox_Y_RPM_MAX.Text.Split('(')[1].TrimEnd(')') + ")";
            dgv.Columns[2].HeaderText = this._LocRM.GetString("lab_MIN1.Text") + "(" + textBox_Y_RPM_MIN.Text.Split('(')[1].TrimEnd(')') + ")";
            //更改標題Tag
            dgv.Columns[1].Tag = Main.ValueOption.Df2560 + "," + LimitType.D2f16.ToString();
            dgv.Columns[2].Tag = Main.ValueOption.Df2560 + "," + LimitType.D2f16.ToString();
            //凍結一二欄
            dgv.Columns[0].Frozen = true;
            dgv.Columns[1].Frozen = true;

            foreach (DataGridViewColumn c in dgv.Columns)
                c.DefaultCellStyle.SelectionForeColor = Color.Blue;

            foreach (DataGridViewRow r in dgv.Rows)
                r.DefaultCellStyle.SelectionForeColor = Color.Blue;

            //avoid sort
            foreach (DataGridViewColumn r in dgv.Columns)
                r.SortMode = DataGridViewColumnSortMode.NotSortable;
            #endregion

        }

        /// <summary>
        /// Puts the knock-range text into row 0. It colours cells 0 to 2 from pixels (19,1), (1,1)
        /// and (6,1) of the Backcolor_output bitmap and sets their tooltip and tag strings.
        /// </summary>
        void QS_DataGridView_ScaleLoading(DataGridView dgv)
        {
            //Y軸設定
            dgv.Rows[0].Cells[0].Value = textBox_Ten_max.Text;
            dgv.Rows[0].Cells[1].Value = textBox_Ten_min.Text;

            #region F對應數值8個矩陣置入Ascii Code及設定底色 
            //依數值設定名字、顏色

            dgv.Rows[0].Cells[0].Style.BackColor = Color.FromArgb(CardinalsTune.Backcolor_output.GetPixel(19, 1).R, CardinalsTune.Backcolor_output.GetPixel(19, 1).G, CardinalsTune.Backcolor_output.GetPixel(19, 1).B);
            dgv.Rows[0].Cells[1].Style.BackColor = Color.FromArgb(CardinalsTune.Backcolor_output.GetPixel(1, 1).R, CardinalsTune.Backcolor_output.GetPixel(1, 1).G, CardinalsTune.Backcolor_output.GetPixel(1, 1).B);
            dgv.Rows[0].Cells[2].Style.BackColor = Color.FromArgb(CardinalsTune.Backcolor_output.GetPixel(6, 1).R, CardinalsTune.Backcolor_output.GetPixel(6, 1).G, CardinalsTune.Backcolor_output.GetPixel(6, 1).B);

            //給設定改值的對話視窗設定文字
            dgv.Rows[0].Cells[0].ToolTipText = this._LocRM.GetString("lab_KnockMaxR.Text");
            dgv.Rows[0].Cells[1].ToolTipText = this._LocRM.GetString("lab_KnockMinL.Text");
            dgv.Rows[0].Cells[2].ToolTipText = this._LocRM.GetString("lab_KnockMax.Text");

            dgv.Rows[0].Cells[0].Tag = Main.ValueOption.Df2560 + "," + LimitType.D2f8.ToString();
            dgv.Rows[0].Cells[1].Tag = Main.ValueOption.Df2560 + "," + LimitType.D2f8.ToString();
            dgv.Rows[0].Cells[2].Tag = Main.ValueOption.Df2560 + "," + LimitType.D2f8.ToString();

            // Dgv_Cell_Color_Renew changes colours only for tables named "NBO_AD_1" or "NBO_AD_2".
            Dgv_Cell_Color_Renew(dgv, TableSet_Dict["QSS1"].inf);
            Dgv_Cell_Color_Renew(dgv, TableSet_Dict["QSS2"].inf);
            Dgv_Cell_Color_Renew(dgv, TableSet_Dict["QSS3"].inf);
            Dgv_Cell_Color_Renew(dgv, TableSet_Dict["QSS4"].inf);

            #endregion
            #region Timing 設定顏色及滑動值

            // The check compares the exact runtime type. Derived column types such as
            // DataGridViewTextBoxColumn are skipped, and only plain DataGridViewColumn instances
            // are changed.
            foreach (var column in dgv.Columns)
            {
                if (column.GetType() != typeof(DataGridViewColumn))
                    continue;

                (column as DataGridViewColumn).SortMode = DataGridViewColumnSortMode.NotSortable;
                (column as DataGridViewColumn).Resizable = DataGridViewTriState.False;
            }

            #endregion

            #region QS顯示數值的選項
            // 用選項的方式來判斷那幾個Table已經被取用或是標記
            // 目前QSS1~QSS4需要判定是否使用
            // K64~K67需要判定是否使用
            //Bitwise option => false = 0 ,True=1
            //bit.2 需判斷此值是否已設定在檔案內(若有設定，畫面開啟就會判定)
            //bit.1  此bit表示數值計算判定開關
            //bit.0  表示數值可被計算
            setOption_status(aLabel_QSS1, (int)CardinalsTune.CellContent[QSS_IDs["QSS1"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_QSS2, (int)CardinalsTune.CellContent[QSS_IDs["QSS2"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_QSS3, (int)CardinalsTune.CellContent[QSS_IDs["QSS3"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_QSS4, (int)CardinalsTune.CellContent[QSS_IDs["QSS4"] * CardinalsTune.AxisMax + 3], false);

            setOption_status(aLabel_Comp_Threshold, (int)CardinalsTune.CellContent[QSS_IDs["K64"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_Tension_Threshold, (int)CardinalsTune.CellContent[QSS_IDs["K65"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_FC_BPWMult, (int)CardinalsTune.CellContent[QSS_IDs["K66"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_FC_Comp, (int)CardinalsTune.CellContent[QSS_IDs["K67"] * CardinalsTune.AxisMax + 3], false);
            #endregion
        }

        /// <summary>
        /// Ignores columns at or beyond MaxColumnIDForDgv and edits made while
        /// Synced_D123dgv_Are_Dirty is set. Otherwise it applies the table and passes cell 4 on.
        /// The (float) cast unboxes and throws InvalidCastException unless the cell holds a boxed
        /// float.
        /// </summary>
        private void dgv_QS_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= MaxColumnIDForDgv)
                return;

            if (Synced_D123dgv_Are_Dirty)
                return;

            Synchronization_ChildWindows(MainWindows.Apply_Table(QS_PackRefValue, false), (float)dgv_QS.Rows[0].Cells[4].Value);
        }

        private void Synchronization_D23_ChildWindows(Table_Information Tinf, DataGridViewCell ChangeCell)
        {
        }

        /// <summary>
        /// Acts only when QS_PackRefKey is in QS_FuelCapMisMatch_Tables. It reads option cell 30 of
        /// NBO_AD_1 and NBO_AD_2 from the main form, converts both with Organize_Capacity from
        /// Tinf.Scaling to "NBO_AD_1.Scale", and sends each result as a one-cell command.
        /// </summary>
        private void Synchronization_ChildWindows(Table_Information Tinf, float OptionValue)
        {
            if (QS_FuelCapMisMatch_Tables.Contains(QS_PackRefKey))
            {
                #region QS-QSS2 Tss => rpm  ， QSS.colume4 的 RPM cell 改變 傳給 NDO2 兩個Table 最後 = 傳回NBO AD
                float temp1 = MForm.Synchronization_Get_D1OPtion_Cell_FromOutSide("NBO_AD_1", 30);
                float temp2 = MForm.Synchronization_Get_D1OPtion_Cell_FromOutSide("NBO_AD_2", 30);

                float[] source = new float[2] { temp1, temp2 };

                string ty = "LUT";
                string from = Tinf.Scaling;
                string to = "NBO_AD_1.Scale";

                float[] output = Organize_Capacity(source, Tinf.Capacity, ty, from, to);

                // The commands carry the converted output, cast to int.
                Send_CMD(
                    MForm.MultiTables._Comm,
                    create_onlyOneCellData_CMD(D1_CAP_Dict["NBO_AD_1"].Addr, (int)output[0], false),
                    new Receive_MainW(MForm.Received_FormECU),
                    null,
                    Timeout.Infinite,
                    D1_CAP_Dict["NBO_AD_1"].DataTs
                );
                // The int cast truncates toward zero, so 12.9 is sent as 12 and -1.5 as -1.
                Send_CMD(
                    MForm.MultiTables._Comm,
                    create_onlyOneCellData_CMD(D1_CAP_Dict["NBO_AD_2"].Addr, (int)output[1], false),
                    new Receive_MainW(MForm.Received_FormECU),
                    null,
                    Timeout.Infinite,
                    D1_CAP_Dict["NBO_AD_2"].DataTs
                );
                // The condition is never true, so this always blocks the calling thread for the
                // full 10 ms after both sends.
                SpinWait.SpinUntil(() => false, 10);
                #endregion
            }
        }
        #endregion

        #endregion

        #region Multitable 處理事件

        #region Table 事件
        #region Table資料讀取
        /// <summary>
        /// Builds a new dictionary on each call, so any earlier edits are dropped. All eight tables
        /// share the main form's _Comm. QSS4 gets FcalKey "QSS1", which TSButton_Save_Click uses to
        /// look up an address.
        /// </summary>
        private void TableSet_Initial()
        {
            //Initial MultiTable's Table Set
            TableSet_Dict = new Dictionary<string, Multi_Common.TableSet>();
            foreach (string s in QS_Tables)
            {
                TableSet_Dict[s] = new Multi_Common.TableSet();
                TableSet_Dict[s].inf = new Table_Information();
                TableSet_Dict[s]._Comm = MForm.MultiTables._Comm;
            }
            TableSet_Dict["QSS4"].inf.FcalKey = "QSS1";
            TableSet_Dict["QSS4"].inf.FcalOption = "15";

        }

        /// <summary>
        /// Styling must come before scale loading, and both must come before the option refresh,
        /// because scale loading writes into the styled grid.
        /// </summary>
        private void Load_All_TableValue()
        {
            
                        DataGridView dgv = dgv_QS;

            QS_DataGridViewStyleSetting(dgv);

            QS_DataGridView_ScaleLoading(dgv);

            Update_QS_Option_Value();
        }
        /// <summary>
        /// Converts the label tags once, then exposes the same eight labels as Option_Igroup.
        /// </summary>
        private void Set_Option_Event()
        {
            ALabel[] os = new ALabel[8]{  aLabel_QSS1,
                                           aLabel_QSS2,
                                           aLabel_QSS3,
                                           aLabel_QSS4,
                                           aLabel_Comp_Threshold,
                                           aLabel_Tension_Threshold,
                                           aLabel_FC_BPWMult,
                                           aLabel_FC_Comp};
            Set_Option_TAG();

            Option_Igroup = os;
        }

        /// <summary>
        /// Each Tag must hold an integer string, or int.Parse throws FormatException. A second call
        /// would parse OptionTAG.ToString(), which is the type name, and throw, so this may run
        /// only once.
        /// </summary>
        private void Set_Option_TAG()
        {
            OptionGroup = new ALabel[8] { aLabel_QSS1, aLabel_QSS2, aLabel_QSS3, aLabel_QSS4, aLabel_Comp_Threshold, aLabel_Tension_Threshold, aLabel_FC_BPWMult, aLabel_FC_Comp};

            bool Checked_Default = false;
            foreach (ALabel o in OptionGroup)
            {
                o.Cursor = System.Windows.Forms.Cursors.Hand;
                //目前判斷關係表有幾個格子可以進行調整 , 預設為全點，因為分配TAG只需設定一次，因此放入過會在進行設定。
                o.Tag = new OptionTAG(int.Parse(o.Tag.ToString()), Checked_Default);
            }
        }

        /// <summary>
        /// Rebuilds OptionGroup, then refreshes each label from its table's offset-3 value in
        /// CellContent.
        /// </summary>
        private void Update_QS_Option_Value()
        {
            //Update QS option Checkbox All
            OptionGroup = new ALabel[8] { aLabel_QSS1, aLabel_QSS2, aLabel_QSS3, aLabel_QSS4, aLabel_Comp_Threshold, aLabel_Tension_Threshold, aLabel_FC_BPWMult, aLabel_FC_Comp };

            //Bitwise option => false = 0 ,True=1
            //bit.2 需判斷此值是否已設定在檔案內(若有設定，畫面開啟就會判定)
            //bit.1  此bit表示數值計算判定開關
            //bit.0  表示數值可被計算
            setOption_status(aLabel_QSS1, (int)CardinalsTune.CellContent[QSS_IDs["QSS1"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_QSS2, (int)CardinalsTune.CellContent[QSS_IDs["QSS2"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_QSS3, (int)CardinalsTune.CellContent[QSS_IDs["QSS3"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_QSS4, (int)CardinalsTune.CellContent[QSS_IDs["QSS4"] * CardinalsTune.AxisMax + 3], false);

            setOption_status(aLabel_Comp_Threshold, (int)CardinalsTune.CellContent[QSS_IDs["K64"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_Tension_Threshold, (int)CardinalsTune.CellContent[QSS_IDs["K65"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_FC_BPWMult, (int)CardinalsTune.CellContent[QSS_IDs["K66"] * CardinalsTune.AxisMax + 3], false);
            setOption_status(aLabel_FC_Comp, (int)CardinalsTune.CellContent[QSS_IDs["K67"] * CardinalsTune.AxisMax + 3], false);

        }

        private void setOption_status(ALabel aLabel, int Kvalue, bool enable)
        {
        }

        #endregion

        #region Kcell 相關的事件及設定

        /// <summary>
        /// Box i reads table name QS_Tables[i + 4], giving K64, K65 and K66. For example, i = 0
        /// gives index 0 + 8 - 4 = 4, which is "K64", so c is 7. The first box therefore shows
        /// EditDataArray[7] and the other two show [2], all from the one TS passed in.
        /// </summary>
        private void Update_KCell_Value(Multi_Common.TableSet TS)
        {
            KGroup = new TextBox[]{ QS_FuelCut_Comp , QS_BPWMult, QS_Comp_Decay  };
            int index = 0;

            // Both adjustment bars go back to their neutral 0 whenever the boxes are refilled.
            trackBar_Decay_Val.Value = 0;
            trackBar_COM_Val.Value = 0;

            foreach (var k in KGroup)
            {
                int c;
                switch(QS_Tables[index+ QS_Tables.Count()-4])
                {
                    case "K64":
                        c = 7; break;
                    case "K65":
                    case "K66":
                        c = 2;break;
                    default:
                        c = 0;break;
                }

                // EditDataArray needs at least eight values here, or index 7 throws
                // IndexOutOfRangeException. Values are shown with two decimals.
                k.Text = TS.EditDataArray[c].ToString("f2");
                if (!(k.Tag is OptionTAG))
                    k.Tag = new OptionTAG(int.Parse(k.Tag.ToString()), false);
                index++;
            }
        }

        TextBox[] Kresult;
        /// <summary>
        /// Adds LostFocus clamping and TextChanged storing to the three boxes. With bitnum 1 the
        /// text is held between K67 offsets 8 and 7, and with bitnum 2 between K64 offsets 4 and 5.
        /// For example, bounds 10 and 100 turn a typed 150 into "100".
        /// </summary>
        void Set_KCell_Event()
        {
            Kresult = new TextBox[]{ 
            QS_FuelCut_Comp ,
            QS_BPWMult, 
            QS_Comp_Decay  };

            foreach (TextBox k in Kresult)
            {
                k.LostFocus += delegate
                {
                    // A box without a Tag gets one built from its TabIndex. A Tag that is still a
                    // string makes the cast below throw InvalidCastException.
                    if (k.Tag == null)
                        k.Tag = new OptionTAG(int.Parse(k.TabIndex.ToString()), false);

                    if (((OptionTAG)k.Tag).bitnum == 1) //for k3
                    {

                        // The upper bound is checked first, so a value above it never reaches the
                        // lower check.
                        if (CardinalsTune.CellContent[QSS_IDs["K67"] * CardinalsTune.AxisMax + 7] < (float)Convert.ToDouble(k.Text))
                        {
                            k.Text = Convert.ToString(CardinalsTune.CellContent[QSS_IDs["K67"] * CardinalsTune.AxisMax + 7]);
                        }
                        else if (CardinalsTune.CellContent[QSS_IDs["K67"] * CardinalsTune.AxisMax + 8] > (float)Convert.ToDouble(k.Text))
                        {
                            k.Text = Convert.ToString(CardinalsTune.CellContent[QSS_IDs["K67"] * CardinalsTune.AxisMax + 8]);
                        }
                    }
                    if (((OptionTAG)k.Tag).bitnum == 2) //for k5
                    {
                        if (CardinalsTune.CellContent[QSS_IDs["K64"] * CardinalsTune.AxisMax + 5] < (float)Convert.ToDouble(k.Text))
                        {
                            k.Text = Convert.ToString(CardinalsTune.CellContent[QSS_IDs["K64"]  * CardinalsTune.AxisMax + 5]);
                        }
                        else if (CardinalsTune.CellContent[QSS_IDs["K64"] * CardinalsTune.AxisMax + 4] > (float)Convert.ToDouble(k.Text))
                        {
                            k.Text = Convert.ToString(CardinalsTune.CellContent[QSS_IDs["K64"] * CardinalsTune.AxisMax + 4]);
                        }
                    }
                };
                //暫存資料
                k.TextChanged += (o, i) =>
                {
                    foreach (string s in QS_Tables)
                    {
                        if (s == k.Name)
                        {
                            TableSet_Dict[s].EditDataArray[0] = (float)Convert.ToDouble(k.Text);
                            TableSet_Dict[s].inf.Modified = k.Text;
                        }
                    }
                };
            }
        }
        #endregion

        #region Table顯示

        /// <summary>
        /// Reloads every table by its own name. It then updates the grid from QSS1, the edit boxes
        /// from K64 and the slider from K65, in that order.
        /// </summary>
        void Sync_TableValue_FromSingleTable()
        {
            foreach (string s in QS_Tables)
            {
                TableSet_Dict[s].TableReloadfromOutside(s);
            }

            Update_Dgv_Value(TableSet_Dict["QSS1"]);
            Update_KCell_Value(TableSet_Dict["K64"]);
            //Sync_Cell_SliderBars
            Sync_SliderBar(TableSet_Dict["K65"]);
        }



        /// <summary>
        /// Resets both bar ranges. It copies the table's values into BAR_R's positions and the
        /// unmanaged buffer, then mirrors only position 0 into BAR_L. Array.CopyTo throws
        /// ArgumentException if EditDataArray is longer than BarPosition.
        /// </summary>
        void Sync_SliderBar(Multi_Common.TableSet TS)
        {
            X_Knock_max = (float)Convert.ToDouble(textBox_Ten_AD.Text);
            X_Knock_min = (float)Convert.ToDouble(textBox_Base_AD.Text);

            SliderBar_QS.BAR_L.BarMax = X_Knock_max;
            SliderBar_QS.BAR_L.BarMin = X_Knock_min;
            SliderBar_QS.BAR_R.BarMax = X_Knock_max;
            SliderBar_QS.BAR_R.BarMin = X_Knock_min;

            TS.EditDataArray.CopyTo(SliderBar_QS.BAR_R.BarPosition, 0);
            // Marshal.Copy writes BarPosition.Length elements, so the unmanaged buffer at
            // BarPositionMarshalingPtr must hold at least that many.
            Marshal.Copy(SliderBar_QS.BAR_R.BarPosition, 0, SliderBar_QS.BAR_R.BarPositionMarshalingPtr, SliderBar_QS.BAR_R.BarPosition.Length);

            
            SliderBar_QS.BAR_L.BarPosition[0] = SliderBar_QS.BAR_R.BarPosition[0];
            Marshal.Copy(SliderBar_QS.BAR_L.BarPosition, 0, SliderBar_QS.BAR_L.BarPositionMarshalingPtr, SliderBar_QS.BAR_L.BarPosition.Length);

            // Puts both adjustment needles at 500.
            SliderBar_QS.SetAdjNeedlePostition(500, 500);

        }

 


        /// <summary>
        /// Writes EditDataArray[7] and [8] into row 0 as strings while the handler is detached. The
        /// handler is always re-added afterwards. During load, Set_Dgv_Event(true) later removes it
        /// first, so only one subscription remains.
        /// </summary>
        void Update_Dgv_Value(Multi_Common.TableSet TS)
        {
            dgv_QS.CellValueChanged -= dgv_QS_CellValueChanged;

            //Update  Table Redline MIN
            dgv_QS.Rows[0].Cells[0].Value = string.Format("{0}", TS.EditDataArray[7]);
            //Update  Table Redline MAX
            dgv_QS.Rows[0].Cells[1].Value = string.Format("{0}", TS.EditDataArray[8]);

            dgv_QS.CellValueChanged += dgv_QS_CellValueChanged;

        }

        #endregion

        #region Table 指令處理
        //看你要塞不同命令就Switch away
        private void AutoOut_wait()
        {
            // A new Thread is a foreground thread by default, so the process waits for it to
            // finish before exiting.
            Thread t = new Thread(AutoOut_wait_ThreadPool);
            t.Start();
        }

        private void AutoOut_wait_ThreadPool()
        {
            // The condition is always false, so this waits the full ASO_DelayTime on the worker
            // thread. A value of 0 returns at once.
            SpinWait.SpinUntil(() => false, ASO_DelayTime);
            AutoOut_Next_WriteCMD_ThreadPool();
        }

        /// <summary>
        /// Runs off the UI thread. A null table means nothing is pending and no command is sent.
        /// Replies go to Received_FormECU, and the report quotes SendOut_ReTryCMD and SendOut_TS.
        /// </summary>
        private void AutoOut_Next_WriteCMD_ThreadPool()
        {

            byte[] cmd = new byte[64];
            Multi_Common.TableSet whichTable = getNextWriteCMDData(ref cmd);
            if (whichTable == null)
                return;

            Send_CMD(
            whichTable._Comm,
            cmd,
            new Receive_MainW(this.Received_FormECU),
            new Image_Attention(MForm.MnTableConv.AttentionIndicator.ShowAttention),
            Timeout.Infinite,
            whichTable.DataTs
            );

            Send_Coop_OP_Report(SendOut_ReTryCMD, "<Write>" + SendOut_TS.inf.Tag + "表自動寫出\r\n");

        }


        /// <summary>
        /// Without a pending retry, it takes the first table in dictionary order whose
        /// DataSynchronized is true. It builds a write for SyncedRow[0] and removes that row. On a
        /// retry it resends the stored command and removes the first row of the table whose Tag
        /// matches SendOut_TS. In both cases SyncedRow must be non-empty, or RemoveAt(0) throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private Multi_Common.TableSet getNextWriteCMDData(ref byte[] cmd)
        {
            if (SendOut_ReTryCMD == null)
            {
                foreach (Multi_Common.TableSet s in TableSet_Dict.Values)
                {
                    if (s.DataSynchronized == true)
                    {
                        cmd = SendOut_ReTryCMD = create_WriteRowCMD(s, s.SyncedRow[0]);
                        s.SyncedRow.RemoveAt(0);
                        return s;
                    }
                }
                return null;
            }
            else
            {
                cmd = SendOut_ReTryCMD;
                TableSet_Dict.Values.ToList().Find((ts) => ts.inf.Tag == SendOut_TS.inf.Tag).SyncedRow.RemoveAt(0);
                return SendOut_TS;
            }
        }

        /// <summary>
        /// Tags starting with 'K' get a single-value command, and all others get a 32-bit float row
        /// write built from TableData. Tag must be non-empty, or Tag[0] throws.
        /// </summary>
        private byte[] create_WriteRowCMD(Multi_Common.TableSet TS, int row)
        {
            byte[] CMD;
            if (TS.inf.Tag[0] != 'K')
            {
                CMD = create_ReadOrWriteRowCMD(TS.inf, row, TS.TableData, CD_.Write, E_DataOP.Float_32Bits);
            }
            else
            {
                CMD = create_Write_K_CMD(TS);
            }
            // Records the command and its table so the retry path can resend them.
            SendOut_TS = TS;
            SendOut_ReTryCMD = CMD;

            return CMD;
        }
        /// <summary>
        /// Returns null unless EditDataArray holds exactly one value and inf.DataSize is 0. The
        /// command is a three-byte header followed by the value's four bytes reversed. For 1.0f on
        /// a little-endian machine this gives {Write, 0, 8, 0x3F, 0x80, 0x00, 0x00}, seven bytes in
        /// all.
        /// </summary>
        private byte[] create_Write_K_CMD(Multi_Common.TableSet TS)
        {
            if (TS.EditDataArray == null)
            {
                return null;
            }

            if (TS.EditDataArray.Length != 1)
            {
                return null;
            }

            if (TS.inf.DataSize != 0)
            {
                return null;       //  DataSize 首號未列於Table list 內
            }

            byte[] CMDData = E4BytesReverse(TS.EditDataArray[0]);
            byte[] Header = new byte[] { 
                (byte)CD_.Write, 
                0, 
                (byte)(4 + CMDData.Length)
            };

            byte[] CMD = new byte[Header.Length + CMDData.Length];
            Buffer.BlockCopy(Header, 0, CMD, 0, Header.Length);
            Buffer.BlockCopy(CMDData, 0, CMD, Header.Length, CMDData.Length);

            return CMD;
        }

        /// <summary>
        /// The handler is detached during the write so that TrimValue's change to the grid does not
        /// re-enter dgv_QS_CellValueChanged. It is re-added even if it was not attached before.
        /// </summary>
        private void TrimValue_WriteBackToDgv(DataGridView Dgv, Multi_Common.TableSet TS, int DataAry_row)
        {
            /// using input Dgv directly
            Dgv.CellValueChanged -= dgv_QS_CellValueChanged;

            Multi_Common.TrimValue(Dgv, TS.inf.TableName, DataAry_row, TS.EditDataArray[0]);

            Dgv.CellValueChanged += dgv_QS_CellValueChanged;
        }
        /// <summary>
        /// Uses the same detach-write-reattach order for the knock edit cell, so
        /// Cell_MouseLostFocus does not run for this write.
        /// </summary>
        private void TrimValue_WriteBackToEditBox(Multi_Common.TableSet TS)
        {
            Event_KnockCell_LostFocus -= Cell_MouseLostFocus;

            Multi_Common.TrimValue(
                Event_KnockCell,
                TS.inf.TableName,
                0,
                TS.EditDataArray[0]);

            Event_KnockCell_LostFocus += Cell_MouseLostFocus;
        }

        /// <summary>
        /// The read counterpart of AutoOut_Next_WriteCMD_ThreadPool. It uses the same callback and
        /// attention indicator and sends nothing when no table is pending.
        /// </summary>
        private void AutoOut_Next_ReadCMD_ThreadPool()
        {
            byte[] cmd = new byte[64];
            Multi_Common.TableSet whichTable = getNextReadCMDData(ref cmd);
            if (whichTable == null)
                return;

            Send_CMD(
                whichTable._Comm,
                cmd,
                new Receive_MainW(this.Received_FormECU),
                new Image_Attention(MForm.MnTableConv.AttentionIndicator.ShowAttention),
                Timeout.Infinite,
                whichTable.DataTs
                );

            Send_Coop_OP_Report(SendOut_ReTryCMD, "<Read>" + SendOut_TS.inf.Tag + "表自動讀入\r\n");
        }
        /// <summary>
        /// Picks tables the same way as getNextWriteCMDData. Unlike the write path, neither branch
        /// removes an entry from SyncedRow.
        /// </summary>
        private Multi_Common.TableSet getNextReadCMDData(ref byte[] cmd)
        {
            //repeat read 
            if (SendOut_ReTryCMD == null)
            {
                foreach (Multi_Common.TableSet s in TableSet_Dict.Values)
                {
                    if (s.DataSynchronized == true)
                    {
                        cmd = SendOut_ReTryCMD = create_ReadRowCMD(s);
                        return s;
                    }
                }
                return null;
            }
            else
            {
                cmd = SendOut_ReTryCMD;
                return SendOut_TS;
            }


        }



        /// <summary>
        /// Reads the table's first synced row, so SyncedRow must hold at least one entry.
        /// </summary>
        private byte[] create_ReadRowCMD(Multi_Common.TableSet TS)
        {
            return create_ReadRowCMD(TS, TS.SyncedRow[0]);
        }

        private byte[] create_ReadRowCMD(Multi_Common.TableSet TS, int row)
        {
            byte[] CMD;
            if (TS.inf.Tag[0] != 'K')
            {
                CMD = create_ReadOrWriteRowCMD(TS.inf, row, null, CD_.Read, E_DataOP.Float_32Bits);
            }
            else
            {   //create_K_CMD
                // K tables use a fixed three-byte read command. Other tables get a row read with
                // no data buffer.
                CMD = new byte[] { (byte)CD_.Read, 0x00, 04 };
            }
            SendOut_TS = TS;
            SendOut_ReTryCMD = CMD;

            return CMD;
        }




        /// <summary>
        /// "NBO_AD_1" colours row-0 cells from column 8 onward with VerticalColor[i - 8].
        /// "NBO_AD_2" colours whole columns: column 5 gets [33 - DataArray_row], columns 1 to 7 get
        /// [DataArray_row], column 8 gets [13], and the rest get the window colour. For example,
        /// with row 3, column 5 gets [30].
        /// </summary>
        private void Dgv_Cell_Color_Renew(DataGridView dgv, Table_Information Tinf)
        {
            if (Tinf.TableName == "NBO_AD_1")
            {
                for (int i = 8; i < dgv.Columns.Count; i++)
                {
                    dgv.Rows[0].Cells[i].Style.BackColor = ColorFilling.VerticalColor[i - 8];
                }
            }
            if (Tinf.TableName == "NBO_AD_2")
            {
                foreach (DataGridViewColumn c in dgv.Columns)
                {
                    int i = c.Index;
                    if (i < 8 && i == 5)
                        c.DefaultCellStyle.BackColor = ColorFilling.VerticalColor[33 - Tinf.DataArray_row];
                    else if (i < 8 && i > 0)
                        c.DefaultCellStyle.BackColor = ColorFilling.VerticalColor[Tinf.DataArray_row];
                    else if (i == 8 && i > 0)
                        c.DefaultCellStyle.BackColor = ColorFilling.VerticalColor[13];
                    else
                        c.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                }
            }

        }

        #endregion 
        #endregion

        #region Multitable 接收訊息

        /// <summary>
        /// Looks up the table stored under TAG, if that key exists.
        /// </summary>
        public void Received_FormECU(byte[] ReceivedData)
        {
            Multi_Common.TableSet ts;

            if (TableSet_Dict.ContainsKey(TAG))
            {
                ts = TableSet_Dict[TAG];


            }
        }

        private void Update_DgvData(Multi_Common.TableSet TS, DataGridView dgv, byte[] ReceivedData)
        {

        }
        private void Update_EditBoxData(Multi_Common.TableSet TS, byte[] ReceivedData)
        {
        }
        #endregion


        #endregion

        #region Writeall Readall的動作

        private void toolStripButton_WriteAll_Click(object sender, EventArgs e)
        {
            // Clears any pending retry so the worker chooses a fresh table instead of resending
            // the last command.
            SendOut_ReTryCMD = null;
            AutoOut_wait();
        }

        private void toolStripButton_ReadAll_Click(object sender, EventArgs e)
        {
            // Reads start at once on a new thread, with none of the ASO_DelayTime wait that writes
            // use.
            SendOut_ReTryCMD = null;
            Thread t = new Thread(AutoOut_Next_ReadCMD_ThreadPool);
            t.Start();
        }

        #endregion

        #region Synchronization_GetAll from Formmain



        /// <summary>
        /// Returns 0 for any name other than "NBO_AD_1". Otherwise it returns QSS1's offset-8 cell
        /// unscaled, while MaxMin_Info_ShowSetting displays that same cell multiplied by
        /// _ADvalueScale.
        /// </summary>
        public float Synchronization_Get_D1OPtion_Cell_FromOutSide(string Tname)
        {
            if (Tname != "NBO_AD_1")
            {
                return 0.0f;
            }
            float value = CardinalsTune.CellContent[QSS_IDs["QSS1"] * CardinalsTune.AxisMax + 8];
            return value;
        }
        public void Synchronization_Get_D1_Cell_FromOutSide(DataGridView dgv_K, string Tname)
        {
            // Always updates QSS1 from dgv_QS, whatever grid and name the caller passes.
            TableSet_Dict["QSS1"].Dgv_CellValue_Update(dgv_QS, false);
        }



        /// <summary>
        /// Tname must be a key in TableSet_Dict, or the lookup throws KeyNotFoundException.
        /// optionvalue is parsed with the current culture and throws FormatException on text that
        /// is not a number. The steps run in order: trim the edit box, store the cell, then pass
        /// QSS1 on to the child windows.
        /// </summary>
        public void D1_TableValueChange_FromOutSide(string Tname, DataGridViewCell ChangeCell, string optionvalue)
        {
            //跳出 (因為當WE_FV更動時 , NBO_AD_1 cell 0 Value 等於 0 = => 所以不用更動)
            if (Tname == "NBO_AD_1")
            {
                return;
            }

            TrimValue_WriteBackToEditBox(TableSet_Dict[Tname]);                         // << ---------修正
            TableSet_Dict[Tname].Dgv_CellValue_Update(ChangeCell, false);               // << ---------將值傳回tbs
            Synchronization_ChildWindows(TableSet_Dict["QSS1"].inf, float.Parse(optionvalue));    // << ---------將值傳給QS表
        }

        public void Synchronization_GetAllCell_FromOutSide(DataGridView D23dgv, string Tname)
        {
        }

        public void D23_ValueChange_FromOutSide(string Tname, DataGridViewCell ChangeCell)
        {
        }


        #endregion

        #region 按鈕

        private void TSButton_Plus_Click(object sender, EventArgs e)
        {
            AdjCal("Plus");
        }

        private void TSButton_minus_Click(object sender, EventArgs e)
        {
            AdjCal("Min");
        }

        private void TSButton_X_Click(object sender, EventArgs e)
        {
            AdjCal("X");
        }

        private void TSButton_divide_Click(object sender, EventArgs e)
        {
            AdjCal("D");
        }

        /// <summary>
        /// Clears the sync flags, then changes the first value of every table that has data. The
        /// value is truncated to int before the step is applied, so 12.7 plus 3 gives 15. "D" uses
        /// integer division, so 17 / 5 gives 3 and -7 / 2 gives -3.
        /// </summary>
        public void AdjCal(string CalType)
        {

            Erase_AutoRW_Flag();
            // Text that is empty, not a number, or outside -32768..32767 changes no table.
            short step;
            if (!short.TryParse(TStextBox_adj.Text, out step)) return;
            float Cvalue;

            foreach (string s in QS_Tables)
            {
                if (TableSet_Dict[s].EditDataArray == null) continue;

                switch (CalType)
                {
                    case "Plus":
                        Cvalue = (int)(TableSet_Dict[s].EditDataArray[0]) + step; break;
                    case "Min":
                        Cvalue = (int)(TableSet_Dict[s].EditDataArray[0]) - step; break;
                    case "X":
                        Cvalue = (int)(TableSet_Dict[s].EditDataArray[0]) * step; break;
                    case "D":
                        // The step is the same for every table. A zero step therefore returns at
                        // the first table reached, before any table changes.
                        if (step == 0) return;
                        Cvalue = (int)(TableSet_Dict[s].EditDataArray[0]) / step; break;
                    default:
                        Cvalue = (int)(TableSet_Dict[s].EditDataArray[0]); break;
                }

                // The "o" format gives a new ISO 8601 timestamp string, so inf.Modified no longer
                // equals TimeStamp and the save check sees the table as changed.
                TableSet_Dict[s].EditDataArray[0] = CellValueLimit(Cvalue, TableSet_Dict[s].inf);
                TableSet_Dict[s].inf.Modified = DateTime.Now.ToString("o");

                // The status label reports the change only when clamping moved the value. For
                // example, with limits 0 to 65535, -5 is stored as 0 and reported.
                if (TableSet_Dict[s].EditDataArray[0] != Cvalue)
                    Print_To_STSlab("[單位表]" + TableSet_Dict[s].inf.Name + _LocRM.GetString("lab_ReachLimit") + Math.Round(TableSet_Dict[s].EditDataArray[0], 2) + _LocRM.GetString("lab_ChangeComfirm"));
            }

            // Only QSS2's grid row 0 and K65's edit cell are refreshed here, even though every
            // table's value may have changed.
            TrimValue_WriteBackToDgv(dgv_QS, TableSet_Dict["QSS2"], 0);

            TrimValue_WriteBackToEditBox(TableSet_Dict["K65"]);

        }

        /// <summary>
        /// Limits come from AD_Value_Limit keyed by DataArray_row. Without an entry, the range is 0
        /// to 65535, so 70000 becomes 65535.
        /// </summary>
        private float CellValueLimit(float Cvalue, Table_Information Tinf)
        {
            bool GotLimitTable = AD_Value_Limit.ContainsKey(Tinf.DataArray_row);

            if (Cvalue < (GotLimitTable ? AD_Value_Limit[Tinf.DataArray_row].MIN : 0))
                return (GotLimitTable ? AD_Value_Limit[Tinf.DataArray_row].MIN : 0);
            else if (Cvalue > (GotLimitTable ? AD_Value_Limit[Tinf.DataArray_row].MAX : 65535))
                return (GotLimitTable ? AD_Value_Limit[Tinf.DataArray_row].MAX : 65535);
                //不限制相等情況避免有相同值時會無法修正數值
            else
                return Cvalue;

        }


        private void TSButton_Slope_Click(object sender, EventArgs e)
        {

            foreach (string s in QS_Tables)
            {
                // A one-value table has no line to fit, so it is left as it is.
                if (TableSet_Dict[s].EditDataArray == null || TableSet_Dict[s].EditDataArray.Length < 2) continue;
                // SlopeCal overwrites the array in place and returns the same array, so this
                // assignment keeps the same reference.
                TableSet_Dict[s].EditDataArray = SlopeCal(TableSet_Dict[s].EditDataArray);
                TableSet_Dict[s].inf.Modified = DateTime.Now.ToString("o");
            }

            TrimValue_WriteBackToDgv(dgv_QS, TableSet_Dict["QSS2"], 0);
            TrimValue_WriteBackToEditBox(TableSet_Dict["K65"]);

        }
        /// <summary>
        /// Fits y = m·x + b by least squares and replaces each value with the fitted one. For x 0,
        /// 2000, 4000, 6000 and y 1, 2, 3, 4, it gets m = 40000 / 80e6 = 0.0005 and b = 80e6 / 80e6
        /// = 1, so the values stay 1, 2, 3, 4.
        /// </summary>
        private float[] SlopeCal(float[] RawArray)
        {
            float[] xary = new float[RawArray.Length];
            // yary is the same array as RawArray, so the caller's data is overwritten.
            float[] yary = RawArray;

            {
                int index = 0;
                foreach (float f in RawArray)
                {
                    // Spreads the x positions evenly from Y_RPM_min to Y_RPM_max, e.g. min 0, max
                    // 6000 and 4 values give 0, 2000, 4000, 6000. With a single value the divisor
                    // RawArray.Length - 1 is zero, so TSButton_Slope_Click passes no such table.
                    xary[index] = Y_RPM_min + index * ((Y_RPM_max - Y_RPM_min) / (RawArray.Length - 1));
                    index++;
                }
            }
            var n = RawArray.Length;
            var x = xary.ToList();   // x 的陣列資料 

            var y = yary.ToList();   // y 的陣列資料 
            // m = (nΣxy − ΣxΣy) / (nΣx² − (Σx)²). If Y_RPM_min equals Y_RPM_max, every x is equal
            // and this denominator is zero, so float division yields NaN or infinity.
            float m = (n * x.Zip(y, (xi, yi) => xi * yi).Sum() - x.Sum() * y.Sum()) / (n * x.Select(xi => xi * xi).Sum() - x.Sum() * x.Sum());
            // b = (Σx²Σy − ΣxyΣx) over the same denominator as m.
            float b = (x.Select(xi => xi * xi).Sum() * y.Sum() - x.Zip(y, (xi, yi) => xi * yi).Sum() * x.Sum()) / (n * x.Select(xi => xi * xi).Sum() - x.Sum() * x.Sum());

            int loopcount = 0;
            foreach (float f in xary)
            {
                // Math.Round rounds half to even, so a fitted 2.5 is stored as 2.
                yary[loopcount] = (float)Math.Round(m * xary[loopcount] + b);
                loopcount++;
            }
            return yary;
        }

        /// <summary>
        /// Uses the same change test as closing but asks with OK/Cancel, and it first tries to
        /// adjust the checksum of every changed table.
        /// </summary>
        private void TSButton_Save_Click(object sender, EventArgs e)
        {
            Table_Modified = false;


            foreach (Multi_Common.TableSet t in TableSet_Dict.Values)
            {
                if (t.TimeStamp != t.inf.Modified)
                {
                    Table_Modified = true;

                    //改寫checksum
                    try
                    {
                        // Any exception from the checksum step or the address lookup, such as a
                        // missing key or non-hex text, is caught and ignored, so saving continues.
                        string tagun = t.CheckSumAdjust(FCal_UDT_LIST.List, t.inf.DataArray_row, CardinalsTune.ReMappingData);

                        string addr = FCal_UDT_LIST.List[FCal_GDT_LIST.List[t.inf.FcalKey]].Addr;
                        int hex = Convert.ToInt16(addr, 16);
                    }
                    catch
                    { }
                }
            }

            if (Table_Modified)
            {
                string message = "是否儲存修改過之資料";
                string caption = "多重表格";
                MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                // user press OK
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    //儲存
                    foreach (String s in QS_Tables)
                    {
                        if (TableSet_Dict[s].Modified())
                        {
                            TableSet_Dict[s].TimeStamp = TableSet_Dict[s].inf.Modified;
                            TableSet_Dict[s].saveflag = true;
                        }
                    }

                    Send_SQLITE_UpdateCommand();
                }
            }
        }

        #region 型態轉換
        /// <summary>
        /// BitConverter uses the machine's byte order. On a little-endian machine, reversing gives
        /// big-endian bytes, so 1.0f becomes 3F 80 00 00.
        /// </summary>
        byte[] E4BytesReverse(float a)
        {
            byte[] bytes = BitConverter.GetBytes(a);
            Array.Reverse(bytes);
            return bytes;
        }

        /// <summary>
        /// The int overload does the same. On a little-endian machine, 1 becomes 00 00 00 01.
        /// </summary>
        byte[] E4BytesReverse(int a)
        {
            byte[] bytes = BitConverter.GetBytes(a);
            Array.Reverse(bytes);
            return bytes;
        }
        #endregion

        #endregion


    }
}
