/*
 * Opens a serial link and moves framed messages both ways. Writes go through WriteData or the send
 * helpers into a WriteControl, whose thread sends once the static ReadyEvent is set. Received
 * bytes are drained in comPort_DataReceived and handed to the EventReturnDataStream handlers by
 * ReadDataDetect. OpenPort must run first, since it creates the port, the writer and both threads;
 * Close_Port sets PortClosing so that receiving stops. A frame is a two-byte little-endian payload
 * length, then the payload, then a checksum byte that brings the payload sum to zero modulo 256.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Net.Sockets;

namespace talteTro{
	internal class Comm_Mix
	{
		public event ReturnReadStream EventReturnDataStream;

		/// <summary>
		/// Static, so a single event is shared by every Comm_Mix and WriteControl in the process.
		/// Write_out sets it, and the writer thread waits on it.
		/// </summary>
		public static ManualResetEvent ReadyEvent = new ManualResetEvent(false);

		public static bool IsPortOpen = false;


		byte _KID_0;
		byte _KID_1;

		SerialPort comPort;

		string _baudRate;
		string _parity;
		string _stopBits;
		string _dataBits;
		string _portName;

		/// <summary>
		/// Set while one DataReceived call is draining the port. Overlapping calls return at once
		/// and leave the bytes to that call's read loop.
		/// </summary>
		bool Listening;
		/// <summary>
		/// Set by Close_Port before the port closes; both the receive handler and ReadData_Thread
		/// stop when they see it.
		/// </summary>
		bool PortClosing;
		byte ExpectCMD;

		byte[] ReadBuffer;
		int CurRBuffer_idx;
		int Cur_CHK_idx;
		byte CHK;

		Thread WriteThread;
		WriteControl Wcontrol;


		//the variable of bluetooth
		Guid mUUID;
		NetworkStream _CliStream;

		public string SeleDevice_inf;
		private Thread  bluetooth_ToServerThread;
		public string PIN_Code;
		Main MForm;
		public int Cur_Device;
		/// <summary>
		/// Resent by WriteOutRetry. It starts as nine zero bytes, and the zero length field makes
		/// WriteControl send just three bytes.
		/// </summary>
		public byte[] LastSendOutData;

		public byte KeyId0
		{
			get
			{
				return this._KID_0;
			}
			set
			{
				this._KID_0 = value;
			}
		}
		public byte KeyId1
		{
			get
			{
				return this._KID_1;
			}
			set
			{
				this._KID_1 = value;
			}
		}
		public string BaudRate
		{
			get
			{
				return this._baudRate;
			}
			set
			{
				this._baudRate = value;
			}
		}
		public string Parity
		{
			get
			{
				return this._parity;
			}
			set
			{
				this._parity = value;
			}
		}
		public string StopBits
		{
			get
			{
				return this._stopBits;
			}
			set
			{
				this._stopBits = value;
			}
		}
		public string DataBits
		{
			get
			{
				return this._dataBits;
			}
			set
			{
				this._dataBits = value;
			}
		}
		public string PortName
		{
			get
			{
				return this._portName;
			}
			set
			{
				this._portName = value;
			}
		}

		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		internal static extern Boolean DeviceIoControl(
			IntPtr hDevice, UInt32 dwIoControlCode,
			ref Int64 InBuffer, Int32 nInBufferSize,
			IntPtr OutBuffer, Int32 nOutBufferSize,
			out Int32 pBytesReturned, IntPtr lpOverlapped);


		/// <summary>
		/// mF must be a Main. The as-cast leaves MForm null for any other form, and ReadData_Thread
		/// reads MForm.
		/// </summary>
		public Comm_Mix(Form mF)
		{
			MForm = mF as Main;
			ReadBuffer = new byte[byte.MaxValue + 1];
			Listening = false;
			PortClosing = false;
			mUUID = new Guid("{00001101-0000-1000-8000-00805F9B34FB}");
			SeleDevice_inf = "";
			Cur_Device = 0;
			CHK = 0;
			LastSendOutData = new byte[9];

		}
		/// <summary>
		/// Returns five fixed entries together with every name from SerialPort.GetPortNames, sorted
		/// as one list, so the fixed entries are mixed in with the real ports; with COM4 and COM5
		/// present the array has seven entries. A null port list yields only Com1 and Com3. Any
		/// exception yields null and sets PortCaption to "Err".
		/// </summary>
		public string[] SetPortNameValues(ref string PortCaption)
		{

			int idx = 0;
			PortCaption = "";
			try
			{
				String[] PortNames = SerialPort.GetPortNames();
				if (PortNames != null)
				{
					int portCount = PortNames.Length;
					string[] names = new string[5 + portCount];
					names[idx] = "bluetooth*";
					idx++;
					names[idx] = "USB_COM01*";
					idx++;
					names[idx] = "USB_COM02*";
					idx++;
					names[idx] = "Com1";
					idx++;
					names[idx] = "Com3";
					idx++;
					if (portCount > 0)
					{
						int portIdx = 0;
						do
						{
							names[idx] = PortNames[portIdx];
							idx++; portIdx++;
						}
						while (portIdx < portCount);
					}
					Array.Sort(names);

					return names;

				}
				return new string[] { "Com1", "Com3" };

			}
			catch (Exception ex)
			{
				PortCaption = "Err";
				return null;

			}
		}

		/// <summary>
		/// The Listening test and set happen under the lock, so only one call drains the port and
		/// any other call returns at once. The draining call waits 10 ms, then reads in rounds 100
		/// ms apart until nothing is pending or the 5000-byte buffer is full. The copy is one byte
		/// longer than the data, so 12 bytes read reach the subscribers as 13, with a trailing
		/// zero. The finally block clears Listening, including after the PortClosing return.
		/// </summary>
		void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			byte[] buffer = new byte[5000];
			int readCount = 0;
			int total = 0;
			lock (ReadBuffer)
			{
				if (Listening)
					return;
				Listening = true;
			}
			try
			{
				if (PortClosing)
					return;

				Thread.Sleep(10);
				do
				{
					readCount = comPort.Read(buffer, total, buffer.Length - total);
					total += readCount;
					Thread.Sleep(100);
				}
				while ((comPort.BytesToRead > 0) && (total < buffer.Length));
				var received = new byte[total + 1];
				for (int i = 0; i < total; i++)
				{
					received[i] = buffer[i];
				}
				ReadDataDetect(received);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.Application.DoEvents();
			}
            finally {
				Listening = false;
			}
		}
		/// <summary>
		/// On the serial path only PortName is taken from the properties; 115200 baud, 8N1 and the
		/// 10 ms timeouts are fixed here. DataReceived is attached before Open, and WriteControl
		/// gets the port before its thread starts, because Write_Work reads it. The other path
		/// keeps MAC from character 24 on and takes the PIN from the field after the 22nd '|'. A
		/// MAC shorter than 24 characters throws, and any exception returns false.
		/// </summary>
		public bool OpenPort(string MAC,bool Is_bluetooth)
		{
			try
			{
                if (!Is_bluetooth)
                {
                    this.comPort = new System.IO.Ports.SerialPort();
                    this.comPort.DataReceived += comPort_DataReceived;
                    comPort.PortName = this._portName;
                    comPort.BaudRate = 115200;
                    comPort.Parity = System.IO.Ports.Parity.None;
                    comPort.StopBits = System.IO.Ports.StopBits.One;
                    comPort.DataBits = 8;
                    comPort.WriteBufferSize = 81920;
                    comPort.ReadBufferSize = 81920;
                    comPort.ReadTimeout = 10;
                    comPort.WriteTimeout = 10;
                    comPort.Handshake = Handshake.None;
                    comPort.DtrEnable = true;
                    comPort.RtsEnable = true;
                    if (!this.comPort.IsOpen)
                    {
                        this.comPort.Open();
                    }
                    PortClosing = false;
                    Cur_Device = 0;
                    Wcontrol = new WriteControl();
                    Wcontrol.COM_PORT = comPort;
                    WriteThread = new Thread(Wcontrol.Write_Work);
                    WriteThread.Name = "Write_Thread";
                    WriteThread.Priority = ThreadPriority.AboveNormal;
                    WriteThread.IsBackground = true;
                    WriteThread.Start();
                    var Readthread = new Thread(ReadData_Thread);
                    Readthread.Name = "Read_Thread";
                    Readthread.Priority = ThreadPriority.AboveNormal;
                    Readthread.IsBackground = true;
                    Readthread.Start();
                }
                else
                {
                    SeleDevice_inf = MAC.Substring(24, MAC.Length - 24);
                    var PINcode = "";
                    int MACidx = 0;
                    foreach (char key in MAC)
                    {
                        if (key == '|')
                        {
                            MACidx++;
                        }
                        else
                        {
                            switch (MACidx)
                            {
                                case 22:
                                    PINcode += key;
                                    break;
                                default:
                                    break;

                            }
                        }
                    }
                    if (pairDevice(PINcode) == false)
                        return false;
                }
                return true;
			}
			catch (Exception ex) {
                return false;
			}

		}

		/// <summary>
		/// PortClosing is set before Close so that the handler and the read thread stop. The writer
		/// is then flagged, aborted and given 500 ms to end. Exceptions are swallowed, for example
		/// when OpenPort never created the port or the thread, and true is returned either way.
		/// </summary>
		public bool Close_Port()
		{
			try
			{
				if (this.Cur_Device == 0)
				{
					if(comPort.IsOpen)
					{
						PortClosing = true;
							comPort.Close();
					}
				}
				else
				{
					PortClosing = true;
					this.comPort.Close();
				}
				if (this.WriteThread.ThreadState != System.Threading.ThreadState.Aborted)
				{
					Wcontrol.WriteWork_Disable();
					this.WriteThread.Abort();
					this.WriteThread.Join(500);
				}

				
			}
			catch (Exception E) { };

			return true;
		}

		/// <summary>
		/// The frame must carry its own length in bytes 0 and 1. WriteControl copies it into its
		/// buffer and wakes the writer thread; only device 0, the serial path, sends.
		/// </summary>
		public void WriteData(byte[] Msg)
		{

			if(this.Cur_Device == 0)
			{
				if (comPort.IsOpen)
				{
					Wcontrol.Write_out(Msg);
				
				}
				else
					MessageBox.Show("");
			}
		}

		public void WriteOutRetry()
		{

			if (this.Cur_Device == 0)
			{
				if (comPort.IsOpen)
				{
					Wcontrol.Write_out(LastSendOutData);

				}
				else
					MessageBox.Show("");
			}
		}
		/// <summary>
		/// Length 2 with a payload of two zero bytes, so CHK stays 0 and the checksum byte is 0.
		/// After queuing, ExpectCMD holds the negated RSECUM byte.
		/// </summary>
		public void Send_ECUMemory_RedStop()
		{
			CHK = 0;
			byte[] SMsg = new byte[] { 02, 0x00, 0x00, 0x00, 0x00 };
			for (int i = 0; i < (SMsg[1] * 256 + SMsg[0]); i++)
				CHK += SMsg[i + 2];
			SMsg[SMsg[1] * 256 + SMsg[0] + 2] = (byte)(-CHK);
			WriteData(SMsg);

			ExpectCMD = this.Set_ReturnCMDByte(Main.Conventional._ORom.RSECUM);
		}

        public void send2424()
        {
            CHK = 0;
            // Framed as Send_ECUMemory_RedStop: length 2, the payload 0x42,0x24, the checksum in byte 4.
            byte[] SMsg = new byte[] { 0x02, 0x00, 0x42, 0x24, 0x00 };
            // Worked: 0x42 + 0x24 = 0x66, and (byte)(-0x66) is 0x9A. The payload and checksum then
            // sum to 0x100, which is zero in a byte.
            for (int i = 0; i < (SMsg[1] * 256 + SMsg[0]); i++)
                CHK += SMsg[i + 2];
            SMsg[SMsg[1] * 256 + SMsg[0] + 2] = (byte)(-CHK);
            WriteData(SMsg);
        }


		public void Force_LogStop()
		{
			// The checksum is already filled in: 0x00 + 0x7E + 0x82 = 0x100, zero in a byte, the
			// same rule as the frames built with CHK.
			byte[] SMsg = new byte[] { 02, 0x00, 0x00, 0x7E ,0x82};
		
			WriteData(SMsg);


		}

		/// <summary>
		/// Two's complement in a byte: 0x10 becomes 0xF0, and 0 stays 0.
		/// </summary>
		private byte Set_ReturnCMDByte(byte sb)
		{
			return (byte)(-sb);
		}

		public void ReadDataDetect(byte[] rAry)
		{
			// Copied to a local so that a handler removed on another thread between the null test
			// and the call cannot leave a null delegate.
			ReturnReadStream EventReturnStream = this.EventReturnDataStream;
			// Every reply, one carrying the expected command too, is passed on; the handlers stay.
			if (EventReturnStream != null)
			{
				EventReturnStream(rAry);
			}

		}
		public void Clean_Buffer_idx()
		{
			CurRBuffer_idx = 0;
			Cur_CHK_idx = 0;
		}

		/// <summary>
		/// Runs on the background read thread. It shows the red port icon and pumps
		/// Application.DoEvents until the main form is disposed or PortClosing is set. A
		/// TimeoutException waits 3 s and then closes the port.
		/// </summary>
		private void ReadData_Thread()
		{

			Array.Clear(ReadBuffer, 0, ReadBuffer.Length);
			MForm.port_status.Image = Main.Conventional._ResourceRW.port_red;
			while (!MForm.IsDisposed && !PortClosing)
			{
				try
				{
					System.Windows.Forms.Application.DoEvents();
				}
				catch (TimeoutException E)
				{
					Thread.Sleep(3000);
					comPort.Close();
				}
            finally
				{
					MForm.port_status.Image = Main.Conventional._ResourceRW.port_red;
				}


			}


		}
		private bool pairDevice(string pincode)
		{
			MessageBox.Show("Cannot pair to the specific device.", "error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			return false;
		}

		public void ConnectionCleanup()
		{
			_CliStream.Close();


		}



	}
}
