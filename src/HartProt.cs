using System;

namespace ZeitrelaisKonfigurator
{
	/// <summary>
	/// builds hart protocol command streams and validates the integrity of received ones
	/// </summary>
	public class HartProt
	{
		/// hart protocol parsing states
		public enum ProtPartsEnum
		{
			waitsync,
			preamble,
			start,
			address,
			command,
			datalen,
			status,
			data,
			parity
		}

		public const int hartProtStatusOffset = 0x10000;
		
		private byte[] _preamble;
		private byte _startByte;
		private byte[] _address;
		private byte _command;
		private byte _byteCount;
		private byte[] _protStatus;
		private byte[] _data;
		private byte _parity;
		private int _protLen;

		private int _recvPreambleLen;
		private int _recvStatus;
		private byte _recvEvalParity;
		private bool _recvParityError;

		public HartProt(byte startByte, byte command, byte manufacturerID, byte deviceID)
		{
			_preamble = new byte[5] { 0xff, 0xff, 0xff, 0xff, 0xff };
			_startByte = startByte;
			// The first two address bytes hold the identifiers; the remaining three start at zero.
			_address = new byte[5] { manufacturerID, deviceID, 0x00, 0x00, 0x00 };
			_command = command;
			_byteCount = 0x00;
			_protStatus = new byte[2];
			_data = null;
			_parity = 0x00;
			_protLen = 0;

			// Starts at the full 5-byte preamble length; a received frame overwrites it with the
			// count actually seen.
			_recvPreambleLen = _preamble.Length;
			_recvStatus = 0;
			_recvEvalParity = 0x00;
			_recvParityError = false;
		}

		/// property accessors

		/// get/set start byte
		public byte StartByte
		{
			get
			{
				return _startByte;
			}
			set
			{
				_startByte = value;
			}
		}

		/// get/set command
		public byte Command
		{
			get
			{
				return _command;
			}
			set
			{
				_command = value;
			}
		}

		/// get/set address fields
		public byte[] Adresse
		{
			get
			{
				return _address;
			}
			set
			{
				// Copies exactly 5 bytes into the existing address array; the value must hold at
				// least that many.
				Array.Copy(value, _address, _address.Length);
			}
		}

		/// get/set byte count
		public byte ByteCount
		{
			get
			{
				return _byteCount;
			}
			set
			{
				_byteCount = value;
			}
		}

		/// returns the device driver specific protocol status number as an int-32 value,
		/// which can be used in RaiseError method to raise a HartProtException.
		public Int32 ProtStatus
		{
			get
			{
				// Status bytes read big-endian, e.g. 0x01 0x02 gives 258, reported as -(0x10000 +
				// 258) = -65794; zero stays 0.
				Int32 status = (_protStatus[0] << 8) + _protStatus[1];
				if (status == 0) return 0;
				else return -(hartProtStatusOffset + status);
			}
		}

		/// get/set data field
		public byte[] Data
		{
			get
			{
				return _data;
			}
			set
			{
				// Copies into the existing data buffer using its length, so the buffer must
				// already exist from sending or receiving and the value must be at least that
				// long.
				Array.Copy(value, _data, _data.Length);
			}
		}


		/// get/set parity field
		public byte Parity
		{
			get
			{
				return _parity;
			}
			set
			{
				_parity = value;
			}
		}

		/// get/set the protocol length
		public int ProtLen
		{
			get
			{
				return _protLen;
			}
			set
			{
				_protLen = value;
			}
		}

		/// get/set the receive status
		public int RecvStatus
		{
			get
			{
				return _recvStatus;
			}
			set
			{
				_recvStatus = value;
			}
		}

		public int RecvEvalParity
		{
			get
			{
				return _recvEvalParity;
			}
		}

		public bool RecvParityError
		{
			get
			{
				return _recvParityError;
			}
		}


		/// <summary>
		/// helper function to calculate Longitudinal Redundancy Character (LRC)
		/// </summary>
		/// <param name="protocolWithoutCrc">the hart frame without check sum</param>
		/// <param name="length">the length of the byte field</param>
		/// <returns>the XOR of all bytes</returns>
		public static byte CalculateLRC(byte[] protocolWithoutCrc, int length)
		{
			byte crc = 0x00;

			// Stops at the shorter of the given length and the array length, so a length that is
			// too large does not overrun.
			for (int i = 0; i < length && i < protocolWithoutCrc.Length; i++)
			{
				crc = (byte)(crc ^ protocolWithoutCrc[i]);
			}

			return crc;
		}


		/// <summary>
		/// builds a full hart protocol data stream from the fields
		/// </summary>
		/// <param name="command">the command</param>
		/// <param name="data">the data as byte array</param>
		/// <returns>hart protocol full command stream including checksum.</returns>
		public byte[] MakeProtStream(byte command, byte[] data)
		{
			// the stream holds preamble, start byte, address, command, byte count,
			// the data and the checksum.
			byte[] protocolStream = new byte[_preamble.Length + _address.Length + 4 + (data != null ? data.Length : 0)];
			int i = 0;

			// preamble
			Array.Copy(_preamble, 0, protocolStream, i, _preamble.Length);
			i += _preamble.Length;

			// start byte
			protocolStream[i] = _startByte;
			++i;

			// address
			Array.Copy(_address, 0, protocolStream, i, _address.Length);
			i += _address.Length;

			// command
			protocolStream[i] = _command = command;
			++i;

			// byte count
			protocolStream[i] = _byteCount = (byte)(data != null ? data.Length : 0);
			++i;

			// data (if present)
			if ((data != null) && (data.Length > 0))
			{
				_data = new byte[data.Length];
				Array.Copy(data, 0, _data, 0, data.Length);
				Array.Copy(data, 0, protocolStream, i, data.Length);
				i += data.Length;
			}

			// calculate crc
			byte[] protocolWithoutCrc = new byte[i - _preamble.Length];
			Array.Copy(protocolStream, _preamble.Length, protocolWithoutCrc, 0, protocolWithoutCrc.Length);

			protocolStream[i] = CalculateLRC(protocolWithoutCrc, protocolWithoutCrc.Length);

			// Total frame length including the checksum byte, equal to the array length.
			_protLen = i + 1;

			return protocolStream;
		}

		/// <summary>
		/// processes a single received byte, stores it in the HartProt object and
		/// does some basic protocol checks.
		/// </summary>
		/// <param name="b">the received byte</param>
		/// <param name="hartProtState">the current HartProt state</param>
		/// <param name="protIdx">the current read index in the HartProt data stream</param>
		/// <param name="protPartIdx">the read index inside of a part certain HartProt command stream element</param>
		/// <returns>true when the frame is complete or an error occurred, otherwise false</returns>
		public bool RecvProtStream(byte b, ref ProtPartsEnum hartProtState, ref int protIdx, ref int protPartIdx)
		{
			switch (hartProtState)
			{
				//---------------------------------------------------
				// look for the synchronizing preamble start character
				// this is just in case that there is noise on the line,
				// although hart protocol should be able to operate
				// without that
				//---------------------------------------------------
				case ProtPartsEnum.waitsync:
					if (b == 0xff)
					{
						// A fresh preamble buffer and a cleared running XOR start every frame, so
						// nothing from an earlier frame leaks into the checksum.
						_preamble = new byte[5];
						_recvEvalParity = 0x00;
						protPartIdx = 0;
						_preamble[protPartIdx] = b;
						protPartIdx++;
						hartProtState = ProtPartsEnum.preamble;
					}
					break;

				//---------------------------------------------------
				// receive as many synchronization characters as we can
				// get until a different byte raises startbyte indication
				//---------------------------------------------------
				case ProtPartsEnum.preamble:
					if (b == 0xff)
					{
						// The receive preamble holds 5 bytes; a sixth 0xff in a row is treated as
						// false synchronisation and aborts with -11.
						if (protPartIdx < _preamble.Length)
						{
							_preamble[protPartIdx] = b;
							protPartIdx++;
						}
						else // maybe false synchronisation: abort
						{
							_recvStatus = -11;
							return true;
						}
					}
					else
					{
						// The first non-0xff byte ends the preamble and is taken as the start byte
						// right here, so the start state is set and then passed over in the same
						// call.
						_recvPreambleLen = protPartIdx;
						hartProtState = ProtPartsEnum.start;
						// if we are receiving the startbyte continue into the
						// next step and handle it, since there is no state for
						// the start byte.
						_startByte = b;
						_recvEvalParity ^= b;
						protPartIdx = 0x00;
						hartProtState = ProtPartsEnum.address;
					}
					break;

				//---------------------------------------------------
				// receive the start byte. acount it for the CRC calculation
				//---------------------------------------------------
				case ProtPartsEnum.start:
					_startByte = b;
					_recvEvalParity ^= b;
					protPartIdx = 0x00;
					hartProtState = ProtPartsEnum.address;
					break;

				//---------------------------------------------------
				// read the address bytes from the slave.
				// remark: It is not checked here, whether the
				// received master stream is a valid one or not.
				// all that is was done here is to verify the CRC.
				//---------------------------------------------------
				case ProtPartsEnum.address:
					_address[protPartIdx] = b;
					_recvEvalParity ^= b;
					if (protPartIdx < _address.Length - 1)
					{
						protPartIdx++;
					}
					else
					{
						protPartIdx = 0x00;
						hartProtState = ProtPartsEnum.command;
					}
					break;

				//---------------------------------------------------
				// receive the command byte
				//---------------------------------------------------
				case ProtPartsEnum.command:
					_command = b;
					_recvEvalParity ^= b;
					protPartIdx = 0x00;
					hartProtState = ProtPartsEnum.datalen;
					break;

				//---------------------------------------------------
				// receive the byte count. Generate a new data field
				// of sufficient length.
				//---------------------------------------------------
				case ProtPartsEnum.datalen:
					_byteCount = b;
					_recvEvalParity ^= b;
					// Byte count covers the two status bytes plus payload, so the data buffer is
					// two shorter; a count of 0 or 1 gives an empty buffer.
					_data = new byte[(_byteCount >= 2 ? _byteCount - 2 : 0)]; // we already know the length of the status field 
					protPartIdx = 0x00;
					hartProtState = _byteCount > 0 ? ProtPartsEnum.status : ProtPartsEnum.parity;
					break;

				//---------------------------------------------------
				// receive device driver status code (2 bytes)
				//---------------------------------------------------
				case ProtPartsEnum.status:
					if (protPartIdx < _protStatus.Length)
					{
						_protStatus[protPartIdx] = b;
						_recvEvalParity ^= b;
					}
					if (protPartIdx < _protStatus.Length - 1)
					{
						protPartIdx++;
					}
					else
					{
						protPartIdx = 0x00;
						// Only a byte count above 2 leaves payload after the status; a count of 1
						// or 2 goes straight to the checksum after both status bytes are read.
						hartProtState = _byteCount > _protStatus.Length ? ProtPartsEnum.data : ProtPartsEnum.parity;
					}
					break;

				//---------------------------------------------------
				// receive the payload data
				//---------------------------------------------------
				case ProtPartsEnum.data:
					if (protPartIdx < _data.Length)
					{
						_data[protPartIdx] = b;
						_recvEvalParity ^= b;
					}
					// Ends the data part after byteCount - 2 bytes, matching the buffer sized in
					// the datalen step; the bounds check above keeps writes inside _data.
					if (protPartIdx < _byteCount - _protStatus.Length - 1)
					{
						protPartIdx++;
					}
					else
					{
						protPartIdx = 0x00;
						// Relies on the enum order: the member after data is parity, so reordering
						// the enum breaks this step.
						hartProtState++;
					}
					break;

				//---------------------------------------------------
				// receive the CRC/LRC (checksum)
				//---------------------------------------------------
				case ProtPartsEnum.parity:
					_parity = b;
					protPartIdx = 0x00;
					// After a frame the state returns to waitsync, so a next frame the caller feeds
					// with the kept state starts with a cleared running XOR.
					hartProtState = ProtPartsEnum.waitsync;
					// The running XOR covers start byte, address, command, byte count, status and
					// data, the same span the sender's LRC covers, so equal values mean no error;
					// a mismatch gives -13.
					_recvParityError = _recvEvalParity == _parity ? false : true;
					_recvStatus = _recvParityError ? -13 : 0;
					return true;

				default:
					_recvStatus = -12;
					return true;
			}

			return false;
		}
	}
}
