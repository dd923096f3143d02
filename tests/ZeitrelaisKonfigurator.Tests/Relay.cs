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
    /// it; with no firmware given, a pty whose other end stays silent, and with PreambleOnly, one
    /// that sends a preamble byte (0xFF) every 100 ms and nothing else. With heardBytes, the relay
    /// gets only that many bytes of requests and then hears nothing more.
    /// </summary>
    sealed class Relay : IDisposable
    {
        public const string Port = "/dev/ttyUSB90";
        public const string PreambleOnly = "preamble only";
        readonly Process _socat;
        readonly List<string> _log = new List<string>();

        public Relay(string firmware, int variant, int heardBytes = -1)
        {
            string relay = "mono " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TimeRelay.exe") + " " + firmware + " " + variant;
            string other = firmware == null ? "SYSTEM:'cat >/dev/null'"
                : firmware == PreambleOnly ? "SYSTEM:'while printf \\\\\\\\377; do sleep 0.1; done'"
                : heardBytes < 0 ? "EXEC:'" + relay + "'"
                : "SYSTEM:'head -c " + heardBytes + " | " + relay + "; cat >/dev/null'";
            File.Delete(Port);
            ProcessStartInfo start = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + ",ignoreeof " + other);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            _socat = Process.Start(start);
            _socat.ErrorDataReceived += (s, e) => { lock (_log) { if (e.Data != null) _log.Add(e.Data); } };
            _socat.BeginErrorReadLine();
            for (int i = 0; i < 200 && !(File.Exists(Port) && (firmware == null || firmware == PreambleOnly || Log.Any(l => l.StartsWith("time relay ready")))); i++)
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
