/*
 * A Windows Forms form that declares label, table-panel, picture-box, button and timer fields, a
 * set of flags, counters and strings, handlers for form, mouse, click and timer events, and public
 * setters and clearers for two kinds of information. Only the Dispose override performs work: it
 * releases the designer container and then the Form itself. The constructor, InitializeComponent
 * and every handler, setter and clearer have empty bodies, so no control field is ever created.
 * Every other field keeps its default: flags false, counters zero, and strings and the error array
 * null.
 */
namespace talteTro
{
    using talteTro.PeripheralCheck;
    using talteTro.Properties;
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Windows.Forms;

    public class MessageForm2 : Form
    {
        private Main MForm;
        private ResourceManager _LocRM;
        private IContainer components;
        private Label label_ProductID;
        private TableLayoutPanel tableLayoutPanel_Msg;
        private Label label_MAPFile;
        private Label label_ECUCore;
        private Label label_MAPVersion;
        private Label label_SysType;
        private Label label_Header;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label_TypeID;
        private Label label_Mode;
        private Label label_Manufacture;
        private Label label_ECU_PID;
        private Label label_MAP_SysID;
        private Label label_ECU_SysID;
        private Label label_MAP_MapVer;
        private Label label_ECU_MapVer;
        private Label label_MAP_PID;
        private Label label_Veh_Mode;
        private Label label_Veh_Manufacturer;
        private Label label_TID_1;
        private PictureBox pictureBox_Closed;
        private Label label_TID_2;
        private Label label_TID_3;
        private Label label_TID_4;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label_CalDate;
        private Label label_CDate;
        private Label label_Notes;
        private Label label_NotesValue;
        private TableLayoutPanel tableLayoutPanel_RealAll;
        private Label label2;
        private Button button_RunAutoReadAll;
        private bool amp_inf_Ready;
        private bool ecu_inf_Ready;
        private int Down_x;
        private int Down_y;
        private bool Form_Move;
        /// <summary>
        /// Public, so other classes may read or write it; it starts false and no member of this
        /// form changes it.
        /// </summary>
        public bool Version_NotMatched;
        private bool[] ErrorRow;
        private Timer T_ErrorFlash;
        private int T_ErrorDelayCount;
        private string ScrollingText;
        private int Scrolling_idx;
        private string CurECUCal_ID;

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer container was never created, and the empty
            // InitializeComponent never creates it, so this check avoids a NullReferenceException.
            if (disposing && this.components != null)
                this.components.Dispose();
            // Runs on both the disposing and the finalizer path so Form can release its own
            // resources.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// LRM is passed by ref, so the callee could replace the caller's manager; the empty body
        /// leaves both arguments untouched and the form unconfigured.
        /// </summary>
        public MessageForm2(Form mF, ref ResourceManager LRM)
        {
        }

        private void MessageForm2_Shown(object sender, EventArgs e)
        {
        }

        private void pictureBox_Closed_Click(object sender, EventArgs e)
        {
        }

        private void label_MsgHead_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void label_MsgHead_LostFocus(object sender, EventArgs e)
        {
        }

        private void label_MsgHead_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void label_MsgHead_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pictureBox_Closed_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pictureBox_Closed_MouseEnter(object sender, EventArgs e)
        {
        }

        private void MessageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The ref modifier lets the method reassign the caller's variable, but the empty body
        /// reads and changes nothing.
        /// </summary>
        public void Set_AMPInf(ref AMPData_Analyze _MFile)
        {
        }

        public void Set_ECUInf(int pid, int ampver, int exid, string ecucalid)
        {
        }

        private void Check_ECU_AMP_Match()
        {
        }

        private void T_ErrorFlash_Tick(object sender, EventArgs e)
        {
        }

        public void ChangeUserCalInf()
        {
        }

        public void Clear_VersionInf()
        {
        }

        public void Clear_ECU_Inf()
        {
        }

        private void MessageForm2_Load(object sender, EventArgs e)
        {
        }

        private void button_RunAutoReadAll_Click(object sender, EventArgs e)
        {
        }
    }
}
