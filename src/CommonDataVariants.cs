/*
 * Two internal classes that hold state and contain no logic: every field is public and mutable, so
 * any code with a reference to an instance reads and writes it directly. Neither class has a
 * constructor or initializers, so ints start at 0, bools at false, the byte at 0, and every array
 * or string is null until a caller assigns it. No call order is enforced. Callers must allocate
 * each array before indexing it.
 */
using System;
using System.Windows.Forms;

namespace talteTro
{
    /// <summary>
    /// Its fields are a subset of those in CommonDataD23SA, with the same names and types. The two
    /// classes share no base type, so code written against one cannot accept the other.
    /// </summary>
    internal class CommonDataMalf : IDisposable
    {
        /// <summary>
        /// This is a rectangular array, so every row has the same length.
        /// </summary>
        public float[,] GF3MultiArray;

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

        public float DrawMaxValue_X;

        public float DrawMinValue_X;

        public float DrawSlewValue_X;

        public bool Table_Modified;

        public bool Scope_En;

        /// <summary>
        /// This is a jagged array. Each inner byte array is allocated separately and may have its
        /// own length, so a non-null outer array does not guarantee non-null rows.
        /// </summary>
        public byte[][] WeReMultiArray;

        public bool WeReIsProcessing;

        public bool Enable_ModifyMark;

        public bool CellTrackEn;

        public int CellTrack_Col;

        public int CellTrack_Row;

        public int CellTrack_InterruptDelay;

        public bool Syn_iView;

        public int IconSwapidx;

        public string[] SynPara;

        public bool GetAvgAFRData;

        public bool SetSmartTuningButton;

        /// <summary>
        /// Like SysAfrTables below, this is jagged, so each table's length must be checked on its
        /// own.
        /// </summary>
        public float[][] AvgAfrTables;

        public float[][] SysAfrTables;

        public bool IsAutoSendTransing;

        public bool AutoSend_waiting;

        public bool AutoSend_Enable;

        public byte ShowAFR_Status;

        public bool InSTuningValueCal;

        public bool KpressEn;

        public bool Old_WBO2CL_status;

        public bool Is_EETable;

        private bool disposed;

        public void Dispose()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
    /// <summary>
    /// This class repeats every field of CommonDataMalf. It adds table-description fields, axis
    /// scales, row counters, a retry count, a status value and a per-entry AutoSend array.
    /// </summary>
    internal class CommonDataD23SA : IDisposable
    {
        public string CurTableName;

        public int TbValueStart_RowCount;

        public string[] TableInf;

        public float[,] GF3MultiArray;

        /// <summary>
        /// Nothing here ties the lengths of Scale_X and Scale_Y to the dimensions of GF3MultiArray.
        /// </summary>
        public float[] Scale_X;

        public float[] Scale_Y;

        public int Scope_dynaX;

        public int Scope_dynaY;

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

        public float DrawMaxValue_X;

        public float DrawMinValue_X;

        public float DrawSlewValue_X;

        public bool Table_Modified;

        public bool Scope_En;

        public byte[][] WeReMultiArray;

        /// <summary>
        /// AllRowidx and NowRowidx both start at 0. Nothing in this class keeps NowRowidx within
        /// AllRowidx.
        /// </summary>
        public int AllRowidx;

        public int NowRowidx;

        public int WeReRetryCount;

        public int WeReStatus;

        public bool WeReIsProcessing;

        public bool Enable_ModifyMark;

        public bool CellTrackEn;

        public int CellTrack_Col;

        public int CellTrack_Row;

        public int CellTrack_InterruptDelay;

        public bool Syn_iView;

        public int IconSwapidx;

        public string[] SynPara;

        public bool GetAvgAFRData;

        public bool SetSmartTuningButton;

        public float[][] AvgAfrTables;

        public float[][] SysAfrTables;

        /// <summary>
        /// This per-entry array is separate from the AutoSend_Enable flag. Setting one does not
        /// change the other.
        /// </summary>
        public bool[] AutoSend;

        public bool IsAutoSendTransing;

        public bool AutoSend_waiting;

        public bool AutoSend_Enable;

        public byte ShowAFR_Status;

        public bool InSTuningValueCal;

        public bool KpressEn;

        public bool Old_WBO2CL_status;

        public bool Is_EETable;

        private bool disposed;

        public void Dispose()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
