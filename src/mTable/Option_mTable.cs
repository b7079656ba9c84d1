/*
 * A user control for one option table: a centred title, a grid, and tabs showing the table's
 * minimum, maximum, slew and description. Its data comes from the public Tset, which must be set
 * before setTableName or any cell edit, since both read it. Editing a cell refreshes the info
 * labels, scrolls to the row, may recolour the title for output-synchronised tables, and raises
 * OnTableValueChanged. getTableSet copies the grid's view into Tset before returning it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using static talteTro.Melti_Table.Multi_Common;
using File_System;
using QBDLL_Common;

namespace talteTro.mTable
{
    public partial class Option_mTable : UserControl, Interface_mTable
    {
        public Option_mTable()
        {
            this.InitializeComponent();
            this.BackColor = SysControlColor.SelectedTabColor;
            this.dgv_Opt.BackgroundColor = SysControlColor.SelectedTabColor;
        }
        private IContainer components;
        private TabControl tabControl_inf;
        private TabPage tabPage_Inf;
        private TableLayoutPanel tableLayoutPanel_ParaInf;
        private Label label_Slew;
        private Label label_Minimum;
        private Label label_MinValue;
        private Label label_SlewValue;
        private Label label_MaxValue;
        private Label label_Maximum;
        private TabPage tabPage_Des;
        private RichTextBox richTextBox_TabelDes;
        private DataGridView dgv_Opt;
        private ALabel aLabel_Tname;
        public TableSet Tset;
        private AMPData_Analyze _MFile;
        private ResourceManager _LocRM;
        /// <summary>
        /// When true, cell edits do not raise OnTableValueChanged.
        /// </summary>
        private bool IsOnlySelectTable;
        private int Sync_Type;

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
            this.tabControl_inf = new System.Windows.Forms.TabControl();
            this.tabPage_Inf = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel_ParaInf = new System.Windows.Forms.TableLayoutPanel();
            this.label_Slew = new System.Windows.Forms.Label();
            this.label_Minimum = new System.Windows.Forms.Label();
            this.label_MinValue = new System.Windows.Forms.Label();
            this.label_SlewValue = new System.Windows.Forms.Label();
            this.label_MaxValue = new System.Windows.Forms.Label();
            this.label_Maximum = new System.Windows.Forms.Label();
            this.tabPage_Des = new System.Windows.Forms.TabPage();
            this.richTextBox_TabelDes = new System.Windows.Forms.RichTextBox();
            this.dgv_Opt = new System.Windows.Forms.DataGridView();
            this.aLabel_Tname = new ALabel();
            this.tabControl_inf.SuspendLayout();
            this.tabPage_Inf.SuspendLayout();
            this.tableLayoutPanel_ParaInf.SuspendLayout();
            this.tabPage_Des.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Opt)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_inf
            // 
            this.tabControl_inf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_inf.Controls.Add(this.tabPage_Inf);
            this.tabControl_inf.Controls.Add(this.tabPage_Des);
            this.tabControl_inf.Location = new System.Drawing.Point(186, 29);
            this.tabControl_inf.Name = "tabControl_inf";
            this.tabControl_inf.Padding = new System.Drawing.Point(18, 5);
            this.tabControl_inf.SelectedIndex = 0;
            this.tabControl_inf.Size = new System.Drawing.Size(459, 142);
            this.tabControl_inf.TabIndex = 0;
            // 
            // tabPage_Inf
            // 
            this.tabPage_Inf.Controls.Add(this.tableLayoutPanel_ParaInf);
            this.tabPage_Inf.Location = new System.Drawing.Point(4, 26);
            this.tabPage_Inf.Name = "tabPage_Inf";
            this.tabPage_Inf.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Inf.Size = new System.Drawing.Size(451, 112);
            this.tabPage_Inf.TabIndex = 0;
            this.tabPage_Inf.Text = "参数信息";
            this.tabPage_Inf.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel_ParaInf
            // 
            this.tableLayoutPanel_ParaInf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel_ParaInf.ColumnCount = 4;
            this.tableLayoutPanel_ParaInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_ParaInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_ParaInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_ParaInf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_ParaInf.Controls.Add(this.label_Slew, 0, 0);
            this.tableLayoutPanel_ParaInf.Controls.Add(this.label_Minimum, 0, 1);
            this.tableLayoutPanel_ParaInf.Controls.Add(this.label_MinValue, 1, 1);
            this.tableLayoutPanel_ParaInf.Controls.Add(this.label_SlewValue, 1, 0);
            this.tableLayoutPanel_ParaInf.Controls.Add(this.label_MaxValue, 3, 0);
            this.tableLayoutPanel_ParaInf.Controls.Add(this.label_Maximum, 2, 0);
            this.tableLayoutPanel_ParaInf.Location = new System.Drawing.Point(15, 34);
            this.tableLayoutPanel_ParaInf.Name = "tableLayoutPanel_ParaInf";
            this.tableLayoutPanel_ParaInf.RowCount = 2;
            this.tableLayoutPanel_ParaInf.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.875F));
            this.tableLayoutPanel_ParaInf.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.125F));
            this.tableLayoutPanel_ParaInf.Size = new System.Drawing.Size(383, 47);
            this.tableLayoutPanel_ParaInf.TabIndex = 0;
            // 
            // label_Slew
            // 
            this.label_Slew.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Slew.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Slew.Location = new System.Drawing.Point(3, 3);
            this.label_Slew.Name = "label_Slew";
            this.label_Slew.Size = new System.Drawing.Size(47, 15);
            this.label_Slew.TabIndex = 0;
            this.label_Slew.Text = "Slew";
            this.label_Slew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Minimum
            // 
            this.label_Minimum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Minimum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Minimum.Location = new System.Drawing.Point(3, 25);
            this.label_Minimum.Name = "label_Minimum";
            this.label_Minimum.Size = new System.Drawing.Size(77, 15);
            this.label_Minimum.TabIndex = 1;
            this.label_Minimum.Text = "Min Output ";
            this.label_Minimum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MinValue
            // 
            this.label_MinValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MinValue.AutoSize = true;
            this.label_MinValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MinValue.ForeColor = System.Drawing.Color.Blue;
            this.label_MinValue.Location = new System.Drawing.Point(99, 25);
            this.label_MinValue.Name = "label_MinValue";
            this.label_MinValue.Size = new System.Drawing.Size(39, 15);
            this.label_MinValue.TabIndex = 2;
            this.label_MinValue.Text = "3333";
            // 
            // label_SlewValue
            // 
            this.label_SlewValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_SlewValue.AutoSize = true;
            this.label_SlewValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_SlewValue.ForeColor = System.Drawing.Color.Blue;
            this.label_SlewValue.Location = new System.Drawing.Point(99, 3);
            this.label_SlewValue.Name = "label_SlewValue";
            this.label_SlewValue.Size = new System.Drawing.Size(39, 15);
            this.label_SlewValue.TabIndex = 3;
            this.label_SlewValue.Text = "3333";
            // 
            // label_MaxValue
            // 
            this.label_MaxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_MaxValue.AutoSize = true;
            this.label_MaxValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MaxValue.ForeColor = System.Drawing.Color.Blue;
            this.label_MaxValue.Location = new System.Drawing.Point(294, 3);
            this.label_MaxValue.Name = "label_MaxValue";
            this.label_MaxValue.Size = new System.Drawing.Size(39, 15);
            this.label_MaxValue.TabIndex = 5;
            this.label_MaxValue.Text = "3333";
            // 
            // label_Maximum
            // 
            this.label_Maximum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Maximum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Maximum.Location = new System.Drawing.Point(195, 3);
            this.label_Maximum.Name = "label_Maximum";
            this.label_Maximum.Size = new System.Drawing.Size(80, 15);
            this.label_Maximum.TabIndex = 4;
            this.label_Maximum.Text = "Max Output ";
            this.label_Maximum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_Des
            // 
            this.tabPage_Des.Controls.Add(this.richTextBox_TabelDes);
            this.tabPage_Des.Location = new System.Drawing.Point(4, 26);
            this.tabPage_Des.Name = "tabPage_Des";
            this.tabPage_Des.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Des.Size = new System.Drawing.Size(451, 112);
            this.tabPage_Des.TabIndex = 1;
            this.tabPage_Des.Text = "描述信息";
            this.tabPage_Des.UseVisualStyleBackColor = true;
            // 
            // richTextBox_TabelDes
            // 
            this.richTextBox_TabelDes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_TabelDes.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox_TabelDes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_TabelDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.richTextBox_TabelDes.Location = new System.Drawing.Point(6, 3);
            this.richTextBox_TabelDes.Name = "richTextBox_TabelDes";
            this.richTextBox_TabelDes.ReadOnly = true;
            this.richTextBox_TabelDes.Size = new System.Drawing.Size(441, 107);
            this.richTextBox_TabelDes.TabIndex = 0;
            this.richTextBox_TabelDes.Text = "开启蓝牙功能";
            // 
            // dgv_Opt
            // 
            this.dgv_Opt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Opt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Opt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_Opt.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_Opt.Location = new System.Drawing.Point(0, 0);
            this.dgv_Opt.Name = "dgv_Opt";
            this.dgv_Opt.RowHeadersWidth = 80;
            this.dgv_Opt.RowTemplate.Height = 23;
            this.dgv_Opt.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_Opt.Size = new System.Drawing.Size(837, 453);
            this.dgv_Opt.TabIndex = 4;
            this.dgv_Opt.VirtualMode = true;
            this.dgv_Opt.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_K_CellValueChanged);
            this.dgv_Opt.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_K_CellDoubleClick);
            // 
            // aLabel_Tname
            // 
            this.aLabel_Tname.Location = new System.Drawing.Point(0, 7);
            this.aLabel_Tname.Name = "aLabel_Tname";
            // 
            // Option_mTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.aLabel_Tname);
            this.Controls.Add(this.tabControl_inf);
            this.Controls.Add(this.dgv_Opt);
            this.Name = "Option_mTable";
            this.Size = new System.Drawing.Size(837, 453);
            this.tabControl_inf.ResumeLayout(false);
            this.tabPage_Inf.ResumeLayout(false);
            this.tableLayoutPanel_ParaInf.ResumeLayout(false);
            this.tableLayoutPanel_ParaInf.PerformLayout();
            this.tabPage_Des.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Opt)).EndInit();
            this.ResumeLayout(false);

        }

        public event OnTableValueChangedListener OnTableValueChanged;

        /// <summary>
        /// Centres the title at y 7 by its width; for example, an 837-wide control and a 200-wide
        /// label give x 318. It also stores the name in Tset and fetches the localisation resource
        /// manager.
        /// </summary>
        public void setTableName(string TableName)
        {
            this.aLabel_Tname.OriginalText = TableName;
            this.aLabel_Tname.Location = new Point((base.Width - this.aLabel_Tname.Width) / 2, 7);
            this.Tset.Tname = TableName;
            this._LocRM = MLanguage.getInstance().get_LocRM();
        }

        /// <summary>
        /// Turns the title red when IsEmpty returns false. This method only ever sets red and never
        /// resets the colour.
        /// </summary>
        private void Check_SyncAllCell()
        {
            if (!this.aLabel_Tname.IsEmpty())
            {
                this.aLabel_Tname.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Header events, with RowIndex -1, are ignored. For tables with sOutputSame, Manually mode
        /// only calls IsEmpty and discards the result. The other modes set Line_HValue to -1 on a
        /// non-empty title and may turn it red. The raised event carries the row, the row count,
        /// tInf and pInf.
        /// </summary>
        private void dgv_K_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.Inf_Label_Initial();
                this.dgv_Opt.FirstDisplayedScrollingRowIndex = e.RowIndex;
                ManualSync manualSync = MExternDataPool.getInstance().get_Manual_Synchronous();
                if (this.Tset.sOutputSame)
                {
                    if (manualSync == ManualSync.Manually)
                    {
                        this.aLabel_Tname.IsEmpty();
                    }
                    else
                    {
                        if (!this.aLabel_Tname.IsEmpty())
                        {
                            this.aLabel_Tname.Line_HValue = -1;
                        }
                        this.Check_SyncAllCell();
                    }
                }
                if (!this.IsOnlySelectTable && this.OnTableValueChanged != null)
                {
                    Table_Information tinf = new Table_Information(this.Tset.Tname, e.RowIndex, this.dgv_Opt.Rows.Count, this.Tset.tInf, this.Tset.pInf);
                    this.OnTableValueChanged(tinf);
                }
            }
        }

        /// <summary>
        /// BeginEdit(true) opens the cell with all its text selected.
        /// </summary>
        private void dgv_K_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.dgv_Opt.BeginEdit(true);
            }
        }

        private void Synchronization_ChildWindows(Table_Information Tinf, float OptionValue)
        {
        }

        /// <summary>
        /// Min and max use the table's ValueFormat. For each LanguageEnum name found in the
        /// description, the text is split on that name and the first non-empty piece is shown, so
        /// the last matching name in enum order wins. For example, splitting "XabcYdef" on X gives
        /// "abcYdef". A slew that is null, empty or "-" shows "-".
        /// </summary>
        private void Inf_Label_Initial()
        {
            if (this.Tset.tInf != null)
            {
                this.label_MinValue.Text = this.Tset.tInf.minValue.ToString(this.Tset.tInf.ValueFormat);
                this.label_MaxValue.Text = this.Tset.tInf.maxValue.ToString(this.Tset.tInf.ValueFormat);
            }
            if (!string.IsNullOrEmpty(this.Tset.TableDescription))
            {
                foreach (string language in Enum.GetNames(typeof(LanguageEnum)))
                {
                    if (this.Tset.TableDescription.Contains(language))
                    {
                        string[] texts = this.Tset.TableDescription.Split(new string[] { language }, StringSplitOptions.RemoveEmptyEntries);
                        if (texts.Length != 0)
                        {
                            this.richTextBox_TabelDes.Text = texts[0];
                        }
                    }
                }
            }
            if (this.Tset.tInf != null)
            {
                if (!string.IsNullOrEmpty(this.Tset.tInf.slew) && !this.Tset.tInf.slew.Equals("-"))
                {
                    this.label_SlewValue.Text = this.Tset.tInf.slew;
                }
                else
                {
                    this.label_SlewValue.Text = "-";
                }
            }
        }

        /// <summary>
        /// Finds the table whose Name attribute equals tname in the selected file. It returns null
        /// when Tset, its file, the selection or the match is missing, and otherwise builds the
        /// information with row 0 and count 0.
        /// </summary>
        private Table_Information TableInf_Initial(string tname)
        {
            Table_Information result = null;
            if (this.Tset != null && this.Tset._mfile != null && this.Tset._mfile.selected != null)
            {
                XmlClass xmlClass = this.Tset._mfile.selected.mtable.Find((XmlClass table) => tname.Equals(table.get("Name")));
                if (xmlClass != null)
                {
                    result = new Table_Information(this.Tset.Tname, 0, 0, xmlClass);
                }
            }
            return result;
        }

        /// <summary>
        /// Adds a placeholder axis in front of T_Info for each axis whose length is zero or less.
        /// When both apply, YAxis ends up first because it is added last.
        /// </summary>
        private void GetTableValueAndScale(TableSet TS)
        {
            if (TS.tInf.XLength <= 0)
            {
                TS.tInf.T_Info = "<XAxis><option>X(null)</option></XAxis>" + TS.tInf.T_Info;
            }
            if (TS.tInf.YLength <= 0)
            {
                TS.tInf.T_Info = "<YAxis><option>Y(null)</option></YAxis>" + TS.tInf.T_Info;
            }
        }

        /// <summary>
        /// Check_SyncAllCell runs here too, so the title may turn red during styling.
        /// </summary>
        private void DgvInitial()
        {
            this.BackColor = SysControlColor.SelectedTabColor;
            this.dgv_Opt.BackgroundColor = SysControlColor.SelectedTabColor;
            this.dgv_Opt.GridColor = SysControlColor.GridColor;
            this.Check_SyncAllCell();
            this.dgv_Opt.ColumnHeadersDefaultCellStyle.Font = new Font("Helvetica", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dgv_Opt.ColumnHeadersDefaultCellStyle.BackColor = SysControlColor.TabPageColor;
            this.dgv_Opt.ColumnHeadersDefaultCellStyle.ForeColor = SysControlColor.HeadForecolor;
            this.dgv_Opt.ColumnHeadersDefaultCellStyle.SelectionBackColor = SysControlColor.TabPageColor;
            this.dgv_Opt.RowHeadersDefaultCellStyle.Font = new Font("Helvetica", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dgv_Opt.RowHeadersDefaultCellStyle.BackColor = SysControlColor.TabPageColor;
            this.dgv_Opt.RowHeadersDefaultCellStyle.ForeColor = Color.Black;
            this.dgv_Opt.RowHeadersDefaultCellStyle.SelectionBackColor = SysControlColor.TabPageColor;
        }

        /// <summary>
        /// Reads the grid on every call, so the returned Tset matches the grid at that moment.
        /// </summary>
        public TableSet getTableSet()
        {
            this.Tset.mview = MDataManager.getMView(this.dgv_Opt);
            return this.Tset;
        }

        /// <summary>
        /// Sets and centres the title like setTableName, but leaves Tset.Tname unchanged.
        /// </summary>
        public void setValue(string TValue)
        {
            this.aLabel_Tname.OriginalText = TValue;
            this.aLabel_Tname.Location = new Point((base.Width - this.aLabel_Tname.Width) / 2, 7);
        }
    }
}
