/*
 * Holds descriptive data for one table in public fields, such as grid sizes, bytes per cell,
 * limits, scaling strings and flags, with no logic of its own.
 */
using System;

namespace talteTro
{
	public partial class Table_Information : IDisposable
	{
		private bool disposed;

		public string Name;

		public int SizeX;

		public int SizeY;

		public int CellByte;

		public int ID;

		public int ScopeX;

		public int ScopeY;

		public string TreeGroup;

		public string Option;

		public string Scale_X;

		public string Scale_Y;

		public double Maximum;

		public double Minimum;

		public float Slew;

		public float Gain;

		public int Offset;

		public string BitDes;

		public string Unit;

		public string TableType;

		public int TableValue_RowCount;

		public bool IsEEProm;

		public bool IsKnockTable;

		public bool IsISGTable;

		public bool IsWaitingSend;

		public double Value;

		public object Obj;

		/// <summary>
		/// The body is empty and does not call Dispose(bool), so calling it changes no field, Obj
		/// included.
		/// </summary>
		public void Dispose()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
