/*
 * Draws a horizontal slider with a gray base line and two draggable vertical markers, blue for the
 * left value and red for the right, each holding a position as a 0 to 1 rate along the line.
 * Pressing the mouse inside a marker's hit box starts its drag, mouse moves turn the cursor X into
 * a clamped rate, and releasing the button repaints and raises AdjNeedle_Changed with both rates.
 * Each marker places itself from the shared base line's endpoints, so the base line must be laid
 * out before any rate is set; Position_Init does this on construction and on every resize. VarInf,
 * in the second namespace, builds one variable's metadata from a split text row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using talteTro.AMS;

namespace talteTro
{
    public partial class ASliderBar_Drag : Control
    {
        #region Initialize
        private System.ComponentModel.IContainer components = null;
        #endregion


        #region Variable
        private BaseLineBar BaseLine;
        private BarAdj AdjBar_L;
        private BarAdj AdjBar_R;
        private BarAdj AdjBar_Cent;

        public string[] CurScale;       //呼叫此Control時的尺度
        /// <summary>
        /// Each label array holds 11 entries, running from zero to the full range of its unit.
        /// </summary>
        private string[] Distance_1000m = { "0m", "100m", "200m", "300m", "400m", "500m", "600m", "700m", "800m", "900m", "1000m" };
        private string[] Distance_1mi = { "0ft", "200ft", "400ft", "500ft", "800ft", "1000ft", "1200ft", "1500ft", "1800ft", "2000ft", "5279.88ft" };
        private string[] Speed_200kph = { "0kph", "20kph", "40kph", "60kph", "80kph", "100kph", "120kph", "140kph", "160kph", "180kph", "200kph" };    //Speed_km
        private string[] Speed_120mph = { "0mph", "10mph", "20mph", "30mph", "40mph", "50mph", "60mph", "70mph", "80mph", "90mph", "120mph" };     //Speed_mi
        private Font ScaleFont;
        private SolidBrush NumberBrush;
        private static int MaxBarValue = 1000;
        private float R_Default_rate;
        private float L_Default_rate;
        /// <summary>
        /// Handlers receive the left rate first and the right rate second; a drag keeps both within
        /// 0 to 1.
        /// </summary>
        public event _AdjNeedle_Changed AdjNeedle_Changed;          //事件
        private _AdjNeedle_Changed InnerNeedle_Changed;      //內部事件
        private int L_ScaleIndex;
        private int R_ScaleIndex;
        public string UnitShow;
        private float GapLimit_rate;
        private bool IsSpeedModel;
        #endregion

        #region Auto generate
        protected override void Dispose(bool disposing)
        {
            // Dispose may run more than once; a freed buffer is forgotten so it is not freed twice.
            foreach (BarAdj bar in new BarAdj[] { AdjBar_L, AdjBar_R })
            {
                // The buffers are unmanaged memory, so they are freed whether or not disposing is
                // true.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(bar.BarPositionMarshalingPtr);
                bar.BarPositionMarshalingPtr = IntPtr.Zero;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// BaseLine is created before the markers because each marker keeps it as BBLine and its
        /// PositionRate setter reads BBLine's endpoints. Resize is wired to Position_Init so the
        /// geometry follows the control's size.
        /// </summary>
        private void InitializeComponent()
        {
            BaseLine = new BaseLineBar { BarPen = new Pen(Color.Gray, 3) };
            AdjBar_L = new BarAdj { BBLine = BaseLine, AdjPen = new Pen(Color.Blue, 3) };
            AdjBar_R = new BarAdj { BBLine = BaseLine, AdjPen = new Pen(Color.Red, 3) };
            DoubleBuffered = true;
            MouseDown += ASliderBar_QS_MouseDown;
            MouseMove += ASliderBar_QS_MouseMove;
            MouseUp += ASliderBar_QS_MouseUp;
            Paint += ASliderBar_QS_Paint;
            Resize += delegate { Position_Init(); };
        }
        #endregion

        #region constructor
        public ASliderBar_Drag()
        {
            InitializeComponent();
            // Position_Init dereferences BaseLine and AdjBar_L, so it must run after
            // InitializeComponent has created them.
            Position_Init();
        }
        #endregion

        /// <summary>
        /// 設定容許移動範圍
        /// </summary>
        /// <param name="min">最小值</param>
        /// <param name="max">最大值</param>
        public void Set_Scaleindex(int max, int min)
        {

        }

        /// <summary>
        /// 設置尺度
        /// </summary>
        /// <param name="IsSI">SI單位(n kpa, m)</param>
        /// <param name="IsSpeed">車速單位?</param>
        public void Set_ScaleType(bool IsSI, bool IsSpeed)
        {

        }

        /// <summary>
        /// 按比例位置尺度
        /// </summary>
        private void Cal_AdjBar_Position(bool IsSpeed)
        {

        }

        /// <summary>
        /// BAR MouseUp EVENT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ASliderBar_QS_MouseUp(object sender, MouseEventArgs e)
        {
            // A release with no drag in progress raises no event, so clicks away from the markers
            // stay silent.
            if (AdjBar_L.In_Drag || AdjBar_R.In_Drag)
            {
                // Both flags are cleared so that no marker follows later mouse moves until a new
                // press lands on it.
                AdjBar_L.In_Drag = AdjBar_R.In_Drag = false;
                Needle_Change(true);
            }
        }

        private bool AdjGapLimitCheck(float rate_L, float rate_R, float mingap)
        {
            return true;
        }

        /// <summary>
        /// 調整指標
        /// </summary>
        private void Needle_Change(bool NeedAutoSend)
        {
            Invalidate();
            // The null check keeps the call from failing when nothing has subscribed; NeedAutoSend
            // lets a caller repaint without notifying.
            if (NeedAutoSend && AdjNeedle_Changed != null)
                AdjNeedle_Changed(AdjBar_L.PositionRate, AdjBar_R.PositionRate);
        }

        /// <summary>
        /// BAR MouseMove EVENT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ASliderBar_QS_MouseMove(object sender, MouseEventArgs e)
        {
            foreach (BarAdj bar in new BarAdj[] { AdjBar_L, AdjBar_R })
            {
                if (bar.In_Drag)
                {
                    // The float cast avoids integer division. Example with width 224 and
                    // Adj_Half_Height 12: the line runs from X 12 to X 212, a span of 200. A
                    // cursor at X 112 gives 100 / 200 = 0.5, and a cursor at X 5 gives a negative
                    // rate that is clamped to 0.
                    bar.PositionRate = Math.Min(1, Math.Max(0, (e.X - BaseLine.st_P.X) / (float)(BaseLine.end_P.X - BaseLine.st_P.X)));
                    // Moves only repaint; listeners are told on mouse up.
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// RL的LIST，LIST[?]的第?個
        /// </summary>
        /// <param name="RL"></param>
        /// <param name="idx"></param>
        public void Set_AdjIndex(string RL, int idx)
        {

        }

        /// <summary>
        /// BAR MouseDOWN EVENT
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ASliderBar_QS_MouseDown(object sender, MouseEventArgs e)
        {
            // The left marker is tested first and the loop returns on the first hit, so only one
            // marker drags at a time and the left one wins where they overlap.
            foreach (BarAdj bar in new BarAdj[] { AdjBar_L, AdjBar_R })
            {
                if (e.X >= bar.Left && e.X <= bar.Right && e.Y >= bar.Top && e.Y <= bar.Bottom)
                {
                    bar.In_Drag = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 繪圖 PaintEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ASliderBar_QS_Paint(object sender, PaintEventArgs e)
        {
            // The base line is drawn first so that both markers are painted on top of it.
            e.Graphics.DrawLine(BaseLine.BarPen, BaseLine.st_P, BaseLine.end_P);
            e.Graphics.DrawLine(AdjBar_L.AdjPen, AdjBar_L.st_P, AdjBar_L.end_P);
            e.Graphics.DrawLine(AdjBar_R.AdjPen, AdjBar_R.st_P, AdjBar_R.end_P);
        }

        /// <summary>
        /// 初始化位置
        /// </summary>
        private void Position_Init()
        {
            // The line is inset by the marker half height at each end and centered vertically.
            // With width 224 and height 40 it runs from (12, 20) to (212, 20).
            BaseLine.st_P = new Point(AdjBar_L.Adj_Half_Height, Height / 2);
            BaseLine.end_P = new Point(Width - AdjBar_L.Adj_Half_Height, Height / 2);
            // Reapplying the rates recomputes the marker points for the new line. Because the
            // defaults are used, a resize puts the markers back at their default positions and
            // drops any dragged ones.
            AdjBar_L.PositionRate = L_Default_rate;
            AdjBar_R.PositionRate = R_Default_rate;
        }

        #region 對外公開
        /// <summary>
        /// 目前已選定速限。
        /// </summary>
        /// <param name="rate"></param>
        public void setNeedle_PositionRate(float rate)
        {

        }

        /// <summary>
        /// 目前已選定速限。
        /// </summary>
        /// <param name="rate"></param>
        public void setAdj_L_PositionRate(float rate)
        {

        }

        /// <summary>
        /// 目前已選定速限。
        /// </summary>
        /// <param name="rate"></param>
        public void setAdj_R_PositionRate(float rate)
        {

        }

        /// <summary>
        /// 歸一化後的現在值。
        /// </summary>
        public float getAdj_R_PositionRate()
        {
            return 0;
        }
        public float getAdj_L_PositionRate()
        {
            return 0;
        }
        #endregion
    }

    #region BaseLineBar
    partial class ASliderBar_Drag
    {
        /// <summary>
        /// Holds the pen and the two endpoints of the track; st_P and end_P share one Y, and the
        /// markers are measured along their X span.
        /// </summary>
        public class BaseLineBar
        {
            public Pen BarPen;
            public Pen BarPen_bg;
            public Point st_P;
            public Point end_P;
        }
    }
    #endregion

    #region BarAdj
    partial class ASliderBar_Drag
    {
        public partial class BarAdj
        {
            //-----------------------------[BBLine架構]----------------------------//
            public BaseLineBar BBLine;
            //-------------指針高度.---------------//
            public int Adj_Half_Height = 12;
            //---------------筆-----------------//
            public Pen AdjPen;
            public Pen AdjPen_bg;
            //-------------定位點-----------------//
            public Point st_P;
            /// <summary>
            /// st_P is the marker's top end and end_P its bottom end, both on the same X.
            /// </summary>
            public Point end_P;
            //----------------------------------//
            public int Dow_X;
            //---------------------------------//
            public bool IsHover;
            /// <summary>
            /// Set by a mouse press inside the hit box and cleared on release; while true, mouse
            /// moves reposition this marker.
            /// </summary>
            public bool	In_Drag;
            //---------------------------------//
            private float _PositionRate;
            /// <summary>
            /// 正規化的比率
            /// </summary>
            public float PositionRate
            {
                get
                {
                    return _PositionRate;
                }
                set
                {
                    // The value is stored unclamped; the drag path clamps it to 0 to 1 before
                    // assigning.
                    _PositionRate = value;
                    // The X is truncated toward zero. Example: a line from 12 to 212 at rate 0.333
                    // gives 12 + (int)66.6 = 78.
                    int x = BBLine.st_P.X + (int)((BBLine.end_P.X - BBLine.st_P.X) * value);
                    // The marker spans twice Adj_Half_Height, 24 pixels by default, centered on
                    // the base line's Y.
                    st_P = new Point(x, BBLine.st_P.Y - Adj_Half_Height);
                    end_P = new Point(x, BBLine.st_P.Y + Adj_Half_Height);
                }
            }
            public int Left
            {
                get
                {
                    // Integer division halves the half height, so with 12 the hit box is 12 pixels
                    // wide while it is 24 tall.
                    return st_P.X - Adj_Half_Height / 2;
                }
            }
            public int Right
            {
                get
                {
                    return st_P.X + Adj_Half_Height / 2;
                }
            }
            /// <summary>
            /// Top and Bottom reuse the marker's own endpoints, so the hit box height always
            /// matches the drawn line.
            /// </summary>
            public int Top
            {
                get
                {
                    return st_P.Y;
                }
            }
            public int Bottom
            {
                get
                {
                    return end_P.Y;
                }
            }
            public string AdjValue
            {
                get
                {
                    return null;
                }
            }
        }
    }
    #endregion
}
namespace talteTro.AMS
{
    public class VarInf
    {
        #region "變數宣告"
        public string VarName;
        public int ID;//CellByte   ID
        public double Max;
        public double Min;
        public float Gain;//Gain
        public float Offset;//Offset
        public string Unit;//Unit
        public string TypeGroup; //主groupname
        public int Dec;//點後有效位數
        /// <summary>
        /// Cell Byte Number
        /// </summary>
        public int CellByte;
        public string Mark;//當此ID有效時，是哪個mark有效
        public readonly int BitNum;//此ID於ID_Bit_Map中占第幾bit，-1表示不是ID_Bit_Map
        public List<VarInf> BitList;//ID_Bit_Map的bit集合

        #endregion

        private double _value = 0;
        private VarInf _parentByte;
        /// <summary>
        /// The row must have at least 13 entries. Entries 1 and 2 are parsed as hexadecimal, so
        /// "1A" gives 26, and the float and double parses use the current culture's number format.
        /// An entry that is missing or malformed throws, leaving no object.
        /// </summary>
        public VarInf(string[] infline)
        {
            VarName = infline[0];
            ID = Convert.ToInt32(infline[1], 16);
            CellByte = Convert.ToInt32(infline[2], 16);
            Gain = float.Parse(infline[3]);
            Offset = float.Parse(infline[4]);
            Unit = infline[6];
            BitNum = int.Parse(infline[8]);
            Dec = int.Parse(infline[9]);
            Min = double.Parse(infline[10]);
            Max = double.Parse(infline[11]);
            TypeGroup = infline[12];
        }

        public VarInf ParentByte
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// 顯示值，修改後，若為Computable會使相關值Compute
        /// </summary>
        public double Value
        {
            get
            {
                return this._value;
            }
            set
            {
            }
        }

        private void AddBit(VarInf bit)
        {

        }
    }
}
