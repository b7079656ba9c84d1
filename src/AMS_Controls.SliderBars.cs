/*
 * Exposes the drag slider's left and right adjusters. It sets both needles from integer positions
 * by dividing each by MaxBarValue into a rate, then calls Needle_Change(false). Each BarAdj keeps
 * its position in a one-element array and also in an unmanaged buffer of matching size that is
 * allocated when the BarAdj is built.
 */
using System;
using System.Runtime.InteropServices;

namespace talteTro
{
    public partial class ASliderBar_Drag
    {
        public BarAdj BAR_L
        {
            get { return AdjBar_L; }
        }

        public BarAdj BAR_R
        {
            get { return AdjBar_R; }
        }

        /// <summary>
        /// Places the left and right needles, each on the 0..MaxBarValue scale.
        /// </summary>
        public void SetAdjNeedlePostition(int left, int right)
        {
            // The float cast keeps the fraction: with MaxBarValue 200, left 50 gives 0.25, where
            // integer division would give 0.
            AdjBar_L.PositionRate = left / (float)MaxBarValue;
            AdjBar_R.PositionRate = right / (float)MaxBarValue;
            Needle_Change(false);
        }

        public partial class BarAdj
        {
            public float BarMax;
            public float BarMin;
            public float[] BarPosition = new float[1];
            public IntPtr BarPositionMarshalingPtr;

            public BarAdj()
            {
                // Sized from BarPosition.Length, so the buffer holds exactly the array's floats (4
                // bytes for one element). Memory from AllocHGlobal must be released with
                // Marshal.FreeHGlobal.
                BarPositionMarshalingPtr = Marshal.AllocHGlobal(sizeof(float) * BarPosition.Length);
            }
        }
    }
}
