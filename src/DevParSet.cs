namespace ZeitrelaisKonfigurator {
  using System;

  /// <summary>
  /// One parameter set of the time relay: what the main window edits, what an .ltr file keeps and
  /// what is written to and read from the device as its data stream.
  /// A new set is an empty document: -1 stands for "none", the other values are the designer
  /// minimums.
  /// </summary>
  public class DevParSet {
    /// <summary>
    /// Position of the CRC in the device data stream, in both lengths.
    /// </summary>
    public const int CrcPosition = 23;

    private const int _oldStreamLength = 24;
    private const int _newStreamLength = 28;

    /// <summary>
    /// Operating mode index 0..12, +64 with cold start edge detection, -1 for none.
    /// </summary>
    public sbyte OpMode = -1;
    /// <summary>
    /// en_timeUnits value of each time value, -1 for none.
    /// </summary>
    public sbyte T1Unit = -1;
    public sbyte T2Unit = -1;
    public sbyte T3Unit = -1;
    public sbyte T4Unit = -1;
    public uint T1Val;
    public uint T2Val;
    public uint T3Val;
    public uint T4Val;
    public string T1Note = String.Empty;
    public string T2Note = String.Empty;
    public string T3Note = String.Empty;
    public string T4Note = String.Empty;
    /// <summary>
    /// Product variant code 0, 1, 3, 5 or 7; odd codes are semiconductor variants. -1 for none.
    /// </summary>
    public sbyte ProdVar = -1;
    public sbyte DiagOut = -1;
    /// <summary>
    /// Diagnostic delay at startup in units of 100 ms.
    /// </summary>
    public byte DiagDelayStartup = 2;
    public bool VoltageMonOn;
    /// <summary>
    /// Voltage threshold in V.
    /// </summary>
    public byte VoltageThreshold = 15;
    /// <summary>
    /// Current limits in units of 100 mA.
    /// </summary>
    public byte CurrentMonUL = 0;
    public byte CurrentMonOL = 5;
    /// <summary>
    /// {channel, limit} pairs; the channel is the same in both.
    /// </summary>
    public byte[] CurrentMonChannelAndUL = new byte[] { 0, 0 };
    public byte[] CurrentMonChannelAndOL = new byte[] { 0, 5 };
    public bool CurrentOLSWDetectionDeactivate;
    public bool ChSyncDeact;
    public byte MajorVersion;
    public byte MinorVersion;
    public bool Modified;

    /// <summary>
    /// The CRC that a download writes into byte 23 for this set, with the firmware and template
    /// version the download uses.
    /// </summary>
    public byte CheckSum {
      get {
        return MakeDevDataStream(MainForm.getFirmwareVersion(), true, MainForm.getLtrTemplateVersion() / 10)[CrcPosition];
      }
    }

    /// <summary>
    /// Copies every value of source into this set; Modified is set to the given state.
    /// </summary>
    public void Copy(DevParSet source, bool modified) {
      OpMode = source.OpMode;
      T1Unit = source.T1Unit;
      T2Unit = source.T2Unit;
      T3Unit = source.T3Unit;
      T4Unit = source.T4Unit;
      T1Val = source.T1Val;
      T2Val = source.T2Val;
      T3Val = source.T3Val;
      T4Val = source.T4Val;
      T1Note = source.T1Note;
      T2Note = source.T2Note;
      T3Note = source.T3Note;
      T4Note = source.T4Note;
      ProdVar = source.ProdVar;
      DiagOut = source.DiagOut;
      DiagDelayStartup = source.DiagDelayStartup;
      VoltageMonOn = source.VoltageMonOn;
      VoltageThreshold = source.VoltageThreshold;
      CurrentMonUL = source.CurrentMonUL;
      CurrentMonOL = source.CurrentMonOL;
      CurrentMonChannelAndUL = (byte[])source.CurrentMonChannelAndUL.Clone();
      CurrentMonChannelAndOL = (byte[])source.CurrentMonChannelAndOL.Clone();
      CurrentOLSWDetectionDeactivate = source.CurrentOLSWDetectionDeactivate;
      ChSyncDeact = source.ChSyncDeact;
      MajorVersion = source.MajorVersion;
      MinorVersion = source.MinorVersion;
      Modified = modified;
    }

    /// <summary>
    /// The device data stream: 24 bytes for firmware 3.40 and older or template version 2, else
    /// 28 bytes whose last four hold t4 and the two deactivation flags. The CRC goes into byte 23
    /// when withCrc is set.
    /// Bytes: 0 mode, 1..12 t1..t3 (unit, value in 3 bytes), 13 variant, 14 diagnostic output,
    /// 15 startup delay, 16 voltage monitor, 17 threshold, 18 channel, 19 underload, 20 overload,
    /// 21 major, 22 minor version, 23 CRC, 24 t4 unit (bits 0..3, 0xF none), overload detection
    /// deactivated (bit 4), channel sync deactivated (bit 5), 25..27 t4 value.
    /// </summary>
    public byte[] MakeDevDataStream(ushort firmwareVersion, bool withCrc, int templateVersion) {
      byte[] stream = new byte[(firmwareVersion > 340 && templateVersion >= 4) ? _newStreamLength : _oldStreamLength];
      stream[0] = (byte)OpMode;
      PutTimeValue(stream, 1, T1Unit, T1Val);
      PutTimeValue(stream, 5, T2Unit, T2Val);
      PutTimeValue(stream, 9, T3Unit, T3Val);
      stream[13] = (byte)ProdVar;
      stream[14] = (byte)DiagOut;
      stream[15] = DiagDelayStartup;
      stream[16] = (byte)(VoltageMonOn ? 1 : 0);
      stream[17] = VoltageThreshold;
      stream[18] = CurrentMonChannelAndOL[0];
      stream[19] = CurrentMonChannelAndUL[1];
      stream[20] = CurrentMonChannelAndOL[1];
      stream[21] = MajorVersion;
      stream[22] = MinorVersion;
      if (stream.Length == _newStreamLength) {
        PutTimeValue(stream, 24, T4Unit, T4Val);
        stream[24] = (byte)((stream[24] & 0x0F) | (CurrentOLSWDetectionDeactivate ? 0x10 : 0) | (ChSyncDeact ? 0x20 : 0));
      }
      if (withCrc) {
        stream[CrcPosition] = Crc8Calc(stream, stream.Length - 1);
      }
      return stream;
    }

    /// <summary>
    /// A 28-byte stream of the empty set, written to newer firmware before a 2.0 set.
    /// </summary>
    public byte[] MakeDummyDevDataStream() {
      // Any firmware newer than 3.40 with template version 4 gives the 28-byte layout.
      return new DevParSet().MakeDevDataStream(UInt16.MaxValue, false, 4);
    }

    /// <summary>
    /// Takes the values of a 24- or 28-byte device data stream; a 24-byte stream has no t4 and
    /// no deactivation flags, so those are emptied.
    /// </summary>
    public void SetDevDataStream(byte[] stream) {
      OpMode = (sbyte)stream[0];
      T1Unit = (sbyte)stream[1];
      T1Val = GetValue(stream, 2);
      T2Unit = (sbyte)stream[5];
      T2Val = GetValue(stream, 6);
      T3Unit = (sbyte)stream[9];
      T3Val = GetValue(stream, 10);
      ProdVar = (sbyte)stream[13];
      DiagOut = (sbyte)stream[14];
      DiagDelayStartup = stream[15];
      VoltageMonOn = stream[16] != 0;
      VoltageThreshold = stream[17];
      CurrentMonUL = stream[19];
      CurrentMonOL = stream[20];
      CurrentMonChannelAndUL = new byte[] { stream[18], CurrentMonUL };
      CurrentMonChannelAndOL = new byte[] { stream[18], CurrentMonOL };
      MajorVersion = stream[21];
      MinorVersion = stream[22];
      bool isNew = stream.Length >= _newStreamLength;
      T4Unit = (sbyte)(!isNew || (stream[24] & 0x0F) == 0x0F ? -1 : stream[24] & 0x0F);
      T4Val = isNew ? GetValue(stream, 25) : 0;
      CurrentOLSWDetectionDeactivate = isNew && (stream[24] & 0x10) != 0;
      ChSyncDeact = isNew && (stream[24] & 0x20) != 0;
    }

    /// <summary>
    /// CRC-8 with the polynomial x^8 + x^2 + x + 1 (0x07), start value 0, over length data bytes
    /// from the start of the array. The CRC byte itself (index 23) is passed over, so length - 1
    /// covers every other byte of a 24- or a 28-byte stream.
    /// </summary>
    public static byte Crc8Calc(byte[] data, int length) {
      byte crc = 0;
      for (int i = 0, count = 0; count < length; i++) {
        if (i == CrcPosition) {
          continue;
        }
        count++;
        crc ^= data[i];
        for (int bit = 0; bit < 8; bit++) {
          crc = (byte)((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
        }
      }
      return crc;
    }

    /// <summary>
    /// Unit byte at index, then the value in 3 bytes, most significant first.
    /// </summary>
    private static void PutTimeValue(byte[] stream, int index, sbyte unit, uint value) {
      stream[index] = (byte)unit;
      stream[index + 1] = (byte)(value >> 16);
      stream[index + 2] = (byte)(value >> 8);
      stream[index + 3] = (byte)value;
    }

    private static uint GetValue(byte[] stream, int index) {
      return ((uint)stream[index] << 16) | ((uint)stream[index + 1] << 8) | stream[index + 2];
    }
  }
}
