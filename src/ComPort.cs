namespace ZeitrelaisKonfigurator {
  using System;
  using System.IO.Ports;

  /// <summary>
  /// The serial port to the time relay. A read that times out throws TimeoutException; after the
  /// port has reported a UART error, the next read throws UartErrorReceivedException.
  /// </summary>
  public class ComPort {
    private SerialPort _serialPort;
    private volatile bool _uartErrorReceived;
    private SerialError _uartError;

    public ComPort(string portName, int baudRate) {
      _serialPort = new SerialPort(portName, baudRate);
      _serialPort.ErrorReceived += new SerialErrorReceivedEventHandler(SerialPort_ErrorReceived);
    }

    public int ReadTimeout {
      get { return _serialPort.ReadTimeout; }
      set { _serialPort.ReadTimeout = value; }
    }

    public void Open() {
      _uartErrorReceived = false;
      _serialPort.Open();
    }

    public void Close() {
      _serialPort.Close();
    }

    public void DiscardInBuffer() {
      _serialPort.DiscardInBuffer();
    }

    public void DiscardOutBuffer() {
      _serialPort.DiscardOutBuffer();
    }

    public void Write(byte[] buffer, int offset, int count) {
      _serialPort.Write(buffer, offset, count);
    }

    public int ReadByte() {
      if (_uartErrorReceived) {
        _uartErrorReceived = false;
        throw new UartErrorReceivedException(_uartError, "UART error received: " + _uartError.ToString());
      }
      return _serialPort.ReadByte();
    }

    private void SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e) {
      _uartError = e.EventType;
      _uartErrorReceived = true;
    }
  }

  /// <summary>
  /// A UART error (framing, parity, overrun ...) that the serial port reported.
  /// </summary>
  public class UartErrorReceivedException : Exception {
    private SerialError _serialErrorKind;

    public UartErrorReceivedException(SerialError serialErrorKind, string message) : base(message) {
      _serialErrorKind = serialErrorKind;
    }

    public SerialError SerialErrorKind {
      get { return _serialErrorKind; }
    }
  }
}
