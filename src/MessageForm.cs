/*
 * A form that keeps a reference to the main form and two readiness flags, which the constructor
 * sets to false. Its close request is cancelled and the form is hidden instead, so the same
 * instance and its field values stay alive after the user closes it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace talteTro
{
    /// <summary>
    /// メッセージフォーム
    /// </summary>
    public partial class MessageForm : Form
    {
        private IContainer components;
        private TabControl tabControl_Msg;
        private TabPage tabPage_Ver;
        private GroupBox groupBox_SWVer;
        private Label label_filepath;
        private Label label1;
        private TextBox textBox_Fliepath;
        private TextBox textBox_AMP_ExcelID;
        private Label lb_Version;
        private TextBox textBox_AMP_Ver;
        private GroupBox groupBox_CalTool;
        private TextBox textBox_ECU_ExcelID;
        private Label label_SofVersion;
        private TextBox textBox_ECU_AMPVer;
        private Label label3;
        private TabPage tabPage_VehInf;
        private Label label_caldate;
        private TextBox textBox_UserCalDate;
        private GroupBox groupBox_UserCalInf;
        private GroupBox groupBox3;
        private RichTextBox richTextBox_Note;
        private GroupBox groupBox1;
        private TextBox textBox_VehType;
        private TextBox textBox_typeID4;
        private TextBox textBox_typeID3;
        private TextBox textBox_VehManufacturer;
        private Label label_VehMan;
        private TextBox textBox_typeID2;
        private Label label_VehType;
        private Label label4;
        private TextBox textBox_typeID1;
        private Label label6;
        private TextBox textBox_AMP_PID;
        private TextBox textBox_ECU_PID;
        private Label label7;
        private Panel panel_msg;
        private Label label_Exit;
        private Button button_exit;

        //メインフォーム
        Form MForm;
        /// <summary>
        /// Both flags start false in the constructor and are not read anywhere in this class.
        /// </summary>
        private bool amp_inf_Ready;
        private bool ecu_inf_Ready;
        /// <summary>
        /// This public field is not set by the constructor, so it keeps the bool default of false
        /// until outside code writes it.
        /// </summary>
        public bool Version_MatchNG;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MessageForm(Form mF)
        {
            //初期化
            InitializeComponent();
            // The given main form is kept as a plain reference; this class does not dispose it.
            MForm = mF;
            amp_inf_Ready = false;
            ecu_inf_Ready = false;

            //このフォームは手動でメインフォームに表示され、フォーカスが来るとタスクバーが消えてしまうので、ここではじいてやる
            WindowsControl.RemoveTaskBarIcon(this);
        }

        //Dispose
        protected override void Dispose(bool disposing)
        {
            // The designer may leave components null when no container-held components exist, so
            // the check avoids a null call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// フォームが閉じられる前に呼ばれるイベント
        /// 通常の×ボタンなんか押されたときにここに入る。
        /// 特別に処理しなくても閉じちゃうんだけど、そのときにメインフォームも固まっちゃう。
        /// </summary>
        private void MessageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //メッセージフォームを.Close()するとメインフォームも.Close()するので固まる。
            //手動でメインフォームを展開したらメッセージフォームも展開確認が要るがそれは展開しないので.Hide()すればよい
            e.Cancel = true;
            // Because the close is cancelled, the form is not disposed, and later calls can show
            // it again with the same controls and flags.
            this.Hide();
        }
    }
}
