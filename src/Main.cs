/*
 * Main is the MDI shell of a serial-link calibration tool. InitializeComponent builds its menus,
 * button bar, tab labels and gauge panel in code, and Main_Load then creates the shared LocRM
 * resource manager, the Comm_Mix link, the MFile map analyzer and the port list, and opens any
 * file given on the command line. Map data sits in MFile: open, save, import and write-all go
 * through it, then fan out to every owned or MDI child form that implements OE_Interface, using
 * Owner_And_MDIChild_Form. Incoming byte frames from comm are moved onto the UI thread, stored in
 * ecu_D and handed to child forms by type. Link state is shared through the static
 * Comm_Mix.IsPortOpen flag, which Start_Link toggles and Main_FormClosing clears, so any handler
 * that uses comm or MFile needs Main_Load to have run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using System.Threading;
using NationalInstruments.UI;
using talteTro.AMS;
using talteTro.ECUSerial;
using talteTro.Hex;
using Microsoft.Win32;
using static talteTro.QB_DataControl;
using talteTro.PeripheralCheck;

namespace talteTro
{
    public partial class Main : Form
    {
        //Singleton
        public static Main instance()
        {
            return null;
        }

        //os information--
        //Platform info
        public const int PID_4CylECU = 0x00C4;
        //MGU Status
        public const int MGUStatus_Non = 0x0080;
        /// <summary>
        /// Codes for MGUStatus; the starting value MGUStatus_Non (0x0080) differs from every code
        /// here, so it can be told apart from a real result.
        /// </summary>
        public const int MGUStatus_HexFailed = 0x0000;
        public const int MGUStatus_Ready = 0x0001;
        public const int MGUStatus_TableFailed = 0x0002;
        //Detect Function Box
        public const int DetectFunBox_UnDetect = 0x0000;
        /// <summary>
        /// Values for DetectFunBoxVer, which starts at DetectFunBox_UnDetect until a detection
        /// result is stored.
        /// </summary>
        public const int DetectFunBox_Empty = 0x0001;
        public const int DetectFunBox_VerOld = 0x0002;
        public const int DetectFunBox_VerNew = 0x0003;
        public static int Des_Arayidx = 0;

        // os information--end


        private Thread T_PortSearch;
        /// <summary>
        /// Hooked to the port combo box's MouseEnter in InitializeComponent; hovering does nothing,
        /// because the list is filled only by Port_Search.
        /// </summary>
        private void TSComboBox_Port_MouseEnter(object sender, EventArgs e)
        {

        }

//Communication--
	private System.Action<byte[]> ReceivedAction;
private System.Action<string> Action_OpenTable;
/// <summary>
/// Assigned in Main_Load, so every method that uses it relies on Load having run.
/// </summary>
private Comm_Mix comm;
public RC1_Command RC_CMD;


        //Communication--end


        //Message form
MessageForm MsgForm;
TPS_ResetForm TPSResetForm;

G_ResetForm GSensorResetForm;
private PeripheralForm mPeripheralForm;
//Dashboard field
int Target_ScopeCorner;
public string[] scope_inf;
//Dashborad field--End

//Log field
FileStream Log_Fstream;
StreamWriter Log_StWrite;
//log field--end


//Multi-language support label--
//-MapAnalyze
AMPData_Analyze MFile;
//Multi-language support label--end

public static System.Resources.ResourceManager LocRM;

/// <summary>
/// These flags and MGUStatus are static, so every Main instance and any other class read and write
/// the same values.
/// </summary>
public static bool Is_4CylECU = false;
public static bool Is_MGUECU = false;
public static int MGUStatus = MGUStatus_Non;


public CommonDataM ComData;
/// <summary>
/// such as English , Chinese...
/// </summary>
public string Cur_Culture;
/// <summary>
/// English as default
/// </summary>
public string Default_Culture = "English";
public float DpiX = 0;
public float DpiY = 0;
/// <summary>
/// Set by the constructor, so it always refers to the most recently constructed Main.
/// </summary>
static Main _instance;

public static ECU_Information EcuInf;
private List<byte[]> MessUpValue;

//Tab pare--start
//Tabs that user MUST to have.
public static string[] CustomerTabs = {"Fuel Table","Ignition Table","Setting","Malfunction"};
//Tabs that has been supported but not list in the customer use
public static string[] AllSupportTabs = {"Fuel Table","Ignition Table","Setting","Malfunction","Chart","HEXFlash"};
/// <summary>
/// Open calibration forms keyed by tab name. OpenTableForm registers the Setting form under
/// "Setting", and CalTable_Close empties the map after closing all MDI children, so a stale entry
/// never outlives its form's close.
/// </summary>
private Dictionary<string, Form> CalTable_Dic = new Dictionary<string, Form>();
//Tab pare--end




bool ReadMalf_Running = false;
List<byte[]> ReadMalfVar;
int ReadMalfStatus = 0;

private Chart_Form Chart_Form;
AMPData_Analyze IP_MFile;
Queue<Form> ImpFormQueue = new Queue<Form>();



AutoUpdate AUP;
System.Windows.Forms.Timer timer_CheckAUP;
string label_AUP_CurInf = "";
string button_AUP_text = "";
int PBar_value = 0;




private IContainer components;
private StatusStrip statusStrip_main;
private Splitter splitter1;
private ImageList imageList_Log;
private ImageList imageList_Table;
private OpenFileDialog openFileDialog;
private ImageList imageList_tree;
private ImageList imageList_TSM;
private ContextMenuStrip contextM_scopeset;
private SaveFileDialog saveFileDialog;
private MenuStrip menuStrip_tools;
private ToolStripMenuItem TSMenuItem_File;
private ToolStripMenuItem tStripMenuItem_Open;
private ToolStripSeparator toolStripSeparator1;
private ToolStripMenuItem tStripMenuItem_Save;
private ToolStripMenuItem tStripMenuItem_SaveAs;
private ToolStripSeparator toolStripSeparator5;
private ToolStripMenuItem tStripMenuItem_Close;
private ToolStripMenuItem TSMenuItem_Setting;
private ToolStripMenuItem TSMenuItem_Set_KeyNumber;
private ToolStripSeparator toolStripSeparator12;
private ToolStripMenuItem toolStripMenuItem_pincode;
private ToolStripTextBox toolStripTextBox_PINCodeSet;
private ToolStripSeparator toolStripSeparator11;
private ToolStripMenuItem TSMenuItem_DisablePMonitor;
private ToolStripMenuItem TSMenuItem_Tools;
private ToolStripMenuItem toolStripMenuItem_Search;
private ToolStripSeparator toolStripSeparator6;
private ToolStripMenuItem TStripMenuItem_TPSReset;
private ToolStripMenuItem TStripMenuItem_ReadAll;
private ToolStripMenuItem toolStripMenuItem_InjTest;
private ToolStripMenuItem toolStripMenuItem_ECUMemory;
private ToolStripMenuItem ToolStripMenuItem_GearSetting;
private ToolStripMenuItem toolStripMenuItem_Gsensor;
private ToolStripMenuItem toolStripMenuItem_FinishLine;
private ToolStripMenuItem toolStripMenuItem_ModuleList;
private ToolStripSeparator toolStripSeparator8;
private ToolStripMenuItem toolStripMenuItem_OpQB;
private ToolStripMenuItem toolStripMenuItem_OpLapIv;
private ToolStripMenuItem toolStripMenuItem_LapViewPRO;
private ToolStripMenuItem toolStripMenuItem_OpIv;
private ToolStripMenuItem toolStripMenuItem_Online;
private ToolStripSeparator toolStripSeparator13;
private ToolStripMenuItem TStripMenuItem_tableDebug;
private ToolStripMenuItem TStripMenuItem_VariableDebug;
private ToolStripMenuItem TStripMenuItem_MiniECU;
private ToolStripMenuItem TStripMenuItem_4CECU;
private ToolStripMenuItem TStripMenuItem_M5ECU;
private ToolStripMenuItem TSMenuItem_windows;
private ToolStripMenuItem ToolStripMenuItem_H;
private ToolStripMenuItem ToolStripMenuItem_V;
private ToolStripMenuItem ToolStripMenuItem_S;
private ToolStripSeparator toolStripSeparator14;
private ToolStripMenuItem ToolStripMenuItem_Msg;
private ToolStripMenuItem TSMenuItem_Help;
private ToolStripMenuItem tSMenuItem_About;
private Label label6;
private ComboBox TSComboBox_Port;
private Button button_Import;
private Button button_WreiteAll;
private ToolTip toolTip1;
private Button button_LogData;
private Label label_logtimer;
private Button button_mSaveMAP;
private Button button_mOpenMAP;
private Panel panel3;
private Button button_mLink;
private Button button_mFlashMAP;
private Button button_mReadAll;
private Label label13;
private Label label12;
private Label label_linklabel;
private Label label3;
private Label label2;
private Label label_VssValue;
private Label label10;
private Label label_TPSValue;
private Label label_SAValue;
private Label label9;
private Label label8;
private Label label7;
private Label label_RPMValue;
private NationalInstruments.UI.WindowsForms.Meter meter_SA;
private NationalInstruments.UI.WindowsForms.Meter meter_TPS;
private NationalInstruments.UI.WindowsForms.Meter meter_RPM;
private talteTro.Gauge.MonitorBar monitorBar3;
private talteTro.Gauge.MonitorBar monitorBar2;
private talteTro.Gauge.MonitorBar monitorBar1;
private NationalInstruments.UI.WindowsForms.Meter meter_VSS;
private Panel panel1;
private talteTro.Gauge.MonitorBar monitorBar7;
private Label label1;
private Label label_V;
private talteTro.Gauge.MonitorBar monitorBar6;
private Label label4;
private talteTro.Gauge.MonitorBar monitorBar5;
private ProgressBar progressBar_OE;
private Label label_mapStarus;
private Label label_linkstatus;
private Panel panel4;
private Label label_Chart_Tab5;
private Label label_Malf_Tab4;
private Label label_Set_Tab3;
private Label label_IGT_Tab2;
private Label label_Fuel_Tab1;
private Label label_HEXFlash;
private Panel panel_gauge;
private Panel panel_logo;
private Panel panel2;
private Panel led_linkstatus;


FontFamily FF_AbductionII = null;
FontFamily FF_AbsolutDB = null;
FontFamily FF_AFR_Font = null;
FontFamily FF_DynoChart_Font = null;
public Font AbductionII = null;
public Font AbsolutDB = null;
public Font Scope_Value = null;
public static Font DynoChart_Font = null;
private System.Windows.Forms.Timer Timer_TryLinkFail;
public System.Windows.Forms.Timer Timer_linkWatch;
private System.Windows.Forms.Timer Timer_AT_index;
ProcessBarForm PrBarForm;
public static int DetectFunBoxVer = DetectFunBox_UnDetect;

private KeyPanelForm KeyPanel;
int rpmm = 0;

//FFile
S19_DebufForm S19DeForm = null;
StringBuilder Log_StringBu = null;
TimeSpan LogTimeSpanDuration;
TimeSpan LogTimeMaxTimeSpan;
TimeSpan LogPeriodTimeSpan;
String[] LogVars;

/// <summary>
/// Win32 GDI call that installs a font from a memory buffer for this process only; pcFonts receives
/// how many fonts were added.
/// </summary>
[DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);




//----Constructor---
public Main(string[] arg)
{
InitializeComponent();
// Kept until Main_Load, which opens StartArgs[0] as a map file when at least one argument was
// given.
StartArgs = arg;
_instance = this;
}
//----Constructor---End-

//Selection of language  "zh-CN"
/// <param name="Culture">such as zh-CN, en-US</param>
private int Get_ParaDescription_idx(string Culture)
{
return 0;
}

/// <summary>
/// Closes the serial link when the window closes and clears the shared open flag, so code that
/// reads Comm_Mix.IsPortOpen does not see a link that no longer exists.
/// </summary>
private void Main_FormClosing(object sender, FormClosingEventArgs e)
{
if (Comm_Mix.IsPortOpen)
{
    comm.Close_Port();
    Comm_Mix.IsPortOpen = false;
}
}




private void toolStripTextBox_PINCodeSet_TextChanged(object sender, EventArgs e)
{

}



private void toolStripMenuItem_OpQB_Click(object sender, EventArgs e)
{
// Each click builds a new QuickShift_Form. It gets LocRM by reference and the status bar label
// port_status. As an MDI child it is also one of the forms ReceivedData_Distributor feeds with ECU
// frames.
Melti_Table.QuickShift_Form QSForm = new Melti_Table.QuickShift_Form(this, ref LocRM);
QSForm.TSStatusLab = port_status;
QSForm.MdiParent = this;
QSForm.Show();
}

private void toolStripMenuItem_OpLapIv_Click(object sender, EventArgs e)
{

}



private void toolStripMenuItem_LapViewPRO_Click(object sender, EventArgs e)
{

}

private void toolStripMenuItem_OpIv_Click(object sender, EventArgs e)
{

}
private void toolStripMenuItem_Online_Click(object sender, EventArgs e)
{
// The progress bar, the map status label and the reload and download-complete handlers are
// attached only when Initial() returns non-null. Load_ReleaseInfFile runs in either case, on
// whatever Instance() returns.
if (QB_DataControl.Initial() != null)
{
QB_DataControl.Instance().setProcessBar(this.progressBar_OE);
QB_DataControl.Instance().setInfoLabel(this.label_mapStarus);
QB_DataControl.Instance().Reload_QBDataEvent += new Reload_QBDataListener(this.QB_Reload_QBData);
QB_DataControl.Instance().FileDownload_CompletedEvent += new FileDownload_Completed_Listener(this.QB_FileDownload_Completed);
}
QB_DataControl.Instance().Load_ReleaseInfFile();
}

private void Program_Start(string ProName, bool NeedCheck = false, bool killReopen = false)
{
}



private string Remove_Zh_Text(string Rowdata)
{
return null;
}








private void Main_Load(object sender, EventArgs e)
{
// Loads strings from the talteTro.Language resources in this assembly; the static LocRM is then
// handed by ref to the child forms.
LocRM = new System.Resources.ResourceManager("talteTro.Language", typeof(Main).Assembly);
comm = new Comm_Mix(this);
// Raw frames from the link arrive in comm_EventReturnDataStream, which forwards them through
// ReceivedAction to ReceivedData_Distributor.
comm.EventReturnDataStream += new ReturnReadStream(comm_EventReturnDataStream);
ReceivedAction = ReceivedData_Distributor;
// MFile has to exist before DO_FileOpen below runs; CleanAllMPAInf also uses
// AMPData_Analyze.initial to reset it.
MFile = AMPData_Analyze.initial(this);
// Needs comm, created above, to enumerate the ports.
Port_Search();
// Only the first command-line argument is opened; any further arguments are ignored.
if (StartArgs != null && StartArgs.Length > 0)
    DO_FileOpen(StartArgs[0]);
}



public void OSRPMChanged(double osrpm)
{

}






private void CalTable_PreLoading()
{

}



/// <summary>
/// Closes every MDI child, not only the forms recorded in CalTable_Dic, and then empties the
/// dictionary, so the next OpenTableForm call builds a fresh Setting form.
/// </summary>
private void CalTable_Close()
{
foreach (Form f in MdiChildren)
    f.Close();
CalTable_Dic.Clear();
}


private bool Create_ReadAll_OE_CMD()
{
return true;
}


private void LicenceChek_Timer_Tick(object sender, EventArgs e)
{

}



private bool MACAddressMiss()
{

return true;
}







private void Functions_HideSetting()
{

}




//-------------FFile----------------
private void OpenDAT_Click(object sender, EventArgs e)
{
// Shared by File > Open and the Open MAP button; cancelling the dialog leaves the current map as
// it is.
if (openFileDialog.ShowDialog() == DialogResult.OK)
    DO_FileOpen(openFileDialog.FileName);
}



private bool DO_FileOpen(String path)
{
// If OpenFile fails, the status label shows the failing path and no child form is refreshed.
if (!MFile.OpenFile(path))
{
    label_mapStarus.Text = "Cannot open " + path;
    return false;
}
label_mapStarus.Text = Path.GetFileName(path);
// Each owned or MDI child that implements OE_Interface is told to refresh its displayed table
// values after a successful load.
foreach (Form form in Owner_And_MDIChild_Form())
    if (form is OE_Interface)
        (form as OE_Interface).Refresh_TabValue();
return true;
}
//------End------FFile----------------



private void tStripMenuItem_SaveAs_Click(object sender, EventArgs e)
{
// Save As is offered only after a map has loaded (BMPSi_Data non-null). Saving through
// SaveTableToAMSFile makes the chosen path the current one, so later Save clicks write there.
if (MFile.BMPSi_Data != null && saveFileDialog.ShowDialog() == DialogResult.OK)
    SaveTableToAMSFile(saveFileDialog.FileName);
}

public void Save_ECU_internal_AMS(AMPData_DummyAnalyze MFileDummy)
{

}


public Dictionary<string, QbVersion> Analyze_XML(string filepath)
{
return null;
}




private void SaveAll_Click(object sender, EventArgs e)
{
// Writes back to the current map path; when no map is loaded, the click does nothing.
if (MFile.BMPSi_Data != null)
    SaveTableToAMSFile(MFile.CurAMP_FilePath);
}



public void SaveTableValueToFile()
{


}


private void tStripMenuItem_Close_Click(object sender, EventArgs e)
{
// All child forms are closed first, then MFile is replaced with a fresh analyzer and the status
// label is blanked.
CalTable_Close();
CleanAllMPAInf();
}

private void Create_FileMessageForm()
{

}




public void ForceClose()
{

}


//--------KEY-----------
public string String_UnLock(string RawData, ref int lockID, string F_Ext)
{
return null;
}

public string String_Lock(string EncodeData)
{
return null;
}
//--------KEY---End---



private void TSMenuItem_Set_KeyNumber_Click(object sender, EventArgs e)
{
// The registration dialog is modal and owned by Main; the using block disposes it once it closes.
using (RegisterForm RegForm = new RegisterForm(this, ref LocRM)) RegForm.ShowDialog(this);
}


public void TStripMenuItem_tableDebug_Click(object sender, EventArgs e)
{
}

public void TStripMenuItem_VariableDebug_Click(object sender, EventArgs e)
{
// Each click creates a new debug form and stores it on MFile, replacing the earlier reference;
// ShareSet.Form_VarEN is set to true after it is shown.
MFile.Var_DebugForm = new Var_DebugForm(this);
MFile.Var_DebugForm.MdiParent = this;
MFile.Var_DebugForm.Show();
ShareSet.Form_VarEN = true;
}



public void Show_Message(int msgID)
{

}


private string ByteToHex(byte[] comByte)
{
return null;
}

private void SVarForm_LogVariables_Return(Single LogSpeed_ms, int LogTime, string LogPath)
{

}




private void button_LogRecord_Click(object sender, EventArgs e)
{

}




private void button_LogStop_Click(object sender, EventArgs e)
{
}


private void Do_LogStop(bool wait)
{
}




private void button_LogStart_Click(object sender, EventArgs e)
{
}


//--Malf--
private void ReadAll_Malf(string status)
{
}


private void MalfBit_Analyze(byte[] rxdata)
{

}
//--Malf---------end









private byte[] GetReadVarCmd(string[] vinf)
{
return null;
}


private float Set_DgvLogValue(DataGridViewRow dgvrow, ref byte[] ReceivedData, ref int seq, ref long vCount)
{
return 0;
}





private float Set_DgvLogValueBit(DataGridViewRow dgvrow, long vCount)
{
return 0;
}






private void Log_Button_Control(string status)
{
}








private void LogFileHeadSet()
{
}




//-------Update table----
public void toolStripButton_TbUpdate_Click(object sender, EventArgs e)
{

}







//-------FLASH-------------------------------
private void FlashAMP_DoWork(object sender, DoWorkEventArgs e)
{
}




private void FlashAMP_ProgressChanged(object sender, ProgressChangedEventArgs e)
{
}


private void FlashAMP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
{
}






private void GetFlashByteArrayAndID(ArrayList ByteArrayList)
{
}






private void FlashAMP_CMD_Return(byte[] ReceivedData)
{

}



private byte[] Get_Flash_CMD()
{
return null;
}



//-------End------FLASH-------------------------------







private void TStripMenuItem_ReadAll_Click(object sender, EventArgs e)
{
}



private bool Create_ReadAll_CMD()
{
return true;
}




private int GetRowidxOfSendArray()
{
return 0;
}


private int GetRowidxOfSendArray_OE()
{
return 0;
}




private void Start_Read_All_Paras()
{
}







private void ReadAll_DoWork(object sender, DoWorkEventArgs e)
{
}






private void ReadAll_ProgressChanged(object sender, ProgressChangedEventArgs e)
{
}


private void ReadAll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
{
}




private void ReadALL_CMD_Return(byte[] ReceivedData)
{
}




private void CloseAllWindows()
{
}


//Injection test
private void toolStripMenuItem_InjTest_Click(object sender, EventArgs e)
{

}




private void toolStripButton_ShowDash_Click(object sender, EventArgs e)
{
}




private void Dashboard_FormClosing(object sender, FormClosingEventArgs e)
{

}


private void ToolStripMenuItem_H_Click(object sender, EventArgs e)
{
LayoutMdi(MdiLayout.TileHorizontal);
}


private void ToolStripMenuItem_V_Click(object sender, EventArgs e)
{
LayoutMdi(MdiLayout.TileVertical);
}



private void ToolStripMenuItem_S_Click(object sender, EventArgs e)
{
LayoutMdi(MdiLayout.Cascade);
}


private void tSMenuItem_About_Click(object sender, EventArgs e)
{
MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, "About");
}





private void TSMenuItem_DisablePMonitor_Click(object sender, EventArgs e)
{
}



private void ToolStripMenuItem_Msg_Click(object sender, EventArgs e)
{
// Created on first use, and the same instance is shown again on every later click.
if (MsgForm == null) MsgForm = new MessageForm(this);
MsgForm.Show();
}








private void toolStripButton_AT_Click(object sender, EventArgs e)
{

}


private void Timer_AT_index_Tick(object sender, EventArgs e)
{
}
//------Air traffic---End-------------------




private void TStripMenuItem_MiniECU_Click(object sender, EventArgs e)
{

}




private void TStripMenuItem_TPSReset_Click(object sender, EventArgs e)
{

}

private void TStripMenuItem_M5ECU_Click(object sender, EventArgs e)
{

}


private void TStripMenuItem_4CECU_Click(object sender, EventArgs e)
{

}



private void ToolStripMenuItem_GearSetting_Click(object sender, EventArgs e)
{

}




private void toolStripMenuItem_Gsensor_Click(object sender, EventArgs e)
{

}


private void toolStripMenuItem_FinishLine_Click(object sender, EventArgs e)
{

}


private void toolStripMenuItem_ModuleList_Click(object sender, EventArgs e)
{
OpenPeripheralForm();
}


private void set_MAP_StatusBar(int mode3value)
{
}


public Form[] Owner_And_MDIChild_Form()
{
// Owned forms come first, then MDI children. Because a new array is returned, callers can loop
// over it while forms open or close without changing the collection they are walking.
List<Form> forms = new List<Form>(OwnedForms);
forms.AddRange(MdiChildren);
return forms.ToArray();
}


//Read Malfunction code------Start 
private void button_ReadMalfCode_Click(object sender, EventArgs e)
{
}


private void RedMalfTimer_Tick(object sender, EventArgs e)
{
}
//Read Malfunction code------End
//-------Tab Mode selection-change page


private void label_Fuel_Tab1_Click(object sender, EventArgs e)
{
}



private void label_IGT_Tab2_Click(object sender, EventArgs e)
{
}


private void label_Set_Tab3_Click(object sender, EventArgs e)
{
// The Setting tab opens only once a map is loaded; ECUDB_STD.NAB_SP1 is passed on as the node name
// for the table form.
if (MFile.BMPSi_Data != null)
    OpenTableForm(ECUDB_STD.NAB_SP1);
}



private void label_Malf_Tab4_Click(object sender, EventArgs e)
{
}




private void label_Chart_Tab5_Click(object sender, EventArgs e)
{
}

//-------End--Tab Mode selection--



private void button_Import_Click(object sender, EventArgs e)
{
if (openFileDialog.ShowDialog() == DialogResult.OK)
    Import_FileOpen(openFileDialog.FileName);
}




private void Import_FileOpen(string path)
{
// The file is loaded into a separate analyzer, IP_MFile, so the current MFile is left untouched.
// Only when that load succeeds are its values pushed into the open forms.
IP_MFile = new AMPData_Analyze(this);
if (IP_MFile.OpenFile(path))
    Import_Table_and_WriteOut(IP_MFile);
}






private void Import_Table_and_WriteOut(AMPData_Analyze imp_MFile)
{
// Each OE_Interface form copies what it needs from the imported analyzer; other forms are skipped.
foreach (Form form in Owner_And_MDIChild_Form())
    if (form is OE_Interface)
        (form as OE_Interface).Import_TableValue(imp_MFile);
}








private void CleanAllMPAInf()
{
// A new analyzer replaces the old one, so Save and Save As find BMPSi_Data null again until
// another map is opened.
MFile = AMPData_Analyze.initial(this);
label_mapStarus.Text = "";
}




private void button_mOpenMAP_Click(object sender, EventArgs e)
{
OpenDAT_Click(sender, e);
}




private void button_mReadAll_Click(object sender, EventArgs e)
{
}

//-------End-----Read serial inf



private void button_WreiteAll_Click(object sender, EventArgs e)
{
Kick_Table_WriteOut();
}


private void Kick_Table_WriteOut()
{
// Each OE_Interface form writes out its own table values, in the order given by
// Owner_And_MDIChild_Form: owned forms first, then MDI children.
foreach (Form form in Owner_And_MDIChild_Form())
    if (form is OE_Interface)
        (form as OE_Interface).WriteAll_TableValue();
}




private void Button_Port_UNLINK_Click(object sender, EventArgs e)
{
}


private void button_mLink_Click(object sender, EventArgs e)
{
Start_Link();
}


private void Run_AUPCheck(int delayT)
{
}





private void Reset_AUP()
{
}


public void RequestAutoVerConvert(string EcuCAL_ID)
{
}


public static void writeMsg(RichTextBox richTextBox, string msg, Color color)
{


}


#region Windows Form Designer generated code
protected override void Dispose(bool disposing)
{
// Disposes the timers, image lists, tooltip and context menu that were registered on components,
// then lets the base form dispose the rest.
if (disposing && (components != null))
{
    components.Dispose();
}
base.Dispose(disposing);
}





/// <summary>
/// Button x is 165 for Link and 310 + i*85 for the rest, so Open MAP (i=1) sits at 395 and Log
/// (i=7) at 905. Tabs are 100 wide at 4 + i*105. Gauges use three columns: control i goes to column
/// i%3 and row i/3, so label_TPSValue (i=4) lands at (70, 75) and is 16 high, because only Meters
/// get 60. The form adds menuStrip_tools last, so it docks first and sits above panel3 and panel4,
/// and the splitter ends up right of panel_gauge.
/// </summary>
private void InitializeComponent()
{
this.components = new System.ComponentModel.Container();
this.menuStrip_tools = new System.Windows.Forms.MenuStrip();
this.TSMenuItem_File = new System.Windows.Forms.ToolStripMenuItem("File");
this.tStripMenuItem_Open = new System.Windows.Forms.ToolStripMenuItem("Open", null, this.OpenDAT_Click);
this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
this.tStripMenuItem_Save = new System.Windows.Forms.ToolStripMenuItem("Save", null, this.SaveAll_Click);
this.tStripMenuItem_SaveAs = new System.Windows.Forms.ToolStripMenuItem("Save As", null, this.tStripMenuItem_SaveAs_Click);
this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
this.tStripMenuItem_Close = new System.Windows.Forms.ToolStripMenuItem("Close", null, this.tStripMenuItem_Close_Click);
this.TSMenuItem_Setting = new System.Windows.Forms.ToolStripMenuItem("Setting");
this.TSMenuItem_Set_KeyNumber = new System.Windows.Forms.ToolStripMenuItem("Set Key Number", null, this.TSMenuItem_Set_KeyNumber_Click);
this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
this.toolStripMenuItem_pincode = new System.Windows.Forms.ToolStripMenuItem("PIN Code");
this.toolStripTextBox_PINCodeSet = new System.Windows.Forms.ToolStripTextBox();
this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
this.TSMenuItem_DisablePMonitor = new System.Windows.Forms.ToolStripMenuItem("Disable P Monitor", null, this.TSMenuItem_DisablePMonitor_Click);
this.TSMenuItem_Tools = new System.Windows.Forms.ToolStripMenuItem("Tools");
this.toolStripMenuItem_Search = new System.Windows.Forms.ToolStripMenuItem("Search");
this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
this.TStripMenuItem_TPSReset = new System.Windows.Forms.ToolStripMenuItem("TPS Reset", null, this.TStripMenuItem_TPSReset_Click);
this.TStripMenuItem_ReadAll = new System.Windows.Forms.ToolStripMenuItem("Read All", null, this.TStripMenuItem_ReadAll_Click);
this.toolStripMenuItem_InjTest = new System.Windows.Forms.ToolStripMenuItem("Injection Test", null, this.toolStripMenuItem_InjTest_Click);
this.toolStripMenuItem_ECUMemory = new System.Windows.Forms.ToolStripMenuItem("ECU Memory");
this.ToolStripMenuItem_GearSetting = new System.Windows.Forms.ToolStripMenuItem("Gear Setting", null, this.ToolStripMenuItem_GearSetting_Click);
this.toolStripMenuItem_Gsensor = new System.Windows.Forms.ToolStripMenuItem("G Sensor", null, this.toolStripMenuItem_Gsensor_Click);
this.toolStripMenuItem_FinishLine = new System.Windows.Forms.ToolStripMenuItem("Finish Line", null, this.toolStripMenuItem_FinishLine_Click);
this.toolStripMenuItem_ModuleList = new System.Windows.Forms.ToolStripMenuItem("Module List", null, this.toolStripMenuItem_ModuleList_Click);
this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
this.toolStripMenuItem_OpQB = new System.Windows.Forms.ToolStripMenuItem("QB", null, this.toolStripMenuItem_OpQB_Click);
this.toolStripMenuItem_OpLapIv = new System.Windows.Forms.ToolStripMenuItem("LapIv", null, this.toolStripMenuItem_OpLapIv_Click);
this.toolStripMenuItem_LapViewPRO = new System.Windows.Forms.ToolStripMenuItem("LapView PRO", null, this.toolStripMenuItem_LapViewPRO_Click);
this.toolStripMenuItem_OpIv = new System.Windows.Forms.ToolStripMenuItem("iView", null, this.toolStripMenuItem_OpIv_Click);
this.toolStripMenuItem_Online = new System.Windows.Forms.ToolStripMenuItem("Online", null, this.toolStripMenuItem_Online_Click);
this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
this.TStripMenuItem_tableDebug = new System.Windows.Forms.ToolStripMenuItem("Table Debug", null, this.TStripMenuItem_tableDebug_Click);
this.TStripMenuItem_VariableDebug = new System.Windows.Forms.ToolStripMenuItem("Variable Debug", null, this.TStripMenuItem_VariableDebug_Click);
this.TStripMenuItem_MiniECU = new System.Windows.Forms.ToolStripMenuItem("Mini ECU", null, this.TStripMenuItem_MiniECU_Click);
this.TStripMenuItem_4CECU = new System.Windows.Forms.ToolStripMenuItem("4C ECU", null, this.TStripMenuItem_4CECU_Click);
this.TStripMenuItem_M5ECU = new System.Windows.Forms.ToolStripMenuItem("M5 ECU", null, this.TStripMenuItem_M5ECU_Click);
this.TSMenuItem_windows = new System.Windows.Forms.ToolStripMenuItem("Windows");
this.ToolStripMenuItem_H = new System.Windows.Forms.ToolStripMenuItem("H", null, this.ToolStripMenuItem_H_Click);
this.ToolStripMenuItem_V = new System.Windows.Forms.ToolStripMenuItem("V", null, this.ToolStripMenuItem_V_Click);
this.ToolStripMenuItem_S = new System.Windows.Forms.ToolStripMenuItem("S", null, this.ToolStripMenuItem_S_Click);
this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
this.ToolStripMenuItem_Msg = new System.Windows.Forms.ToolStripMenuItem("Message", null, this.ToolStripMenuItem_Msg_Click);
this.TSMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem("Help");
this.tSMenuItem_About = new System.Windows.Forms.ToolStripMenuItem("About", null, this.tSMenuItem_About_Click);
this.statusStrip_main = new System.Windows.Forms.StatusStrip();
this.port_status = new System.Windows.Forms.ToolStripStatusLabel();
this.splitter1 = new System.Windows.Forms.Splitter();
this.imageList_Log = new System.Windows.Forms.ImageList(this.components);
this.imageList_Table = new System.Windows.Forms.ImageList(this.components);
this.imageList_tree = new System.Windows.Forms.ImageList(this.components);
this.imageList_TSM = new System.Windows.Forms.ImageList(this.components);
this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
this.contextM_scopeset = new System.Windows.Forms.ContextMenuStrip(this.components);
this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
this.Timer_TryLinkFail = new System.Windows.Forms.Timer(this.components);
this.Timer_linkWatch = new System.Windows.Forms.Timer(this.components);
this.Timer_AT_index = new System.Windows.Forms.Timer(this.components);
this.timer_CheckAUP = new System.Windows.Forms.Timer(this.components);
this.panel3 = new System.Windows.Forms.Panel();
this.label6 = new System.Windows.Forms.Label();
this.TSComboBox_Port = new System.Windows.Forms.ComboBox();
this.button_mLink = new System.Windows.Forms.Button();
this.led_linkstatus = new System.Windows.Forms.Panel();
this.label_linklabel = new System.Windows.Forms.Label();
this.label_linkstatus = new System.Windows.Forms.Label();
this.button_mOpenMAP = new System.Windows.Forms.Button();
this.button_mSaveMAP = new System.Windows.Forms.Button();
this.button_mFlashMAP = new System.Windows.Forms.Button();
this.button_mReadAll = new System.Windows.Forms.Button();
this.button_WreiteAll = new System.Windows.Forms.Button();
this.button_Import = new System.Windows.Forms.Button();
this.button_LogData = new System.Windows.Forms.Button();
this.label_logtimer = new System.Windows.Forms.Label();
this.panel4 = new System.Windows.Forms.Panel();
this.label_Fuel_Tab1 = new System.Windows.Forms.Label();
this.label_IGT_Tab2 = new System.Windows.Forms.Label();
this.label_Set_Tab3 = new System.Windows.Forms.Label();
this.label_Malf_Tab4 = new System.Windows.Forms.Label();
this.label_Chart_Tab5 = new System.Windows.Forms.Label();
this.label_HEXFlash = new System.Windows.Forms.Label();
this.panel_gauge = new System.Windows.Forms.Panel();
this.meter_RPM = new NationalInstruments.UI.WindowsForms.Meter();
this.meter_TPS = new NationalInstruments.UI.WindowsForms.Meter();
this.meter_SA = new NationalInstruments.UI.WindowsForms.Meter();
this.meter_VSS = new NationalInstruments.UI.WindowsForms.Meter();
this.label_RPMValue = new System.Windows.Forms.Label();
this.label_TPSValue = new System.Windows.Forms.Label();
this.label_SAValue = new System.Windows.Forms.Label();
this.label_VssValue = new System.Windows.Forms.Label();
this.label7 = new System.Windows.Forms.Label();
this.label8 = new System.Windows.Forms.Label();
this.label9 = new System.Windows.Forms.Label();
this.label10 = new System.Windows.Forms.Label();
this.label2 = new System.Windows.Forms.Label();
this.label3 = new System.Windows.Forms.Label();
this.label12 = new System.Windows.Forms.Label();
this.label13 = new System.Windows.Forms.Label();
this.monitorBar1 = new talteTro.Gauge.MonitorBar();
this.monitorBar2 = new talteTro.Gauge.MonitorBar();
this.monitorBar3 = new talteTro.Gauge.MonitorBar();
this.panel1 = new System.Windows.Forms.Panel();
this.label1 = new System.Windows.Forms.Label();
this.label_V = new System.Windows.Forms.Label();
this.label4 = new System.Windows.Forms.Label();
this.monitorBar5 = new talteTro.Gauge.MonitorBar();
this.monitorBar6 = new talteTro.Gauge.MonitorBar();
this.monitorBar7 = new talteTro.Gauge.MonitorBar();
this.panel_logo = new System.Windows.Forms.Panel();
this.panel2 = new System.Windows.Forms.Panel();
this.progressBar_OE = new System.Windows.Forms.ProgressBar();
this.label_mapStarus = new System.Windows.Forms.Label();
this.menuStrip_tools.SuspendLayout();
this.SuspendLayout();
// 
// menuStrip_tools
// 
this.TSMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.tStripMenuItem_Open, this.toolStripSeparator1, this.tStripMenuItem_Save, this.tStripMenuItem_SaveAs, this.toolStripSeparator5, this.tStripMenuItem_Close});
this.toolStripMenuItem_pincode.DropDownItems.Add(this.toolStripTextBox_PINCodeSet);
this.toolStripTextBox_PINCodeSet.TextChanged += new System.EventHandler(this.toolStripTextBox_PINCodeSet_TextChanged);
this.TSMenuItem_Setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.TSMenuItem_Set_KeyNumber, this.toolStripSeparator12, this.toolStripMenuItem_pincode, this.toolStripSeparator11, this.TSMenuItem_DisablePMonitor});
this.TSMenuItem_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.toolStripMenuItem_Search, this.toolStripSeparator6, this.TStripMenuItem_TPSReset, this.TStripMenuItem_ReadAll, this.toolStripMenuItem_InjTest,
this.toolStripMenuItem_ECUMemory, this.ToolStripMenuItem_GearSetting, this.toolStripMenuItem_Gsensor, this.toolStripMenuItem_FinishLine,
this.toolStripMenuItem_ModuleList, this.toolStripSeparator8, this.toolStripMenuItem_OpQB, this.toolStripMenuItem_OpLapIv, this.toolStripMenuItem_LapViewPRO,
this.toolStripMenuItem_OpIv, this.toolStripMenuItem_Online, this.toolStripSeparator13, this.TStripMenuItem_tableDebug, this.TStripMenuItem_VariableDebug,
this.TStripMenuItem_MiniECU, this.TStripMenuItem_4CECU, this.TStripMenuItem_M5ECU});
this.TSMenuItem_windows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.ToolStripMenuItem_H, this.ToolStripMenuItem_V, this.ToolStripMenuItem_S, this.toolStripSeparator14, this.ToolStripMenuItem_Msg});
this.TSMenuItem_Help.DropDownItems.Add(this.tSMenuItem_About);
this.menuStrip_tools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
this.TSMenuItem_File, this.TSMenuItem_Setting, this.TSMenuItem_Tools, this.TSMenuItem_windows, this.TSMenuItem_Help});
this.menuStrip_tools.MdiWindowListItem = this.TSMenuItem_windows;
this.menuStrip_tools.Name = "menuStrip_tools";
// 
// panel3: port and buttons
// 
this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
this.panel3.Height = 36;
this.panel3.Name = "panel3";
this.label6.Text = "Port";
this.label6.AutoSize = true;
this.label6.Location = new System.Drawing.Point(6, 10);
this.TSComboBox_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.TSComboBox_Port.Location = new System.Drawing.Point(40, 6);
this.TSComboBox_Port.Size = new System.Drawing.Size(120, 21);
this.TSComboBox_Port.MouseEnter += new System.EventHandler(this.TSComboBox_Port_MouseEnter);
this.led_linkstatus.BackColor = System.Drawing.Color.Red;
this.led_linkstatus.Location = new System.Drawing.Point(250, 10);
this.led_linkstatus.Size = new System.Drawing.Size(14, 14);
this.label_linklabel.Text = "Link";
this.label_linklabel.AutoSize = true;
this.label_linklabel.Location = new System.Drawing.Point(268, 10);
this.label_linkstatus.Text = "Not linked";
this.label_linkstatus.AutoSize = true;
this.label_linkstatus.Location = new System.Drawing.Point(300, 10);
this.label_logtimer.AutoSize = true;
this.label_logtimer.Location = new System.Drawing.Point(1000, 10);
System.Windows.Forms.Button[] buttons = { this.button_mLink, this.button_mOpenMAP, this.button_mSaveMAP, this.button_mFlashMAP,
this.button_mReadAll, this.button_WreiteAll, this.button_Import, this.button_LogData };
string[] texts = { "Link", "Open MAP", "Save MAP", "Flash MAP", "Read All", "Write All", "Import", "Log" };
System.EventHandler[] clicks = { this.button_mLink_Click, this.button_mOpenMAP_Click, this.button_mSaveMAP_Click, this.button_mFlashMAP_Click,
this.button_mReadAll_Click, this.button_WreiteAll_Click, this.button_Import_Click, this.button_LogData_Click };
for (int i = 0; i < buttons.Length; i++)
{
buttons[i].Text = texts[i];
buttons[i].Size = new System.Drawing.Size(80, 26);
buttons[i].Location = new System.Drawing.Point(i == 0 ? 165 : 310 + i * 85, 4);
buttons[i].Click += clicks[i];
}
this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] { this.label6, this.TSComboBox_Port, this.led_linkstatus, this.label_linklabel,
this.label_linkstatus, this.label_logtimer });
this.panel3.Controls.AddRange(buttons);
// 
// panel4: tabs
// 
this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
this.panel4.Height = 26;
this.panel4.Name = "panel4";
System.Windows.Forms.Label[] tabs = { this.label_Fuel_Tab1, this.label_IGT_Tab2, this.label_Set_Tab3, this.label_Malf_Tab4, this.label_Chart_Tab5, this.label_HEXFlash };
string[] tabTexts = { "Fuel Table", "Ignition Table", "Setting", "Malfunction", "Chart", "HEX Flash" };
System.EventHandler[] tabClicks = { this.label_Fuel_Tab1_Click, this.label_IGT_Tab2_Click, this.label_Set_Tab3_Click, this.label_Malf_Tab4_Click,
this.label_Chart_Tab5_Click, this.label_HEXFlash_Click };
for (int i = 0; i < tabs.Length; i++)
{
tabs[i].Text = tabTexts[i];
tabs[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
tabs[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
tabs[i].Bounds = new System.Drawing.Rectangle(4 + i * 105, 2, 100, 22);
tabs[i].Click += tabClicks[i];
}
this.panel4.Controls.AddRange(tabs);
// 
// panel_gauge: meters, values and bars
// 
this.panel_gauge.Dock = System.Windows.Forms.DockStyle.Left;
this.panel_gauge.Width = 200;
this.panel_gauge.Name = "panel_gauge";
System.Windows.Forms.Control[] gauges = { this.meter_RPM, this.label_RPMValue, this.label7, this.meter_TPS, this.label_TPSValue, this.label8,
this.meter_SA, this.label_SAValue, this.label9, this.meter_VSS, this.label_VssValue, this.label10, this.monitorBar1, this.label2,
this.monitorBar2, this.label3, this.monitorBar3, this.label12, this.label13 };
for (int i = 0; i < gauges.Length; i++)
gauges[i].Bounds = new System.Drawing.Rectangle(5 + (i % 3) * 65, 5 + (i / 3) * 70, 60, gauges[i] is NationalInstruments.UI.WindowsForms.Meter ? 60 : 16);
this.label_RPMValue.Text = this.label_TPSValue.Text = this.label_SAValue.Text = this.label_VssValue.Text = "0";
this.panel_gauge.Controls.AddRange(gauges);
this.label_V.Text = "V";
System.Windows.Forms.Control[] gauges2 = { this.monitorBar5, this.label1, this.monitorBar6, this.label_V, this.monitorBar7, this.label4 };
for (int i = 0; i < gauges2.Length; i++)
gauges2[i].Bounds = new System.Drawing.Rectangle(5 + (i % 2) * 130, 4 + (i / 2) * 22, i % 2 == 0 ? 125 : 60, 16);
this.panel1.Controls.AddRange(gauges2);
this.panel1.Bounds = new System.Drawing.Rectangle(0, 470, 200, 70);
this.panel1.Name = "panel1";
this.panel_logo.Bounds = new System.Drawing.Rectangle(0, 545, 200, 60);
this.panel_logo.Name = "panel_logo";
this.panel_gauge.Controls.Add(this.panel1);
this.panel_gauge.Controls.Add(this.panel_logo);
this.splitter1.Dock = System.Windows.Forms.DockStyle.Left;
// 
// panel2: map status and progress
// 
this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
this.panel2.Height = 24;
this.panel2.Name = "panel2";
this.label_mapStarus.AutoSize = true;
this.label_mapStarus.Location = new System.Drawing.Point(6, 5);
this.label_mapStarus.Name = "label_mapStarus";
this.progressBar_OE.Dock = System.Windows.Forms.DockStyle.Right;
this.progressBar_OE.Width = 200;
this.panel2.Controls.Add(this.label_mapStarus);
this.panel2.Controls.Add(this.progressBar_OE);
this.statusStrip_main.Items.Add(this.port_status);
this.statusStrip_main.Name = "statusStrip_main";
// 
// timers and dialogs
// 
this.Timer_TryLinkFail.Tick += new System.EventHandler(this.Timer_TryLinkFail_Tick);
this.Timer_linkWatch.Tick += new System.EventHandler(this.Timer_linkWatch_Tick);
this.Timer_AT_index.Tick += new System.EventHandler(this.Timer_AT_index_Tick);
this.openFileDialog.Filter = "MAP files|*.*";
this.saveFileDialog.Filter = "MAP files|*.*";
// 
// Main
// 
this.ClientSize = new System.Drawing.Size(1280, 760);
this.Controls.Add(this.splitter1);
this.Controls.Add(this.panel_gauge);
this.Controls.Add(this.panel2);
this.Controls.Add(this.statusStrip_main);
this.Controls.Add(this.panel4);
this.Controls.Add(this.panel3);
this.Controls.Add(this.menuStrip_tools);
this.IsMdiContainer = true;
this.MainMenuStrip = this.menuStrip_tools;
this.Name = "Main";
this.Text = "talteTro";
this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
this.Load += new System.EventHandler(this.Main_Load);
this.menuStrip_tools.ResumeLayout(false);
this.menuStrip_tools.PerformLayout();
this.ResumeLayout(false);
this.PerformLayout();
}





public static string CheckAndAddMark(string tablename)
{
return null;
}




private TreeNode FindNode(TreeNode tnParent, string strValue)
{
return null;
}






private void OpenPeripheralForm()
{
// Recreated when it is missing or was disposed after the user closed it; otherwise the existing
// window is shown again.
if (mPeripheralForm == null || mPeripheralForm.IsDisposed) mPeripheralForm = new PeripheralForm();
mPeripheralForm.Show();
}




private void OpenTableForm(string TreeClickNodeName)
{
Form form;
// Only one Setting form is kept. A live one is just activated, even if TreeClickNodeName differs
// from the node it was built with.
if (CalTable_Dic.TryGetValue("Setting", out form) && !form.IsDisposed)
{
    form.Activate();
    return;
}
form = new DSet_TableForm(this, TreeClickNodeName, ref MFile, ref LocRM);
// button_resetISC_Click picks its editor list by the name's last digit: Setting is tab 3.
form.Name += 3;
form.MdiParent = this;
// Registered under "Setting" so the check above finds it next time; CalTable_Close removes this
// entry.
CalTable_Dic["Setting"] = form;
form.Show();
}


private bool ReqCheck_Injection_AngelControlType(string Tname)
{

return true;
}
//----publicFontF----




public Font Get_ResourcesFont(byte[] resource, float fontsize, ref FontFamily FF)
{
return null;
}








private void Load_FontData()
{

}






private void Port_Search()
{
string caption = "";
// The caption, passed by ref, is filled by SetPortNameValues but not used here.
string[] names = comm.SetPortNameValues(ref caption);
TSComboBox_Port.Items.Clear();
// The list is cleared first, so a null result leaves the combo box empty instead of showing stale
// ports.
if (names != null)
    TSComboBox_Port.Items.AddRange(names);
}




private void iLink_Communication_Start()
{


}

//-------------Fun-----------------

private void Start_Link()
{
// Works as a toggle: when a port is open, the click closes it, shows the unlinked state and stops.
if (Comm_Mix.IsPortOpen)
{
    comm.Close_Port();
    Comm_Mix.IsPortOpen = false;
    Port_Button_Control("Unlink");
    return;
}
// With no port selected nothing happens, and the UI keeps its unlinked look.
if (TSComboBox_Port.SelectedItem == null)
    return;
string port = TSComboBox_Port.SelectedItem.ToString();
comm.PortName = port;
// Names starting with "bluetooth" pass true as OpenPort's second argument. Whatever OpenPort
// returns becomes the shared open flag, so a failed open leaves the state unlinked.
Comm_Mix.IsPortOpen = comm.OpenPort(port, port.StartsWith("bluetooth"));
Port_Button_Control(Comm_Mix.IsPortOpen ? "Link" : "Unlink");
}




private void Timer_linkWatch_Tick(object sender, EventArgs e)
{
}




private void toolStripButton_PortRefresh_Click(object sender, EventArgs e)
{
}







private void Port_Button_Control(string status)
{
// Anything other than exactly "Link" counts as unlinked: red LED, "Not linked", and a button that
// offers Link again.
bool linked = status == "Link";
label_linkstatus.Text = linked ? "Linked" : "Not linked";
led_linkstatus.BackColor = linked ? Color.Lime : Color.Red;
button_mLink.Text = linked ? "Unlink" : "Link";
}



private void Insert_BTdeviceTo_PortComboBox(string BDev_inf)
{
}




public bool Childer_CmdOut(byte[] wData, string Ftype, string ChilderID)
{

return true;
}





public void Send_CMD(int id)
{

}





private byte[] getLogCmd_0x10()
{

return null;
}




public void LogReset_Check()
{



}








//Receive communication raw data(byte[] array)
private void comm_EventReturnDataStream(byte[] ReceivedData)
{
// The link can raise this off the UI thread. BeginInvoke queues the frame for the form's thread
// without making the sender wait, so the handlers below can touch controls safely.
if (InvokeRequired)
    BeginInvoke(ReceivedAction, ReceivedData);
else
    ReceivedAction(ReceivedData);
}




private void ReceivedData_Distributor(byte[] ReceivedData)
{
// The latest frame is kept in ecu_D for later readers. DGV_row is the frame length minus the data
// start offset minus 4, so a 20-byte frame with datastartidx 5 gives 11.
ecu_D.SysReadBuf = ReceivedData;
ecu_D.DGV_row = ReceivedData.Length - ecu_D.mOBD.datastartidx - 4;
foreach (Form f in Owner_And_MDIChild_Form())
{
    // Every open form of the three listed types gets the same frame; forms of other types never
    // see ECU data from here.
    if (f is DSet_TableForm)
        ((DSet_TableForm)f).Received_FormECU(ReceivedData);
    else if (f is talteTro.Melti_Table.QuickShift_Form)
        ((talteTro.Melti_Table.QuickShift_Form)f).Received_FormECU(ReceivedData);
    else if (f is Var_DebugForm)
        ((Var_DebugForm)f).Received_FormECU(ReceivedData);
}
}







private void GaugeValue_Update()
{

}






//---FlashFail------------------

private bool IsHEXFlashFailed(byte[] ReceivedData)
{

return true;
}


//--FlashFail------------------
private void GetFunBoxVer(byte[] ReceivedData)
{
}


//-----------------
private void ECU_Net_CheckTimer_Tick(object sender, EventArgs e)
{

}


private string getStringNumber(int Value, int length)
{
return null;
}


//---Air traffic---


private void AT_StatusControl()
{

}






private void Force_AT_Close()
{

}







//input form of KeyPanel
private void KeyPanel_Event_KeyEnter_Out(int keynumber, int oldNumber)
{
}



//---TryKeyFunction---DEMO

public void PortClose_for_KeyTryAbort(int mode)
{
}




private void Timer_TryLinkFail_Tick(object sender, EventArgs e)
{
}
//---TK---DEMO--End





public void Send_ECU_UpgradeCode(byte[] UpgradeSerial)
{
}


public void ShowUpgradeSuccess()
{
}



private bool Sof_AMS_TypeConfirm(int carID, string Calid)
{
return true;
}




private string Show_ECU_VehicleInf(int carid)
{
return null;
}



private string Show_MAP_VehicleInf(string carid)
{
return null;
}




private void button_mSaveMAP_Click(object sender, EventArgs e)
{
// The Save MAP button does exactly what File > Save does.
SaveAll_Click(sender, e);
}



private void SaveTableToAMSFile(string path)
{
// The path is set on MFile before SaveDatToFile, which takes no path argument, and it stays
// current for later Save clicks.
MFile.CurAMP_FilePath = path;
MFile.SaveDatToFile();
label_mapStarus.Text = Path.GetFileName(path);
}



private void button_mFlashMAP_Click(object sender, EventArgs e)
{
}


//Multi command
private void Create_MultiCMD(ArrayList ByteArrayList)
{

}



private void ReLinkECU(int ms)
{
}




private void ReLinkTimer_Tick(object sender, EventArgs e)
{
}



private void label_HEXFlash_Click(object sender, EventArgs e)
{
}




//---Ecu Flash test

public bool S19DataInitial(string FilePath)
{


return true;
}




private bool GetPageInf()
{

return true;
}







private bool GetDEETotalByte()
{

return true;
}







private bool GetBootKey()
{

return true;
}




private bool GetS19MultiArray(string S19path)
{

return true;
}








private bool Is_CarIDMatch(int ListCarid, int ECUCarid)
{

return true;
}




private void ConfirmBootKeyMatch(byte[] ReceivedData)
{

}




private void Confirm_PID_CarMode(byte[] ReceivedData)
{
}




private void E2sizeCheckWithECU()
{

}




public void ConfirmE2sizeMatch(byte[] ReceivedData)
{

}




private void S19_Process_ProgressChanged(object sender, ProgressChangedEventArgs e)
{

}




private void S19_Process_DoWork(object sender, DoWorkEventArgs e)
{
}



private void S19_Process_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
{
}





public void FlashS19ECUFeedback(byte[] ReceivedData)
{

}



public void ConfirmPageAddressMatch(byte[] ReceivedData)
{

}

//----------------------ECUFlash------End-----------------



private void button_LogData_Click(object sender, EventArgs e)
{
}

private void Write_LogFile(byte[] ReceivedData)
{
}






private void LogData_WriteFinish()
{
}


#endregion

public void Button_SetDisable(Button button, bool isenable)
{
}
}
}
