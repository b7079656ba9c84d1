using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;

namespace talteTro{
	internal class WriteControl
    {
        SerialPort _comPort;
		Stream _CliStream;
		byte[] SendOutArray;
		bool ReqWriteWork_Stop;
		bool Got_WriteData;
		public bool Got_MultiWriteData;
		int Multi_times;
		int Multi_gap;
		public bool LinkDevice_IsBT;
		public System.IO.Ports.SerialPort COM_PORT
		{	set
			{
				this._comPort = value;
			}
		}
		public Stream BT_Stream
		{
			set
			{
				this._CliStream = value;
			}
		}

		public WriteControl()
		{
			SendOutArray = new byte[81920];

		}
		/// <summary>
		/// The writer loop blocks on the shared ReadyEvent. A frame is sent as length plus 3 bytes,
		/// taken from SendOutArray bytes 0 and 1. A multi-write resends the buffer Multi_times
		/// times, Multi_gap ms apart.
		/// </summary>
		public void Write_Work()
		{

			while (true)
			{
				Comm_Mix.ReadyEvent.WaitOne();
				if (Got_MultiWriteData )
				{
					Got_MultiWriteData = false;
					for (int i = 0; i < Multi_times; i++)
					{
						lock (SendOutArray)
						{
							if (LinkDevice_IsBT && _CliStream != null)
								_CliStream.Write(SendOutArray, 0, SendOutArray[1] * 256 + SendOutArray[0] + 3);
							else if (!LinkDevice_IsBT && _comPort.IsOpen)
								_comPort.Write(SendOutArray, 0, SendOutArray[1] * 256 + SendOutArray[0] + 3);
						}
						Thread.Sleep(Multi_gap);
					}
                    continue;
				}
				if (LinkDevice_IsBT)
				{
					if (Got_WriteData==true && _CliStream != null && ReqWriteWork_Stop == false)
					{
						lock (SendOutArray)
						{
							Got_WriteData = false;
							if (_CliStream != null)
							{
								_CliStream.Write(SendOutArray, 0, SendOutArray[1] * 256 + SendOutArray[0] + 3);
							}

						}
					}
				}
				else
				{
					if (_comPort.IsOpen && Got_WriteData == true && ReqWriteWork_Stop == false)
					{
						lock (SendOutArray)
						{
							Got_WriteData = false;
							if (_comPort.IsOpen)
							{
								_comPort.Write(SendOutArray, 0, SendOutArray[1] * 256 + SendOutArray[0] + 3);
							}

						}
					}
				}
				// Clears the Set of the frame just sent; a frame handed on meanwhile (it waits for the
				// send to end) sets it again, so that frame is sent next.
				if (Comm_Mix.ReadyEvent.WaitOne(1))
				{
					Comm_Mix.ReadyEvent.Reset();
					if (Got_WriteData)
						Comm_Mix.ReadyEvent.Set();
				}

			}

        }

		public void Write_out(byte[] Sout)
		{
			ReqWriteWork_Stop =false;
			if (Sout != null) lock (SendOutArray)
			{
				// When the caller passes SendOutArray itself, it is not cleared, so the data is
				// not wiped before it is sent. A null argument only wakes the writer thread.
				if (Sout != SendOutArray)
				{
					Array.Clear(SendOutArray,0,SendOutArray.Length);
					Sout.CopyTo(SendOutArray,0);
				}
				Got_WriteData = true;
              
            }
			Comm_Mix.ReadyEvent.Set();
        }
		public void MultiWrite_Set(byte[] Sout, int times,int ms_gap)
		{

			ReqWriteWork_Stop = false;
			if (Sout != null) lock (SendOutArray)
			{
				Array.Clear(SendOutArray, 0, SendOutArray.Length);
				Sout.CopyTo(SendOutArray, 0);
				Got_MultiWriteData = true;

			}
			Multi_times =times;
			Multi_gap = ms_gap;
			Comm_Mix.ReadyEvent.Set();
		}


		public void WriteWork_Disable()
		{
			ReqWriteWork_Stop = true;
		}
    }
}
