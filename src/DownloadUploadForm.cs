/*
 * Runs one serial session with a device. The dialog opens the chosen port and starts a background
 * receive thread; then, on the UI thread, it runs a fixed sequence of request/reply transactions.
 * Depending on the constructor arguments, these read the identity or CRC, read a parameter set
 * into DevParSet, or write DevParSet to the device. Each transaction releases the receive thread,
 * sends one HartProt frame and blocks until the thread signals finished, so the two threads
 * strictly alternate over _comRecvHartProt, _recvProtStatus and _recvProtStatusMessage. The final
 * status becomes a popup, and the port is closed by re-entering the button handler with a null
 * sender.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Text;

namespace ZeitrelaisKonfigurator
{
	/// <summary>
	/// Holds the fields ComRecvVersionString decodes from the version reply; build spans two bytes
	/// and year already has its offset added.
	/// </summary>
	public class VersionStringData
	{
		public uint major;
		public uint minor;
		public uint build;
		public uint day;
		public uint month;
		public uint year;
	};
	/// <summary>
	/// Summary description for DownloadUploadForm.
	/// </summary>
	public class DownloadUploadForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The two accepted parameter-frame lengths: a read reply must be exactly one of them, and
		/// their difference sets the CRC offset used when writing to newer firmware.
		/// </summary>
		public static int _OldLengthHartTelegram = 24;
		public static int _NewLengthHartTelegram = 28;
		/// <summary>
		/// Index of the CRC byte inside a parameter frame, used both to show the device CRC and to
		/// check a frame that was read.
		/// </summary>
		public int _positionCRC = DevParSet.CrcPosition;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox baudrateTB;
		private System.Windows.Forms.Button downloadUploadBTN;
		private System.Windows.Forms.GroupBox serIfGB;
		private System.Windows.Forms.ProgressBar downloadUploadPB;
		private System.Windows.Forms.ComboBox comPortCB;
		private MainForm _mainForm;
		private TextBox _resultTB;
		private Button downloadUploadCloseBTN;

		private ComPort _comPort;
		private Thread _comRecvThread;
		/// <summary>
		/// Set by ComTransactionDeviceData to let the receive thread read one frame; as an
		/// AutoResetEvent, each Set releases one wait.
		/// </summary>
		private AutoResetEvent _comRecvStartMutex;
		/// <summary>
		/// Set by the receive thread once _recvProtStatus is written; the UI thread blocks on it
		/// after each send.
		/// </summary>
		private AutoResetEvent _comRecvFinishedMutex;
		/// <summary>
		/// Frame parser shared with the receive thread; after finished is signalled, its ByteCount
		/// and Data describe the last reply.
		/// </summary>
		private HartProt _comRecvHartProt;
		private String _buttonText;
		private int _selComPortIdx;
		private bool _isUpload;
		private bool _isReadCRC;
		private DevParSet _devParSet;

		private byte[] _startIndexRecvProtArr;
		/// <summary>
		/// Result of the last receive: 0, a small negative receive code, or the status reported by
		/// HartProt.
		/// </summary>
		private int _recvProtStatus;
		/// <summary>
		/// Text for the result popup, written by the receive thread and by ComSendDevParSet and
		/// cleared at the start of each transaction.
		/// </summary>
		private string _recvProtStatusMessage;

		private int _OldNewHartLengthDiff = 0;

		/// <summary>
		/// With a DevParSet, isUpload chooses reading from the device over writing to it; with a
		/// null DevParSet the form only reads the identity or the CRC into a result box.
		/// </summary>
		public DownloadUploadForm(MainForm mainForm, String caption, String buttonText, int selComPortIdx, bool isUpload, DevParSet devParSet)
		{
			// With 24 and 28 this gives 4; for newer firmware ComSendDevParSet writes the CRC that
			// many bytes before the last one.
			_OldNewHartLengthDiff = _NewLengthHartTelegram - _OldLengthHartTelegram;
			_mainForm = mainForm;
			_devParSet = devParSet;
			_buttonText = buttonText;
			_isUpload = isUpload;
			// Read-CRC mode is chosen only by this exact button text; with no DevParSet, any other
			// text gives the identity read.
			_isReadCRC = buttonText == "Read CRC";
			_startIndexRecvProtArr = new byte[System.Enum.GetValues(typeof(HartProt.ProtPartsEnum)).Length];
			_recvProtStatus = 0;
			_recvProtStatusMessage = String.Empty;


			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			this.Text = buttonText + " - " + caption;

			downloadUploadBTN.Text = buttonText;

			// setup control elements
			string[] portList = SerialPort.GetPortNames();
			for (int i = 0; i < portList.Length; i++)
			{
				comPortCB.Items.Add(portList[i]);
			}
			_selComPortIdx = selComPortIdx;
			// An index saved from an earlier session may point past the ports found now; it is
			// then reset to -1 and the box shows no selection.
			if (selComPortIdx >= 0)
			{
				if (selComPortIdx >= comPortCB.Items.Count)
				{
					_selComPortIdx = selComPortIdx = -1;
				}

				comPortCB.SelectedIndex = selComPortIdx;
			}

			// The baud rate is fixed: the box is read-only, and the click handler converts this
			// text to the port rate.
			baudrateTB.Text = "9600";
			baudrateTB.ReadOnly = true;
			_comPort = null;
			_comRecvThread = null;
			_comRecvStartMutex = null;
			_comRecvFinishedMutex = null;
			_comRecvHartProt = null;

			downloadUploadPB.Minimum = 0;
			downloadUploadPB.Maximum = 100;

			_resultTB = null;

			// enlarge window for more controls
			if (devParSet == null)
			{
				// The form grows to hold a result box: 36 + 24 = 60 pixels for a CRC read, 36 + 72
				// = 108 for the identity read.
				int delta = 36 + (_isReadCRC ? 24 : 72);
				Height += delta;

				// extra controls
				GroupBox resultGB = new GroupBox();
				resultGB.Location = new Point(serIfGB.Location.X, downloadUploadCloseBTN.Location.Y + downloadUploadCloseBTN.Size.Height + 12);
				// The group takes delta - 12 pixels, e.g. 48 for a CRC read, leaving a 12-pixel
				// gap above it.
				resultGB.Size = new Size(serIfGB.Size.Width, delta - 12);
				resultGB.Text = "Result";
				Controls.Add(resultGB);

				_resultTB = new TextBox();
				_resultTB.ReadOnly = true;
				// The CRC result is one line; the identity result has three lines joined with CR
				// LF.
				_resultTB.Multiline = !_isReadCRC;
				_resultTB.Location = new Point(16, 18);
				// The text box is the group height less 36, so 12 pixels for the CRC and 60 for
				// the identity lines.
				_resultTB.Size = new Size(resultGB.Size.Width - 32, resultGB.Size.Height - 36);
				resultGB.Controls.Add(_resultTB);
			}
		}

		private void ShowProgressBar(int progressProzent)
		{
			// Values above 100 are dropped without notice; a negative value makes the Value setter
			// throw, and that is shown in a message box.
			if (progressProzent > 100)
			{
				return;
			}

            try
            {
				downloadUploadPB.Value = progressProzent;
			}
			catch(Exception e)
            {
				MessageBox.Show(e.Message);
            }
		}

		private void ShowProgressBarThreadSafe(int progressProzent)
		{
			// When called off the form's thread, Invoke runs the update on the form's thread and
			// waits for it.
			if (downloadUploadPB.InvokeRequired)
			{
				ProgressBarDelegate d = new ProgressBarDelegate(ShowProgressBar);
				this.Invoke(d, new object[] { progressProzent });
			}
			else
			{
				ShowProgressBar(progressProzent);
			}
		}

		private int ComSendProt(byte startByte, byte command, byte manufacturerID, byte deviceID, byte[] data)
		{
			// Builds one frame from the header fields and payload; a write failure is reported as
			// 1, which the popup classes as a send error.
			HartProt hartProt = new HartProt(startByte, command, manufacturerID, deviceID);
			byte[] protArr = hartProt.MakeProtStream(command, data);

			try
			{
				// Pending output is discarded so the frame is not queued behind stale bytes.
				_comPort.DiscardOutBuffer();
				_comPort.Write(protArr, 0, protArr.Length);
			}
			catch (Exception)
			{
				return 1;
			}

            return 0;
		}

		/// <summary>
		/// Performs one request/reply exchange with the receive thread. It returns 0, a negative
		/// receive code, a device-status value at or below -hartProtStatusOffset, or the send error
		/// 1.
		/// </summary>
		private int ComTransactionDeviceData(byte startByte, byte command, byte[] sendData, out byte[] recvData)
		{
			int retStatus = 0;
			recvData = null;

			// Status and message are reset before the receive thread is released, so results from
			// an earlier transaction cannot leak into this one.
			_recvProtStatus = 0;
			_recvProtStatusMessage = String.Empty;

			// start rx thread
			_comPort.DiscardInBuffer();
			_comPort.ReadTimeout = 1000;
			// The receive thread is released first, so it is already reading when the request goes
			// out.
			_comRecvStartMutex.Set();

			// send request
			retStatus = ComSendProt(startByte, command, 0xCA, 6, sendData);

			// wait for receive
			_comRecvFinishedMutex.WaitOne();
			if (retStatus == 0)
			{
				// Values at or below -hartProtStatusOffset carry a device status but still come
				// with a payload, so they are handled like success.
				if ((_recvProtStatus == 0) || (_recvProtStatus <= -HartProt.hartProtStatusOffset))
				{
					// The payload is the first ByteCount - 2 bytes of Data; e.g. a ByteCount of 30
					// gives 28 bytes. A ByteCount below 2 yields -9.
					if (_comRecvHartProt.ByteCount >= 2)
					{
						recvData = new byte[Math.Max(_comRecvHartProt.ByteCount - 2, 0)];
						Array.Copy(_comRecvHartProt.Data, recvData, recvData.Length);
					}
					else
					{
						retStatus = -9;
					}
				}
			}
			// A send error wins over the receive result; otherwise the receive thread's status is
			// returned.
			if (retStatus != 0)
			{
				return retStatus;
			}
			else
			{
				return _recvProtStatus;
			}
		}

		private int ComRecvVersionString(ref VersionStringData retVersionStringData)
		{
			byte[] recvByteArr = null;
			// Command 150 returns the version record; bytes 0 to 6 are decoded below.
			int retStatus = ComRecvDevParSet(0x82, 150, null, out recvByteArr);

			if (retStatus == 0)
			{
				retVersionStringData.major = recvByteArr[0];
				retVersionStringData.minor = recvByteArr[1];
				retVersionStringData.build = recvByteArr[2];
				// Build is big-endian over bytes 2 and 3: 0x01 then 0x2C gives 300.
				retVersionStringData.build = (retVersionStringData.build << 8) | recvByteArr[3];
				retVersionStringData.day = recvByteArr[4];
				retVersionStringData.month = recvByteArr[5];
				// The year byte is stored as an offset from 1900.
				retVersionStringData.year = recvByteArr[6] + 1900u;
			}

			return retStatus;
		}

		private int ComRecvDevParSet(byte startByte, byte command, byte[] sendData, out byte[] devDataArr)
		{
			// Progress goes to 0 before the request and to 100 only after a usable reply; a
			// passing status with no data becomes -101.
			ShowProgressBarThreadSafe(0);
			int retStatus = ComTransactionDeviceData(startByte, command, sendData, out devDataArr);
			if ((retStatus == 0) || (retStatus <= -HartProt.hartProtStatusOffset))
			{
				if (devDataArr == null)
				{
					return -101;
				}
				ShowProgressBarThreadSafe(100);
			}
			return retStatus;
		}

	 
		/// <summary>
		/// Builds and writes the parameter frame, placing the CRC where the firmware and template
		/// versions require, and checks the device's echo.
		/// </summary>
		private int ComSendDevParSet()
		{
			ShowProgressBarThreadSafe(0);

			byte[] sendDataArr;
			// The template version in tens, e.g. 42 gives 4, is passed on to MakeDevDataStream.
			int version = MainForm.getLtrTemplateVersion() / 10;

			if (MainForm.getFirmwareVersion() > 340)        // All new firmware BUT version 3.40
			{
				if (MainForm.getLtrTemplateVersion() >= 40)
				{
					sendDataArr = _devParSet.MakeDevDataStream(MainForm.getFirmwareVersion(), false, version);

					// Here the CRC is written 4 bytes before the last one, although Crc8Calc is still
					// given Length - 1 bytes.
					sendDataArr[sendDataArr.Length - 1 - _OldNewHartLengthDiff] = DevParSet.Crc8Calc(sendDataArr, sendDataArr.Length - 1);
				}
				else
				{
					// A template older than 40 on newer firmware first sends a dummy frame with
					// the CRC at the newer position, using command 144, and its reply is not
					// checked. The real frame is then built with the CRC in its last byte.
					sendDataArr = _devParSet.MakeDummyDevDataStream();
					sendDataArr[sendDataArr.Length - 1 - _OldNewHartLengthDiff] = DevParSet.Crc8Calc(sendDataArr, sendDataArr.Length - 1);
					byte[] dummyRecvDataArr;
					ComTransactionDeviceData(0x82, 144, sendDataArr, out dummyRecvDataArr);

					sendDataArr = _devParSet.MakeDevDataStream(MainForm.getFirmwareVersion(), false, version);
					sendDataArr[sendDataArr.Length - 1] = DevParSet.Crc8Calc(sendDataArr, sendDataArr.Length - 1);
				}
			}
			else                                            // V 3.40 or older firmware
			{
				// Older firmware gets the CRC over all bytes but the last, stored in the last
				// byte.
				sendDataArr = _devParSet.MakeDevDataStream(MainForm.getFirmwareVersion(), false, version);
				sendDataArr[sendDataArr.Length - 1] = DevParSet.Crc8Calc(sendDataArr, sendDataArr.Length - 1);
			}

			int retStatus = 0;
			byte[] recvDataArr;
			// Command 144 writes the frame; the device's reply is compared against what was sent.
			retStatus = ComTransactionDeviceData(0x82, 144, sendDataArr, out recvDataArr);

			// The device must send the frame back unchanged. A different length counts as failed
			// too.
			if ((recvDataArr != null) && (recvDataArr.Length == sendDataArr.Length))
			{
				// data echo
				for (int i = 0; i < recvDataArr.Length; i++)
				{
					if (recvDataArr[i] != sendDataArr[i])
					{
						_recvProtStatusMessage = "Data not accepted from device!";
						// A mismatch sets 11 only over a zero status; an earlier non-zero status
						// is kept, but the message is replaced.
						if (retStatus == 0)
						{
							retStatus = 11;
						}
						break;
					}
				}
			}
			else
			{
				_recvProtStatusMessage = "Configuration failed!";
				if (retStatus == 0)
				{
					retStatus = 11;
				}
			}


			// Only a clean zero fills the bar; device-status results leave it where it was.
			if (retStatus == 0)
			{
				ShowProgressBarThreadSafe(100);
			}
			return retStatus;
		}

		/// <summary>
		/// Runs for the whole session: it waits for the start event, reads one frame byte by byte
		/// through HartProt, then signals finished. A timeout gives -1, any other error -3, a UART
		/// error -(kind+4), and an abort -2; an abort also ends the loop.
		/// </summary>
		private void ComRecvThread(object threadParam)
		{
			HartProt hartProt = (HartProt)threadParam;

			while (true)
			{
				// wait for request
				try
				{
					// The timeout is set before waiting. ComTransactionDeviceData clears the buffer
					// before it signals the start; clearing it here too could drop a reply that came
					// in before this thread got back to waiting.
					_comPort.ReadTimeout = 1000;
					_comRecvStartMutex.WaitOne();

					// protocol state machine
					HartProt.ProtPartsEnum protState = HartProt.ProtPartsEnum.waitsync;
					int protIdx = 0;
					int protPartIdx = 0;
					hartProt.RecvStatus = 0;
					Boolean frameComplete = false;
					do
					{
						// ReadByte blocks up to ReadTimeout, 1000 ms, for each byte, so a silent
						// device ends the read with a TimeoutException.
						byte dataByte = (byte)_comPort.ReadByte();
						// HartProt advances its state machine by one byte and reports when a whole
						// frame is in; state and indices start fresh for each frame.
						frameComplete = hartProt.RecvProtStream(dataByte, ref protState, ref protIdx, ref protPartIdx);
					} while (!frameComplete);

					// A receive-side error from the parser takes priority over the protocol status
					// carried in the frame.
					_recvProtStatus = (hartProt.RecvStatus != 0) ? hartProt.RecvStatus : hartProt.ProtStatus;
					if (hartProt.RecvParityError)
					{
						_recvProtStatusMessage = "HART Parity Error occured!";
					}
					else if (hartProt.ProtStatus != 0)
					{
						_recvProtStatusMessage = "HART Prot-Status occured!";
					}
				}
				catch (Exception e)
				{
					// The type checks are exact, so a subclass of these exceptions falls to the -3
					// branch.
					if (e.GetType() == typeof(TimeoutException))
					{
						_recvProtStatus = -1;
					}
					  else if (e.GetType() == typeof(UartErrorReceivedException))
                      {
						UartErrorReceivedException uartException = ((UartErrorReceivedException)e);
						// Error kinds are moved past the fixed codes -1 to -3, e.g. kind 0 gives
						// -4 and kind 1 gives -5.
						_recvProtStatus = -(int)(uartException.SerialErrorKind + 4);
						_recvProtStatusMessage = uartException.Message;
						// Finished is signalled before continue, because the signal at the end of the
						// loop is skipped by it; the thread waits for the next transaction.
						_comRecvFinishedMutex.Set();
						continue;
					}
					else if (e.GetType() == typeof(ThreadAbortException))
					{
						_recvProtStatus = -2;
						_comRecvFinishedMutex.Set();
						break;
					}
					else
					{
						_recvProtStatus = -3;
					}
				}
				// Reached after a whole frame, a timeout or another error; it releases the UI
				// thread waiting in ComTransactionDeviceData.
				_comRecvFinishedMutex.Set();
			}
		}

		/// <summary>
		/// Lets the owner read or set the port index; the setter does not change the combo box.
		/// </summary>
		public int SelectedComPortIdx
		{
			get
			{
				return _selComPortIdx;
			}

			set
			{
				_selComPortIdx = value;
			}
		}

	  
		private void comPortCB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps the index in step with the user's choice so SelectedComPortIdx reports it.
			_selComPortIdx = comPortCB.SelectedIndex;
		}

		private void downloadOkBTN_Click(object sender, System.EventArgs e)
		{
			// call on button click event
			if ((sender != null) && (!downloadUploadBTN.Text.Equals("Abort")))
			{
				ShowProgressBarThreadSafe(0);


				// setup com port
				int baudrate = System.Convert.ToInt32(baudrateTB.Text);
				try
				{
					_comPort = new ComPort((String)comPortCB.SelectedItem, baudrate);
					_comPort.Open();
					_comPort.DiscardInBuffer();
					_comPort.DiscardOutBuffer();
					_comPort.ReadTimeout = (1000);
				}
				catch (Exception ex)
				{
					// An open failure leaves the caption unchanged and starts no thread.
					MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// The caption switches before the work starts, so the next call through this
				// handler takes the stop branch.
				downloadUploadBTN.Text = "Abort";

				// setup receive thread
				if (_comRecvThread != null)
				{
					if (_comRecvThread.IsAlive)
					{
						// Any thread left from an earlier run is aborted and waited for, and fresh
						// events are made so no stale signal wakes the new thread early.
						_comRecvThread.Abort();
						_comRecvThread.Join();
					}
					_comRecvThread = null;
				}
				_comRecvStartMutex = null;
				_comRecvStartMutex = new AutoResetEvent(false);
				_comRecvFinishedMutex = null;
				_comRecvFinishedMutex = new AutoResetEvent(false);
				_comRecvHartProt = null;
				_comRecvHartProt = new HartProt(0, 0, 0, 0);

				// Each run gets a new thread with the new HartProt as its parameter;
				// ComTransactionDeviceData reads the same object through _comRecvHartProt.
				_comRecvThread = new Thread(ComRecvThread);
				_comRecvThread.Start(_comRecvHartProt);

				string errString = String.Empty;
				int retStatus = 0;
				// start transfer
				if (_devParSet == null)
				{
					if (_isReadCRC)
					{
						byte[] readHartByteArr = null;
						// Command 0 is sent before the CRC request; only the command 145 reply
						// below feeds the result.
						retStatus = ComRecvDevParSet(0x82, 0, null, out readHartByteArr);
						if ((retStatus == 0) || (retStatus <= -HartProt.hartProtStatusOffset))
						{
							if (readHartByteArr != null && readHartByteArr.Length != 0)
							{
								byte hwVariant = readHartByteArr[6];
							}
						}


						retStatus = ComRecvDevParSet(0x82, 145, null, out readHartByteArr); 
						if ((retStatus == 0) || (retStatus <= -HartProt.hartProtStatusOffset))
						{
							if (readHartByteArr != null && readHartByteArr.Length != 0)
							{
								// The CRC is the byte at _positionCRC of the parameter frame,
								// shown as two hex digits, e.g. 0x5A.
								byte crcfromDevice = readHartByteArr[_positionCRC];
								_resultTB.Text = "CRC = 0x" + crcfromDevice.ToString("X2");
							}
							else
							{
								_resultTB.Text = "CRC = ???";
							}
						}
						else
						{
							_resultTB.Text = "CRC = error";
						}
					}
					else
					{
						byte[] readHartByteArr = null;
						retStatus = ComRecvDevParSet(0x82, 0, null, out readHartByteArr);
						if ((retStatus == 0) || (retStatus <= -HartProt.hartProtStatusOffset))
						{
							StringBuilder str = new StringBuilder();
							// At least 12 bytes are needed; a shorter reply leaves the result box
							// empty.
							if (readHartByteArr != null && readHartByteArr.Length >= 12)
							{

								string firmwareVersion;

								// Byte 6 selects how the revision is read: from 0x40 up the
								// version record is queried; below that, the byte's two hex digits
								// are the revision, e.g. 0x34 shows as 3.40.
								if (readHartByteArr[6] >= 0x40)
								{
									VersionStringData versionStringData = new VersionStringData();
									// A failed version query leaves major and minor at 0, and its
									// status becomes the one reported.
									retStatus = ComRecvVersionString(ref versionStringData);
									firmwareVersion =

										"SW-Revision:\t " + versionStringData.major.ToString() + "." + versionStringData.minor.ToString();

								}
								else
								{
									firmwareVersion =
										"SW-Revision:\t " + (readHartByteArr[6] >> 4) + "." + (readHartByteArr[6] & 0xF).ToString("D1") + "0";
								}
								
								str.Append(
									"Manufacture-ID:\t " + ((readHartByteArr[1] == 0xCA) ? "Rensara" : " ???") + " (0x" + readHartByteArr[1].ToString("X2") + ")" + "\r\n" +
									"Device-Type:\t " + ((readHartByteArr[2] == 6) ? "Time Relay" : " ???") + " (0x" + readHartByteArr[2].ToString("X2") + ")" + "\r\n" +
									firmwareVersion);
							}
							_resultTB.Text = str.ToString();
						}
					}
				}
				else
				{
					if (_isUpload)
					{
						byte[] readHartByteArr = null;

						// Unlike ComRecvDevParSet, this does not touch the progress bar or turn an
						// empty reply into -101.
						retStatus = ComTransactionDeviceData(0x82, 0, null, out readHartByteArr);
						// Nothing more is read when command 0 or the version query fails.
						if ((retStatus == 0) || (retStatus <= -HartProt.hartProtStatusOffset))
						{
							// The firmware version is brought to hundreds: 0x34 gives "34" + "0",
							// so 340; from the version record, major 4 and minor 1 give 401.
							ushort fv = readHartByteArr[6];
							if (fv >= 0x40)
							{
								VersionStringData versionStringData = new VersionStringData();
								retStatus = ComRecvVersionString(ref versionStringData);
								fv = Convert.ToUInt16(versionStringData.major * 100 + versionStringData.minor);
							}
							else { fv = Convert.ToUInt16(Convert.ToString(fv, 16) + "0"); }

							// Stored globally; the later read checks and ComSendDevParSet use it.
							MainForm.setFirmwareVersion(fv);

							if ((retStatus == 0) || (retStatus <= -HartProt.hartProtStatusOffset))
							{
								// Command 145 fetches the parameter frame itself.
								retStatus = ComRecvDevParSet(0x82, 145, null, out readHartByteArr);
							}
						}
						if ((retStatus == 0) || (retStatus <= -HartProt.hartProtStatusOffset))
						{
							// Only the old (24) or the new (28) frame length is accepted.
							if ((readHartByteArr.Length != _OldLengthHartTelegram) && (readHartByteArr.Length != (_NewLengthHartTelegram)))
							{
								errString = "Wrong Data Received (Data Length Error)!";
							}
							else if (DevParSet.Crc8Calc(readHartByteArr, readHartByteArr.Length - 1) == readHartByteArr[_positionCRC])
							{
								_devParSet.SetDevDataStream(readHartByteArr);
								// Mono disables the owner of a modal dialog, and the main window's handlers
								// read its controls' Enabled state; it is enabled while the values are shown.
								bool mainFormEnabled = _mainForm.Enabled;
								_mainForm.Enabled = true;
								_mainForm.ShowInputValues(true, MainForm.noXmlFileCrc);
								// For firmware 340 and older, the main window disables the
								// parameters that do not apply.
								if (MainForm.getFirmwareVersion() <= 340)
								{
									_mainForm.disableNonRelevantParameters();
									MessageBox.Show("You have read the parameter set from an older device. The incompatible parameters are deactivated.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
								_mainForm.Enabled = mainFormEnabled;
							}
							else
							{
								errString = "Wrong Data Received (Checksum Error)!";
							}
						}
					}
					else
					{
						// Pending edits in the main window are copied into DevParSet before it is
						// checked and sent.
						if (_devParSet.Modified)
						{
							_mainForm.GetInputValues();
						}
						// Watchdog mode with t1 and t2 both 0 is refused before any traffic; the
						// internal close call then closes the port.
						if (_devParSet.T1Val == 0 && _devParSet.T2Val == 0 && _devParSet.OpMode == (sbyte)en_operatingModes.watchdog)
						{
							MessageBox.Show("Configuration Error: t1 and t2 both 0. One or both constants need a value > 0", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
							downloadOkBTN_Click_ThreadSafe(null, null);
							return;
						}
						byte[] readHartByteArr = null;

						// Command 151 returns the product variant; bit 0 of its first byte must
						// match bit 0 of ProdVar.
						retStatus = ComTransactionDeviceData(0x82, 151, null, out readHartByteArr);
						if ((retStatus == 0) || (retStatus <= -HartProt.hartProtStatusOffset))
						{
							sbyte pvVar = (sbyte)(_devParSet.ProdVar & 1);
							if ((readHartByteArr[0] & 1) != pvVar)
							{
								// The mismatch is only recorded; the version query still runs, but
								// the non-empty errString later stops the write.
								errString = "The Product Variant doesn't match, Download aborted!";
							}

							retStatus = ComTransactionDeviceData(0x82, 0, null, out readHartByteArr);
							// Nothing is written when command 0 or the version query fails.
							if ((retStatus == 0) || (retStatus <= -HartProt.hartProtStatusOffset))
							{
								ushort fv = readHartByteArr[6];
								if (fv >= 0x40)
								{
									VersionStringData versionStringData = new VersionStringData();
									retStatus = ComRecvVersionString(ref versionStringData);
									fv = Convert.ToUInt16(versionStringData.major * 100 + versionStringData.minor);
								}
								else { fv = Convert.ToUInt16(Convert.ToString(fv, 16) + "0"); }
								MainForm.setFirmwareVersion(fv);

								// Older firmware combined with a newer template has its features
								// checked, and any that firmware cannot handle block the write; a
								// product variant mismatch found before stays the error.
								if ((errString == string.Empty) && (MainForm.getFirmwareVersion() <= 340) && (MainForm.getLtrTemplateVersion() >= 40))
								{
									// An empty return means nothing blocks the write.
									errString = checkConfigCompatibility(fv);
								}

								if ((errString == string.Empty) && ((retStatus == 0) || (retStatus <= -HartProt.hartProtStatusOffset)))
								{
									// Writes the frame and checks the echo; this status replaces
									// the earlier one.
									retStatus = ComSendDevParSet();
								}
							}

						}
					}
				}

				// terminate
				downloadUploadBTN.Text = _buttonText;

				// show result popup			
				StringBuilder popupTxt = new StringBuilder();
				// Success and device-status results both land here; an errString set during the
				// run is shown instead of the status text.
				if ((retStatus == 0) || (retStatus <= -HartProt.hartProtStatusOffset))
				{
					if ((errString == null) || (errString == String.Empty))
					{
						// A message with a passing status means the device reported a status,
						// which is shown with the decoded HART code.
						if ((_recvProtStatusMessage != null) && (_recvProtStatusMessage.Length > 0))
						{
							// Removing the offset: a retStatus of -(offset + 0x8200) gives 0x8200,
							// bit 15 plus bit 9, shown as RX Buffer Overflow.
							int hartStatus = -(retStatus + HartProt.hartProtStatusOffset);
							popupTxt.AppendFormat("Info Message: {0}", _recvProtStatusMessage);
							popupTxt.AppendFormat("\rHART Statuscode: {0:X4}h", hartStatus);
							// With bit 15 set, bits 8 to 14 are independent flags, and each set
							// bit adds a line.
							if ((hartStatus & 0x8000) != 0)
							{
								if ((hartStatus & (0x1 << 8)) != 0)
									popupTxt.Append("\rUNDEFINED ERROR");
								if ((hartStatus & (0x1 << 9)) != 0)
									popupTxt.Append("\rRX Buffer Overflow");
								if ((hartStatus & (0x1 << 10)) != 0)
									popupTxt.Append("\rPROTOCOL ERROR");
								if ((hartStatus & (0x1 << 11)) != 0)
									popupTxt.Append("\rChecksum Error");
								if ((hartStatus & (0x1 << 12)) != 0)
									popupTxt.Append("\rFraming Error");
								if ((hartStatus & (0x1 << 13)) != 0)
									popupTxt.Append("\rOverrun Error");
								if ((hartStatus & (0x1 << 14)) != 0)
									popupTxt.Append("\rParity Error");
							}
							else
							{
								// Without bit 15, the high byte is a single code, e.g. 0x0700
								// shows write protected; any unlisted value shows as unknown.
								switch ((hartStatus & 0xFF00) >> 8)
								{
									case 0x02:
										popupTxt.Append("\rinvalid selection");
										break;
									case 0x03:
										popupTxt.Append("\rpassed parameter too large");
										break;
									case 0x04:
										popupTxt.Append("\rpassed parameter too small");
										break;
									case 0x05:
										popupTxt.Append("\rtoo few data bytes received");
										break;
									case 0x06:
										popupTxt.Append("\rtransmitter specific command error");
										break;
									case 0x07:
										popupTxt.Append("\rwrite protected");
										break;
									case 0x10:
										popupTxt.Append("\raccess restricted");
										break;
									case 0x20:
										popupTxt.Append("\rdevice busy");
										break;
									case 0x40:
										popupTxt.Append("\rcommand not implemented");
										break;
									default:
										popupTxt.Append("\rUNKNOWN ERROR!");
										break;
								}
							}
						}
						else
						{
							popupTxt.Append("Transmission complete!");
						}
					}
					else
					{
						popupTxt.Append(errString);
					}
				}
				else
				{
					popupTxt.Append("Transmission failed!\r");
					// Classified by range: positive values are send errors (1 or 11), -1 to -9 are
					// receive errors, and -10 down to just above -hartProtStatusOffset, e.g. -101,
					// are protocol errors.
					popupTxt.AppendFormat((retStatus < 0) ? ((retStatus > -10) ? "Receive-Error" : ((retStatus > -HartProt.hartProtStatusOffset) ? "Prot-Error" : "Prot-Status")) : "Send-Error");
					if ((_recvProtStatusMessage != null) && (_recvProtStatusMessage.Length > 0))
					{
						popupTxt.AppendFormat("\rError Message: {0}", _recvProtStatusMessage);
					}
					// The code prints as hex, so negative values appear in two's complement, e.g.
					// -1 as FFFFFFFFh.
					popupTxt.AppendFormat("\rErrorcode: {0:X}h", retStatus);
				}


				// The information icon requires both an empty errString and a passing status.
				MessageBox.Show(popupTxt.ToString(), this.Text, MessageBoxButtons.OK, ((errString == string.Empty) && (retStatus == 0 || retStatus <= -HartProt.hartProtStatusOffset)) ? MessageBoxIcon.Information : MessageBoxIcon.Error);

				// Progress is reset; the internal close call then takes the stop branch and closes
				// the port.
				ShowProgressBarThreadSafe(0);

				// close in a safe manner
				downloadOkBTN_Click_ThreadSafe(null, null);
			}
			else
			{
				// stop process
				downloadUploadBTN.Text = _buttonText;
				// Only the port is closed here; the receive thread keeps waiting on its start
				// event until the form closes.
				_comPort.Close();
				_comPort = null;
			}


			return;
		}

		private void downloadOkBTN_Click_ThreadSafe(object sender, System.EventArgs e)
		{
			// Calls from another thread are marshalled; on the UI thread the handler runs directly
			// with a null sender, which means stop.
			if (downloadUploadBTN.InvokeRequired)
			{
				DownloadOkBTNDelegate d = new DownloadOkBTNDelegate(downloadOkBTN_Click);
				this.Invoke(d, new object[] { sender, e });
			}
			else
			{
				downloadOkBTN_Click(null, null);
			}
		}

		private void DownloadUploadForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The thread is aborted without a Join; its catch sets finished and leaves the loop,
			// and then the port is closed.
			if (_comRecvThread != null)
			{
				if (_comRecvThread.IsAlive)
				{
					_comRecvThread.Abort();
				}
				_comRecvThread = null;
			}

			if (_comPort != null)
			{
				_comPort.Close();
				_comPort = null;
			}
		}

		private void downloadUploadCloseBTN_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Collects each DevParSet setting that blocks a write to older firmware; fwVersion only
		/// fills the message.
		/// </summary>
		private string checkConfigCompatibility(int fwVersion)
		{
			// The version is read as hundreds, e.g. 340 gives main 3 and sub 40, shown as V3.40.
			int mainVer = fwVersion/100;
			int subVer = fwVersion%100;


			String retStr = "PROCESS NOT POSSIBLE! Attempting to configure features not supported by Time Relay Firmware V" + mainVer.ToString() + "." + subVer.ToString();
			int nbUnsupportedFeatures = 0;

			if (_devParSet.T4Val != 0)
			{
				nbUnsupportedFeatures++;
				retStr += "\n- Parameter T4 must be 0";
			}
			// Only the low nibble of OpMode is compared, so watchdog and any higher mode are
			// rejected.
			if ((_devParSet.OpMode & 0x0F) >= (int)en_operatingModes.watchdog)
			{
				nbUnsupportedFeatures++;
				retStr += "\n- Operating Mode is not supported";
			}
			if (_devParSet.ChSyncDeact)
			{
				nbUnsupportedFeatures++;
				retStr += "\n- Sync Channel Deactivation is not supported";
			}
			if(_devParSet.CurrentOLSWDetectionDeactivate)
            {
				nbUnsupportedFeatures++;
				retStr += "\n- Deactivation of SW overload detection is not supported";
			}

			retStr += "\nRemove unsupported features or update Time Relay Firmware";
			// When no check fails, the whole text is dropped, and the caller goes on with the
			// write.
			if (nbUnsupportedFeatures == 0)	retStr = "";
			return retStr;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadUploadForm));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.baudrateTB = new System.Windows.Forms.TextBox();
			this.downloadUploadBTN = new System.Windows.Forms.Button();
			this.serIfGB = new System.Windows.Forms.GroupBox();
			this.comPortCB = new System.Windows.Forms.ComboBox();
			this.downloadUploadPB = new System.Windows.Forms.ProgressBar();
			this.downloadUploadCloseBTN = new System.Windows.Forms.Button();
			this.serIfGB.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Port: ";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(126, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Baudrate:";
			// 
			// baudrateTB
			// 
			this.baudrateTB.Location = new System.Drawing.Point(185, 18);
			this.baudrateTB.Name = "baudrateTB";
			this.baudrateTB.Size = new System.Drawing.Size(53, 20);
			this.baudrateTB.TabIndex = 3;
			this.baudrateTB.Text = "9600";
			// 
			// downloadUploadBTN
			// 
			this.downloadUploadBTN.Location = new System.Drawing.Point(9, 101);
			this.downloadUploadBTN.Name = "downloadUploadBTN";
			this.downloadUploadBTN.Size = new System.Drawing.Size(150, 23);
			this.downloadUploadBTN.TabIndex = 4;
			this.downloadUploadBTN.Text = "Download - Write to Device";
			this.downloadUploadBTN.UseVisualStyleBackColor = true;
			this.downloadUploadBTN.Click += new System.EventHandler(this.downloadOkBTN_Click);
			// 
			// serIfGB
			// 
			this.serIfGB.Controls.Add(this.comPortCB);
			this.serIfGB.Controls.Add(this.baudrateTB);
			this.serIfGB.Controls.Add(this.label2);
			this.serIfGB.Controls.Add(this.label1);
			this.serIfGB.Location = new System.Drawing.Point(9, 11);
			this.serIfGB.Name = "serIfGB";
			this.serIfGB.Size = new System.Drawing.Size(249, 49);
			this.serIfGB.TabIndex = 5;
			this.serIfGB.TabStop = false;
			this.serIfGB.Text = "Serial Interface";
			// 
			// comPortCB
			// 
			this.comPortCB.FormattingEnabled = true;
			this.comPortCB.Location = new System.Drawing.Point(35, 17);
			this.comPortCB.Name = "comPortCB";
			this.comPortCB.Size = new System.Drawing.Size(65, 21);
			this.comPortCB.TabIndex = 4;
			this.comPortCB.SelectedIndexChanged += new System.EventHandler(this.comPortCB_SelectedIndexChanged);
			// 
			// downloadUploadPB
			// 
			this.downloadUploadPB.Location = new System.Drawing.Point(9, 69);
			this.downloadUploadPB.Name = "downloadUploadPB";
			this.downloadUploadPB.Size = new System.Drawing.Size(249, 23);
			this.downloadUploadPB.TabIndex = 6;
			// 
			// downloadUploadCloseBTN
			// 
			this.downloadUploadCloseBTN.Location = new System.Drawing.Point(183, 101);
			this.downloadUploadCloseBTN.Name = "downloadUploadCloseBTN";
			this.downloadUploadCloseBTN.Size = new System.Drawing.Size(75, 23);
			this.downloadUploadCloseBTN.TabIndex = 7;
			this.downloadUploadCloseBTN.Text = "Close";
			this.downloadUploadCloseBTN.UseVisualStyleBackColor = true;
			this.downloadUploadCloseBTN.Click += new System.EventHandler(this.downloadUploadCloseBTN_Click);
			// 
			// DownloadUploadForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(269, 138);
			this.Controls.Add(this.downloadUploadCloseBTN);
			this.Controls.Add(this.downloadUploadPB);
			this.Controls.Add(this.downloadUploadBTN);
			this.Controls.Add(this.serIfGB);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DownloadUploadForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Download ZRCFG";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadUploadForm_FormClosing);
			this.serIfGB.ResumeLayout(false);
			this.serIfGB.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
