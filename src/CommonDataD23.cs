using System;
using System.Windows.Forms;
using talteTro.AMS;
namespace talteTro {
    /// <summary>
    /// 不同table之間共用的變數
    /// </summary>
    class CommonDataD23 : IDisposable {
        /// <summary>
        /// Dispose holds nothing itself; the arrays here are plain managed data that other code
        /// reads and writes directly.
        /// </summary>
        public void Dispose()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        // Track whether Dispose has been called.
        private bool disposed = false;
        /// <summary>
        /// 目前使用的TABLE名稱
        /// </summary>
        public string CurTableName;
        /// <summary>
        /// Subtract this from a row number before using it as an array index, so that tables
        /// numbered from 1 and from 0 share the same lookup code.
        /// </summary>
        public int TbValueStart_RowCount; // 代表值從 0 或 1 開始 (給矩陣取位置的時候用)
        /// <summary>
        /// 矩陣大小
        /// </summary>
        public string[] TableInf;
        /// <summary>
        /// 矩陣值
        /// </summary>
        public float[,] GF3MultiArray;
        /// <summary>
        /// 比例設定(1/Max)
        /// </summary>
        public float[] Scale_X;
        /// <summary>
        ///   比例設定(1/Max)
        /// </summary>
        public float[] Scale_Y;
        /// <summary>
        /// 目前座標與實際的短少Pixel數
        /// </summary>
        public int Scope_dynaX;
        /// <summary>
        /// Paired with Scope_dynaX for the vertical axis.
        /// </summary>
        public int Scope_dynaY;
        /// <summary>
        /// 目前Cell中心座標位置
        /// </summary>
        public int Scope_DrawPoint_X;
        public int Scope_DrawPoint_Y;
        /// <summary>
        /// X,Y軸最大最小值需要顯示為文字的Row&Col
        /// </summary>
        public int ScopeCenter_Col;
        /// <summary>
        /// The last-row and last-column pair keeps the previous position, so only the cells whose
        /// text changes are redrawn.
        /// </summary>
        public int ScopeCenter_Row;
        public int ScopeCenter_LastCol;
        public int ScopeCenter_LastRow;
        /// <summary>
        /// 值與demo座標比例設定
        /// </summary>
        public float Scope_Xmin;
        /// <summary>
        /// Scope_Xgap is the step between axis marks, so (Scope_Xmax - Scope_Xmin) / Scope_Xgap
        /// gives the number of divisions.
        /// </summary>
        public float Scope_Xmax;
        public float Scope_Xgap;
        public float Scope_Ymin;
        public float Scope_Ymax;
        public float Scope_Ygap;
        /// <summary>
        /// 校準區顯示位置
        /// </summary>
        public int CalAre_XPosition;
        public int CalAre_YPosition;
        public bool IsCalDraw_position;
        /// <summary>
        /// 橫式demo矩陣轉換設定
        /// </summary>
        public float startX;
        public float GapX;
        public float DrawMaxValue_X;
        public float DrawMinValue_X;
        public float DrawSlewValue_X;
        /// <summary>
        /// 使用者有修改過矩陣
        /// </summary>
        public bool Table_Modified;
        public bool Scope_En;                   //demo開關go on
        /// <summary>
        /// 傳送多筆資料 Buffer
        /// </summary>
        public byte[][] WeReMultiArray;             //用來放寫入命令的全域陣列，一次傳十行.開頭[0]=0x56，[1]=0x5c，[2]，[3] length，[4] target line，[5]=0xff.....
        /// <summary>
        /// Each row of WeReMultiArray is one whole write command, so this count matches the number
        /// of rows filled in.
        /// </summary>
        public int AllRowidx;                   //共有幾筆寫入命令
        /// <summary>
        /// Advances as each command goes out; sending is finished once it reaches AllRowidx.
        /// </summary>
        public int NowRowidx;                   //送出寫入命令會變化
        /// <summary>
        /// Counts down on each resend of the current command, so reset it before starting the next
        /// one.
        /// </summary>
        public int WeReRetryCount;          //寫入重送倒數
        public int WeReStatus;              //寫入命令狀態
        /// <summary>
        /// While this is set a batch is still being sent; starting another would overwrite
        /// WeReMultiArray and the indexes under it.
        /// </summary>
        public bool WeReIsProcessing;       //表示正在處理寫入矩阵步驟
        public bool Enable_ModifyMark;      //開啟/關閉 記號修改
        public bool CellTrackEn;            //打開/關閉 OV/FF 點的字樣追蹤
        public int CellTrack_Col;           //哪一Column的圖示將會會出現在z++上
        public int CellTrack_Row;           //哪一Row的圖示將會會出現在z++上
        public int CellTrack_InterruptDelay;

        public bool Syn_iView;              //iView的Cell位置有變動
        public int IconSwapidx;           //正在處理"圖示創建"時的檢查點

        /// <summary>
        /// One entry per table, so each table keeps its own sync setting.
        /// </summary>
        public string[] SynPara;          //不同表格的同步設定

        //===============SmartTuning相關修改===============
        public bool GetAvgAFRData;
        public bool SetSmartTuningButton;
        /// <summary>
        /// Outer index is the table and inner index the cell, the same layout as D3SysAFR.
        /// </summary>
        public float[][] D3AvgAFR;  

        //======追加 SMT系統每張3D表AFR填入值相關之列表及設定====//
        public float[][] D3SysAFR;
        //====================

        // ========== 追加AFR 自動送出相關  ============//
        public bool[] AutoSend;
        public bool IsAutoSendTransing;
        public bool AutoSend_waiting;
        public bool AutoSend_Enable;
        //========================================//

        public byte ShowAFR_Status;    //顯示 AFR 狀態(0:remove 1:New,2:Old,3:Show,4:Load)
        public bool InSTuningValueCal;  //目前正在ST數值計算中
        public bool KpressEn; //K鍵開關
        public bool Old_WBO2CL_status; //switchtype中，原本的WBO2CL狀態
        public bool Is_EETable; //switchtype是否為EEPTable
    }
}
