/*
 * Application exception whose CellOverSize method prints an out-of-range cell message to the
 * console.
 */
using System;

namespace talteTro
{
	public class CellByteException : ApplicationException
	{
		public void CellOverSize()
		{
			Console.WriteLine("CellValue out of range!!!");
		}
		
		public CellByteException()
			: base()
		{
		}
	}
}
