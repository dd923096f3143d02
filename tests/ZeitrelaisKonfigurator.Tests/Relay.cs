using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace ZeitrelaisKonfigurator.Tests
{
    /// <summary>
    /// The stand-in time relay (stubs/TimeRelay) behind a pseudo-terminal, as stubs/relay.sh starts
    /// it; with no firmware given, a pty whose other end stays silent.
    /// </summary>
    sealed class Relay : IDisposable
    {
        public const string Port = "/dev/ttyUSB90";
        readonly Process _socat;
        readonly List<string> _log = new List<string>();

        public Relay(string firmware, int variant)
        {
            string other = firmware == null ? "SYSTEM:'cat >/dev/null'"
                : "EXEC:'mono " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TimeRelay.exe") + " " + firmware + " " + variant + "'";
            File.Delete(Port);
            ProcessStartInfo start = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + ",ignoreeof " + other);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            _socat = Process.Start(start);
            _socat.ErrorDataReceived += (s, e) => { lock (_log) { if (e.Data != null) _log.Add(e.Data); } };
            _socat.BeginErrorReadLine();
            for (int i = 0; i < 200 && !(File.Exists(Port) && (firmware == null || Log.Any(l => l.StartsWith("time relay ready")))); i++)
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Position of the relay's port in the list that the download dialog offers.
        /// </summary>
        public static int PortIndex
        {
            get { return Array.IndexOf(SerialPort.GetPortNames(), Port); }
        }

        public List<string> Log
        {
            get { lock (_log) { return _log.ToList(); } }
        }

        /// <summary>
        /// The data of the last frame the relay got with the given command.
        /// </summary>
        public byte[] LastData(byte command)
        {
            byte[] frame = Log.Where(l => l.StartsWith("got: ")).Select(l => l.Substring(5).Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray())
                .Last(f => f[6] == command);
            return frame.Skip(8).Take(frame[7]).ToArray();
        }

        public void Dispose()
        {
            _socat.Kill();
            _socat.WaitForExit();
            File.Delete(Port);
        }
    }
}
