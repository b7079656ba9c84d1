using System;

namespace talteTro
{
	/// <summary>
	/// Exception for a cell value that does not fit its byte size.
	/// </summary>
	public class CellByteException : ApplicationException
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CellOverSize()
		{
			// This only writes to the console; it does not throw.
			Console.WriteLine("CellValue out of range!!!");
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CellByteException()
			: base()
		{
		}
	}
}
