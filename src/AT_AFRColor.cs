/*
 * Holds a fixed table of 38 packed ARGB colour values and returns the first 25 of them as Color
 * values. Dispose only marks the object as disposed.
 */
using System;
using System.Drawing;

namespace talteTro
{
    internal class AT_AFRColor : IDisposable
    {
        int[] AFR_COLOR;
		private bool disposed = false;

		public AT_AFRColor()
		{
			this.AFR_COLOR = new int[]{
                0x300000FF, 0x300C00FF, 0x30DE00FF, 0x30FF0000, 0x3000FFFF, 0x3000FFB4, 0x3000FF00, 0x3000C8C8,   //0.72
                0x30008C8C, 0x30808080, 0x30A5A5A5, 0x30D3D3D3, 0x30FFFFFF, 0x30D0EBB2, 0x30B7E56F, 0x30C2EA91,   //0.935
                0x309FDF4F, 0x3087DA2D, 0x3073D314, 0x305DCC00, 0x3052B600, 0x30699B08, 0x30707C02, 0x30A2A600,   //1.16
                0x3000FF00, 0x3000FFFF, 0x30FFC800, 0x30FF8C00, 0x30FFD200, 0x30B90A40, 0x309E0A3C, 0x30800080,   //1.495
                0x307F007F, 0x302B0F2C, 0x30FF0032, 0x30FF00E9, 0x30FF0032, 0x30400040        //2.275
                };
        }

        /// <summary>
        /// Color.FromArgb reads each int as alpha in the top byte, then red, green and blue. The
        /// loop bound is the new array's length, 25, so table entries 25 to 37 are never returned.
        /// </summary>
        public Color[] Get_ColorList()
        {
            Color[] Cals = new Color[25];
            for (int i = 0; i < Cals.Length; i++)
                Cals[i] = Color.FromArgb(AFR_COLOR[i]);
            return Cals;
        }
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
	}
}
