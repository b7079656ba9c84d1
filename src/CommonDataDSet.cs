/*
 * Holds the editing state of the open table window: table name and info row, the value grid, scope
 * and draw ranges, cell-track and auto-send flags, and the AFR arrays. It is a bag of public
 * fields. The table form works on one shared instance and passes it by reference to drawing,
 * writeback and debug helpers. Dispose only marks it as disposed.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using NationalInstruments.UI;

namespace talteTro
{
    class CommonDataDSet : IDisposable
    {
		private bool disposed = false;
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                }
                this.disposed = true;
            }
        }
		
	    public	string CurTableName;


		/// <summary>
		/// Row count of the value grid. The form copies that many entries from row 7 of
		/// GF3MultiArray and indexes the manager list with this value minus one, so it must be at
		/// least 1.
		/// </summary>
		public int TbValueStart_RowCount;

		/// <summary>
		/// Row of Main.Conventional.t2BytesTable for the current table. Slot 0 is the display name,
		/// and slots 13 to 18 and 21 to 23 feed the draw ranges and the table infos.
		/// </summary>
		public string[] TableInf;

		public float[,] GF3MultiArray;

		
		public int  Scope_dynaX;
		public int  Scope_dynaY;


		public int Scope_DrawPoint_X;
		public int Scope_DrawPoint_Y;
	

		public int ScopeCenter_Col;
		public int ScopeCenter_Row;
		public int ScopeCenter_LastCol;
		public int ScopeCenter_LastRow;

        public float Scope_Xmin;
        public float Scope_Xmax;
        public float Scope_Xgap;
        public float Scope_Ymin;
        public float Scope_Ymax;
        public float Scope_Ygap;

        public int CalAre_XPosition;  
        public int CalAre_YPosition;
        public bool IsCalDraw_position;

		public float startX;
		public float GapX;
		public float DrawMaxValue_X;	   //the max value at x axis of GraphArray
		public float DrawMinValue_X;	   //the min value at x axis of GraphArray

		public float DrawSlewValue_X;      //is a fixed slew step


		public  bool Table_Modified;
		public bool Scope_En;

		public byte[][] WeReMultiArray;
		public bool WeReIsProcessing;

		public bool Enable_ModifyMark;
		public bool CellTrackEn;
		public int CellTrack_Col;
		public int CellTrack_Row;
		public int CellTrack_InterruptDelay;
		public bool Syn_iView;
		public int IconSwapidx;

		public bool GetAvgAFRData;
		public bool SetSmartTuningButton;
		
		public bool IsAutoSendTransing;
		/// <summary>
		/// True while an auto-send cycle is in progress. Reset_AutoWR_Flag clears it so the next
		/// cycle can run.
		/// </summary>
		public bool AutoSend_waiting;
		public bool AutoSend_Enable;
		public float [][]D3AvgAFR;
		public float [][]D3SysAFR;
		public byte ShowAFR_Status;
		public bool InSTuningValueCal;
		public bool KpressEn;
        public bool Old_WBO2CL_status;
        public bool Is_EETable;
        public Table_Information Cur_WR_Tinf;
	}

}
