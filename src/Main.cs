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
using System.Runtime.CompilerServices;

namespace talteTro
{
    public partial class Main : Form
    {
        //Singleton
        [MethodImpl(MethodImplOptions.NoInlining)]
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
        /// HexFailed is zero, so a status left at zero reads as a hex failure rather than as
        /// "none". MGUStatus_Non (0x80) is the distinct "no status" value and is what MGUStatus
        /// starts with.
        /// </summary>
        public const int MGUStatus_HexFailed = 0x0000;
        public const int MGUStatus_Ready = 0x0001;
        public const int MGUStatus_TableFailed = 0x0002;
        //Detect Function Box
        public const int DetectFunBox_UnDetect = 0x0000;
        /// <summary>
        /// The function box detection values run 0 to 3. UnDetect (0) is the starting value of
        /// DetectFunBoxVer, so a result of zero means no detection has happened yet.
        /// </summary>
        public const int DetectFunBox_Empty = 0x0001;
        public const int DetectFunBox_VerOld = 0x0002;
        public const int DetectFunBox_VerNew = 0x0003;
        public static int Des_Arayidx = 0;

        // os information--end


        private Thread T_PortSarch;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TSComboBox_Port_MouseEnter(object sender, EventArgs e)
        {

        }

//Communication--
	private System.Action<byte[]> ReceivedAction;
private System.Action<string> Action_OpenTable;
private Comm_Mix comm;
public RC1_Command RC_CMD;


        //Communication--end


        //Message form
MessageForm2 MsgForm;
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

public static bool Is_4CylECU = false;
public static bool Is_MGUECU = false;
/// <summary>
/// Starts at MGUStatus_Non, not zero. Zero is MGUStatus_HexFailed, so resetting this field to 0
/// would report a failed hex.
/// </summary>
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
static Main _instance;

public static ECU_Information EcuInf;
private List<byte[]> MessUpValue;

//Tab pare--start
//Tabs that user MUST to have.
public static string[] CustomerTabs = {"Fuel Table","Ignition Table","Setting","Malfunction"};
//Tabs that has been supported but not list in the customer use
public static string[] AllSupportTabs = {"Fuel Table","Ignition Table","Setting","Malfunction","Chart","HEXFlash"};
/// <summary>
/// Holds calibration forms keyed by tab name. The default string comparer is case-sensitive, so
/// keys must match the tab names in CustomerTabs / AllSupportTabs exactly.
/// </summary>
private Dictionary<string, Form> CalTabe_Dic = new Dictionary<string, Form>();
//Tab pare--end




bool ReadMalf_Running = false;
List<byte[]> ReadMalfVar;
int ReadMalfStatus = 0;

private Chart_Form Chart_Form;
AMPData_Analyze IP_MFile;
/// <summary>
/// A FIFO queue, so forms are taken back out in the order they were enqueued.
/// </summary>
Queue<Form> ImpFormQueue = new Queue<Form>();



AutoUpdate AUP;
/// <summary>
/// A Windows Forms timer raises Tick on the UI thread, so its handler may touch controls directly
/// but must not block.
/// </summary>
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
/// <summary>
/// These Windows Forms timers also tick on the UI thread; long work in their handlers stalls the
/// whole form.
/// </summary>
private System.Windows.Forms.Timer Timer_TryLinkFail;
public System.Windows.Forms.Timer Timer_linkWatch;
private System.Windows.Forms.Timer Timer_AT_index;
ProcessBarForm PrBarForm;
/// <summary>
/// Static, so one detected version is shared by every Main instance and survives closing a form.
/// </summary>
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
/// Installs font data from memory for this process only, without writing a font file. On success
/// pcFonts receives the number of fonts installed. The returned handle is zero on failure.
/// </summary>
[DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);




//----Constructor---
[MethodImpl(MethodImplOptions.NoInlining)]
public Main(string[] arg)
{
InitializeComponent();
// Assigned only after InitializeComponent returns. Code that reads _instance while the designer
// setup is still running sees the value held before this constructor, which is null for the first
// form.
_instance = this;
}
//----Constructor---End-

//Selection of language  "zh-CN"
/// <param name="Culture">such as zh-CN, en-US</param>
[MethodImpl(MethodImplOptions.NoInlining)]
private int Get_ParaDescription_idx(string Culture)
{
return 0;
}

[MethodImpl(MethodImplOptions.NoInlining)]
private void Main_FormClosing(object sender, FormClosingEventArgs e)
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripTextBox_PINCodeSet_TextChanged(object sender, EventArgs e)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripMenuItem_OpQB_Click(object sender, EventArgs e)
{
    Melti_Table.QuickShift_Form QSForm = new Melti_Table.QuickShift_Form(this, ref LocRM);
    QSForm.TSStatusLab = port_status;
    QSForm.MdiParent = this;
    QSForm.Show();
}

[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripMenuItem_OpLapIv_Click(object sender, EventArgs e)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripMenuItem_LapViewPRO_Click(object sender, EventArgs e)
{

}

[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripMenuItem_OpIv_Click(object sender, EventArgs e)
{

}
[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripMenuItem_Online_Click(object sender, EventArgs e)
{

}

[MethodImpl(MethodImplOptions.NoInlining)]
private void Program_Start(string ProName, bool NeedCheck = false, bool killReopen = false)
{
}



[MethodImpl(MethodImplOptions.NoInlining)]
private string Remove_Zh_Text(string Rowdata)
{
return null;
}








[MethodImpl(MethodImplOptions.NoInlining)]
private void Main_Load(object sender, EventArgs e)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
public void OSRPMChanged(double osrpm)
{

}






[MethodImpl(MethodImplOptions.NoInlining)]
private void CalTable_PreLoading()
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
private void CalTable_Close()
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
private bool Create_ReadAll_OE_CMD()
{
return true;
}


[MethodImpl(MethodImplOptions.NoInlining)]
private void LicenceChek_Timer_Tick(object sender, EventArgs e)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
private bool MACAddressMiss()
{

return true;
}







[MethodImpl(MethodImplOptions.NoInlining)]
private void Functions_HideSetting()
{

}




//-------------FFile----------------
[MethodImpl(MethodImplOptions.NoInlining)]
private void OpenDAT_Click(object sender, EventArgs e)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
private bool DO_FileOpen(String path)
{

return true;
}
//------End------FFile----------------



[MethodImpl(MethodImplOptions.NoInlining)]
private void tStripMenuItem_SaveAs_Click(object sender, EventArgs e)
{

}

[MethodImpl(MethodImplOptions.NoInlining)]
public void Save_ECU_internal_AMS(AMPData_DummyAnalyze MFileDummy)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
public Dictionary<string, QbVersion> Analyze_XML(string filepath)
{
return null;
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void SaveAll_Click(object sender, EventArgs e)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
public void SaveTableValueToFile()
{


}


[MethodImpl(MethodImplOptions.NoInlining)]
private void tStripMenuItem_Close_Click(object sender, EventArgs e)
{
}

[MethodImpl(MethodImplOptions.NoInlining)]
private void Create_FileMessageForm()
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
public void ForceClose()
{

}


//--------KEY-----------
[MethodImpl(MethodImplOptions.NoInlining)]
public string String_UnLock(string RawData, ref int lockID, string F_Ext)
{
return null;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public string String_Lock(string EncodeData)
{
return null;
}
//--------KEY---End---



[MethodImpl(MethodImplOptions.NoInlining)]
private void TSMenuItem_Set_KeyNumber_Click(object sender, EventArgs e)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
public void TStripMenuItem_tableDebug_Click(object sender, EventArgs e)
{
}

[MethodImpl(MethodImplOptions.NoInlining)]
public void TStripMenuItem_VariableDebug_Click(object sender, EventArgs e)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
public void Show_Message(int msgID)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
private string ByteToHex(byte[] comByte)
{
return null;
}

[MethodImpl(MethodImplOptions.NoInlining)]
private void SVarForm_LogVariables_Return(Single LogSpeed_ms, int LogTime, string LogPath)
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void button_LogRecord_Click(object sender, EventArgs e)
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void button_LogStop_Click(object sender, EventArgs e)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
private void Do_LogStop(bool wait)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void button_LogStart_Click(object sender, EventArgs e)
{
}


//--Malf--
[MethodImpl(MethodImplOptions.NoInlining)]
private void ReadAll_Malf(string status)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
private void MalfBit_Analyze(byte[] rxdata)
{

}
//--Malf---------end









[MethodImpl(MethodImplOptions.NoInlining)]
private byte[] GetReadVarCmd(string[] vinf)
{
return null;
}


[MethodImpl(MethodImplOptions.NoInlining)]
private float Set_DgvLogValue(DataGridViewRow dgvrow, ref byte[] ReceivedData, ref int seq, ref long vCount)
{
return 0;
}





[MethodImpl(MethodImplOptions.NoInlining)]
private float Set_DgvLogValueBit(DataGridViewRow dgvrow, long vCount)
{
return 0;
}






[MethodImpl(MethodImplOptions.NoInlining)]
private void Log_Button_Control(string status)
{
}








[MethodImpl(MethodImplOptions.NoInlining)]
private void LogFileHeadSet()
{
}




//-------Update table----
[MethodImpl(MethodImplOptions.NoInlining)]
public void toolStripButton_TbUpdate_Click(object sender, EventArgs e)
{

}







//-------FLASH-------------------------------
[MethodImpl(MethodImplOptions.NoInlining)]
private void FlashAMP_DoWork(object sender, DoWorkEventArgs e)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void FlashAMP_ProgressChanged(object sender, ProgressChangedEventArgs e)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
private void FlashAMP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
{
}






[MethodImpl(MethodImplOptions.NoInlining)]
private void GetFlashByteArrayAndID(ArrayList ByteArrayList)
{
}






[MethodImpl(MethodImplOptions.NoInlining)]
private void FlashAMP_CMD_Return(byte[] ReceivedData)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
private byte[] Get_Flash_CMD()
{
return null;
}



//-------End------FLASH-------------------------------







[MethodImpl(MethodImplOptions.NoInlining)]
private void TStripMenuItem_ReadAll_Click(object sender, EventArgs e)
{
}



[MethodImpl(MethodImplOptions.NoInlining)]
private bool Create_ReadAll_CMD()
{
return true;
}




[MethodImpl(MethodImplOptions.NoInlining)]
private int GetRowidxOfSendArray()
{
return 0;
}


[MethodImpl(MethodImplOptions.NoInlining)]
private int GetRowidxOfSendArray_OE()
{
return 0;
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void Sratr_Read_All_Paras()
{
}







[MethodImpl(MethodImplOptions.NoInlining)]
private void ReadAll_DoWork(object sender, DoWorkEventArgs e)
{
}






[MethodImpl(MethodImplOptions.NoInlining)]
private void ReadAll_ProgressChanged(object sender, ProgressChangedEventArgs e)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
private void ReadAll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void ReadALL_CMD_Return(byte[] ReceivedData)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void CloaseAllWindows()
{
}


//Injection test
[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripMenuItem_InjTest_Click(object sender, EventArgs e)
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripButton_ShowDash_Click(object sender, EventArgs e)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void Dashboard_FormClosing(object sender, FormClosingEventArgs e)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
private void ToolStripMenuItem_H_Click(object sender, EventArgs e)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
private void ToolStripMenuItem_V_Click(object sender, EventArgs e)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
private void ToolStripMenuItem_S_Click(object sender, EventArgs e)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
private void tSMenuItem_About_Click(object sender, EventArgs e)
{
}





[MethodImpl(MethodImplOptions.NoInlining)]
private void TSMenuItem_DisablePMonitor_Click(object sender, EventArgs e)
{
}



[MethodImpl(MethodImplOptions.NoInlining)]
private void ToolStripMenuItem_Msg_Click(object sender, EventArgs e)
{

}








[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripButton_AT_Click(object sender, EventArgs e)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
private void Timer_AT_index_Tick(object sender, EventArgs e)
{
}
//------Air traffic---End-------------------




[MethodImpl(MethodImplOptions.NoInlining)]
private void TStripMenuItem_MiniECU_Click(object sender, EventArgs e)
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void TStripMenuItem_TPSReset_Click(object sender, EventArgs e)
{

}

[MethodImpl(MethodImplOptions.NoInlining)]
private void TStripMenuItem_M5ECU_Click(object sender, EventArgs e)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
private void TStripMenuItem_4CECU_Click(object sender, EventArgs e)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
private void ToolStripMenuItem_GearSetting_Click(object sender, EventArgs e)
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripMenuItem_Gsensor_Click(object sender, EventArgs e)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripMenuItem_FinishLine_Click(object sender, EventArgs e)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripMenuItem_ModuleList_Click(object sender, EventArgs e)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
private void set_MAP_StatusBar(int mode3value)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
public Form[] Ower_And_MDIChlid_Form()
{
return null;
}


//Read Malfunction code------Start 
[MethodImpl(MethodImplOptions.NoInlining)]
private void button_ReadMalfCode_Click(object sender, EventArgs e)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
private void RedMalfTimer_Tick(object sender, EventArgs e)
{
}
//Read Malfunction code------End
//-------Tab Mode selection-change page


[MethodImpl(MethodImplOptions.NoInlining)]
private void label_Fuel_Tab1_Click(object sender, EventArgs e)
{
}



[MethodImpl(MethodImplOptions.NoInlining)]
private void label_IGT_Tab2_Click(object sender, EventArgs e)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
private void label_Set_Tab3_Click(object sender, EventArgs e)
{
}



[MethodImpl(MethodImplOptions.NoInlining)]
private void label_Malf_Tab4_Click(object sender, EventArgs e)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void label_Chart_Tab5_Click(object sender, EventArgs e)
{
}

//-------End--Tab Mode selection--



[MethodImpl(MethodImplOptions.NoInlining)]
private void button_Import_Click(object sender, EventArgs e)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void Import_FileOpen(string path)
{
}






[MethodImpl(MethodImplOptions.NoInlining)]
private void Import_Table_and_WriteOut(AMPData_Analyze imp_MFile)
{

}








[MethodImpl(MethodImplOptions.NoInlining)]
private void CleanAllMPAInf()
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void button_mOpenMAP_Click(object sender, EventArgs e)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void button_mReadAll_Click(object sender, EventArgs e)
{
}

//-------End-----Read serial inf



[MethodImpl(MethodImplOptions.NoInlining)]
private void button_WreiteAll_Click(object sender, EventArgs e)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
private void Kick_Table_WriteOut()
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void Button_Port_UNLINK_Click(object sender, EventArgs e)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
private void button_mLink_Click(object sender, EventArgs e)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
private void Run_AUPCheck(int delayT)
{
}





[MethodImpl(MethodImplOptions.NoInlining)]
private void Reset_AUP()
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
public void RequestAutoVerConvert(string EcuCAL_ID)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static void writeMsg(RichTextBox richTextBox, string msg, Color color)
{


}


[MethodImpl(MethodImplOptions.NoInlining)]
#region Windows Form Designer generated code
protected override void Dispose(bool disposing)
{
}





[MethodImpl(MethodImplOptions.NoInlining)]
private void InitializeComponent()
{
}





[MethodImpl(MethodImplOptions.NoInlining)]
public static string CheckAndAddMark(string tablename)
{
return null;
}




[MethodImpl(MethodImplOptions.NoInlining)]
private TreeNode FindNode(TreeNode tnParent, string strValue)
{
return null;
}






[MethodImpl(MethodImplOptions.NoInlining)]
private void OpenPeripheralForm()
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void OpenTableForm(string TreeClickNodeName)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
private bool ReqCheck_Injection_AngelControlType(string Tname)
{

return true;
}
//----publicFontF----




[MethodImpl(MethodImplOptions.NoInlining)]
public Font Get_ResourcesFont(byte[] resource, float fontsize, ref FontFamily FF)
{
return null;
}








[MethodImpl(MethodImplOptions.NoInlining)]
private void Load_FontData()
{

}






[MethodImpl(MethodImplOptions.NoInlining)]
private void Port_Search()
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void iLink_Communication_Start()
{


}

//-------------Fun-----------------

[MethodImpl(MethodImplOptions.NoInlining)]
private void Start_Link()
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void Timer_linkWatch_Tick(object sender, EventArgs e)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void toolStripButton_PortRefresh_Click(object sender, EventArgs e)
{
}







[MethodImpl(MethodImplOptions.NoInlining)]
private void Port_Button_Control(string status)
{
}



[MethodImpl(MethodImplOptions.NoInlining)]
private void Insert_BTdeviceTo_PortComboBox(string BDev_inf)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
public bool Childer_CmdOut(byte[] wData, string Ftype, string ChilderID)
{

return true;
}





[MethodImpl(MethodImplOptions.NoInlining)]
public void Send_CMD(int id)
{

}





[MethodImpl(MethodImplOptions.NoInlining)]
private byte[] getLogCmd_0x10()
{

return null;
}




[MethodImpl(MethodImplOptions.NoInlining)]
public void LogReset_Check()
{



}








//Receive communication raw data(byte[] array)
[MethodImpl(MethodImplOptions.NoInlining)]
private void comm_EventReturnDataStream(byte[] ReceivedData)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void ReceivedData_Distributor(byte[] ReceivedData)
{
}







[MethodImpl(MethodImplOptions.NoInlining)]
private void GaugeValue_Update()
{

}






//---FlashFail------------------

[MethodImpl(MethodImplOptions.NoInlining)]
private bool IsHEXFlashFailed(byte[] ReceivedData)
{

return true;
}


//--FlashFail------------------
[MethodImpl(MethodImplOptions.NoInlining)]
private void GetFunBoxVer(byte[] ReceivedData)
{
}


//-----------------
[MethodImpl(MethodImplOptions.NoInlining)]
private void ECU_Net_ChaekTimer_Tick(object sender, EventArgs e)
{

}


[MethodImpl(MethodImplOptions.NoInlining)]
private string getStringNumber(int Value, int length)
{
return null;
}


//---Air traffic---


[MethodImpl(MethodImplOptions.NoInlining)]
private void AT_StatusControl()
{

}






[MethodImpl(MethodImplOptions.NoInlining)]
private void Force_AT_Close()
{

}







//input form of KeyPanel
[MethodImpl(MethodImplOptions.NoInlining)]
private void KeyPanel_Event_KeyEnter_Out(int keynumber, int oldNumber)
{
}



//---TryKeyFunction---DEMO

[MethodImpl(MethodImplOptions.NoInlining)]
public void PortClose_for_KeyTryAbort(int mode)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void Timer_TryLinkFail_Tick(object sender, EventArgs e)
{
}
//---TK---DEMO--End





[MethodImpl(MethodImplOptions.NoInlining)]
public void Send_ECU_UpgradeCode(byte[] UpgradeSerial)
{
}


[MethodImpl(MethodImplOptions.NoInlining)]
public void ShowUpgradeSuccess()
{
}



[MethodImpl(MethodImplOptions.NoInlining)]
private bool Sof_AMS_TypeConfirm(int carID, string Calid)
{
return true;
}




[MethodImpl(MethodImplOptions.NoInlining)]
private string Show_ECU_VehicleInf(int carid)
{
return null;
}



[MethodImpl(MethodImplOptions.NoInlining)]
private string Show_MAP_VehicleInf(string carid)
{
return null;
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void button_mSaveMAP_Click(object sender, EventArgs e)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
private void SaveTableToAMSFile(string path)
{
}



[MethodImpl(MethodImplOptions.NoInlining)]
private void button_mFlashMAP_Click(object sender, EventArgs e)
{
}


//Multi command
[MethodImpl(MethodImplOptions.NoInlining)]
private void Create_MultiCMD(ArrayList ByteArrayList)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
private void ReLinkECU(int ms)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void ReLinkTimer_Tick(object sender, EventArgs e)
{
}



[MethodImpl(MethodImplOptions.NoInlining)]
private void label_HEXFlash_Click(object sender, EventArgs e)
{
}




//---Ecu Flash test

[MethodImpl(MethodImplOptions.NoInlining)]
public bool S19DataInitial(string FilePath)
{


return true;
}




[MethodImpl(MethodImplOptions.NoInlining)]
private bool GetPageInf()
{

return true;
}







[MethodImpl(MethodImplOptions.NoInlining)]
private bool GetDEETotalByte()
{

return true;
}







[MethodImpl(MethodImplOptions.NoInlining)]
private bool GetBootKey()
{

return true;
}




[MethodImpl(MethodImplOptions.NoInlining)]
private bool GetS19MultiArray(string S19path)
{

return true;
}








[MethodImpl(MethodImplOptions.NoInlining)]
private bool Is_CarIDMatch(int ListCarid, int ECUCarid)
{

return true;
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void ConfirmBootKeyMatch(byte[] ReceivedData)
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void Confirm_PID_CarMode(byte[] ReceivedData)
{
}




[MethodImpl(MethodImplOptions.NoInlining)]
private void E2sizeCheckWithECU()
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
public void ConfirmE2sizeMatch(byte[] ReceivedData)
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void S19_Process_ProgressChanged(object sender, ProgressChangedEventArgs e)
{

}




[MethodImpl(MethodImplOptions.NoInlining)]
private void S19_Process_DoWork(object sender, DoWorkEventArgs e)
{
}



[MethodImpl(MethodImplOptions.NoInlining)]
private void S19_Process_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
{
}





[MethodImpl(MethodImplOptions.NoInlining)]
public void FlashS19ECUFeedback(byte[] ReceivedData)
{

}



[MethodImpl(MethodImplOptions.NoInlining)]
public void ConfirmPageAddressMatch(byte[] ReceivedData)
{

}

//----------------------ECUFlash------End-----------------



[MethodImpl(MethodImplOptions.NoInlining)]
private void button_LogData_Click(object sender, EventArgs e)
{
}

[MethodImpl(MethodImplOptions.NoInlining)]
private void Write_LogFile(byte[] ReceivedData)
{
}






[MethodImpl(MethodImplOptions.NoInlining)]
private void LogData_WriteFinish()
{
}


#endregion

[MethodImpl(MethodImplOptions.NoInlining)]
public void Button_SetDisable(Button button, bool isenable)
{
}
}
}
