/*
 * Drives the main window's device dialogs through menu clicks against a relay on a
 * pseudo-terminal. Each test edits a set, runs a dialog with RunDialog, and then checks the
 * messages shown, the dialog's result box or the frames the relay logged. A new main form is
 * created for each test and disposed afterwards. MainForm's firmware and template versions are
 * static, so they are shared between tests and are reset or put back wherever a test changes them.
 * The last test feeds two reply frames to one HartProt reader directly.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZeitrelaisKonfigurator.Tests
{
    /// <summary>
    /// Download, Upload, Device Info and Device CRC from the main window's menu, against the
    /// stand-in relay on a pseudo-terminal.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// Captions of the Download and Upload dialog buttons, passed to RunDialog as the button to
        /// press.
        /// </summary>
        const string Download = "Download - Write to Device";
        const string Upload = "Upload - Read from Device";
        readonly MainForm _mainForm;

        public DeviceTests()
        {
            // The firmware version is static in MainForm. An earlier test, such as the upload from
            // a 3.40 relay, leaves 340 there, so each test starts again from 0.
            MainForm.setFirmwareVersion(0);
            _mainForm = Ui.StartMainForm();
        }

        /// <summary>
        /// The form is disposed after each test so that the next test gets a new window.
        /// </summary>
        public void Dispose()
        {
            _mainForm.Dispose();
        }

        DevParSet Set
        {
            // Read from the private field on each access, so a test always sees the object the
            // form holds at that moment.
            get { return Ui.Get<DevParSet>(_mainForm, "_devParSet"); }
        }

        /// <summary>
        /// Opens the dialog from the menu, picks the relay's port (as chosen in an earlier dialog),
        /// presses its button, answers the result and closes it; returns the messages shown and the
        /// result box of Device Info and Device CRC. fill, where given, sees each dialog first.
        /// </summary>
        List<string> RunDialog(string menuItem, string button, out string result, int portIndex, Action<Form> fill = null)
        {
            // The dialog takes its port from this private index, not from a choice the user made;
            // -1 leaves no port chosen.
            typeof(MainForm).GetField("_selComPortIdx", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(_mainForm, portIndex);
            string text = null;
            // A Windows Forms timer ticks on the UI thread, which keeps pumping messages while the
            // modal dialog is open. So it can read the result box every 20 ms, and the last text
            // read remains after the dialog closes.
            System.Windows.Forms.Timer resultReader = new System.Windows.Forms.Timer();
            resultReader.Interval = 20;
            resultReader.Tick += (s, e) =>
            {
                DownloadUploadForm dialog = Application.OpenForms.OfType<DownloadUploadForm>().FirstOrDefault();
                // While the dialog has no result box, text stays as it was, so result is null for
                // a dialog that never has one.
                if (dialog != null && Ui.Get<TextBox>(dialog, "_resultTB") != null)
                {
                    text = Ui.Get<TextBox>(dialog, "_resultTB").Text;
                }
            };
            resultReader.Start();
            List<string> shown = Ui.Answer(() => Ui.Click(_mainForm, menuItem), fill, button, "OK", "Close");
            // The timer is stopped only after Ui.Answer returns, so the last tick before the
            // dialog closed has already stored its text.
            resultReader.Stop();
            result = text;
            return shown;
        }

        List<string> RunDialog(string menuItem, string button)
        {
            string result;
            // Uses the port of the relay the test started.
            return RunDialog(menuItem, button, out result, Relay.PortIndex);
        }

        /// <summary>
        /// Writes the CRC into byte 23 of the given array itself and returns that same array,
        /// matching a stream made with CRC.
        /// </summary>
        static byte[] WithCrc(byte[] stream)
        {
            stream[DevParSet.CrcPosition] = DevParSet.Crc8Calc(stream, stream.Length - 1);
            return stream;
        }

        [Fact]
        public void DownloadWritesTheSetToTheRelay()
        {
            // Firmware 3.41, so the download uses the 28-byte layout.
            using (Relay relay = new Relay("3.41", 1))
            {
                DocumentTests.EditValues(_mainForm);
                List<string> shown = RunDialog("downloadToolStripMenuItem", Download);
                Assert.Equal("Transmission complete!", shown[1]);
                // The relay stores the data of command 144 as its parameter set. That data must be
                // the set's 28-byte stream (firmware 341, template 4) with its CRC.
                Assert.Equal(WithCrc(Set.MakeDevDataStream(341, false, 4)), relay.LastData(144));
            }
        }

        [Fact]
        public void UploadShowsTheSetTheRelayHolds()
        {
            using (Relay relay = new Relay("3.41", 1))
            {
                DocumentTests.EditValues(_mainForm);
                // The download comes first so that the relay's command 145 reply holds the edited
                // set, not its factory set. New then empties the window, so the values shown after
                // Upload can only come from the relay.
                RunDialog("downloadToolStripMenuItem", Download);
                Ui.Answer(() => Ui.Click(_mainForm, "newToolStripMenuItem"), null, "No");
                List<string> shown = RunDialog("uploadToolStripMenuItem", Upload);
                Assert.Equal("Transmission complete!", shown[1]);
                DocumentTests.AssertShowsValues(_mainForm, true, false);
            }
        }

        [Fact]
        public void UploadFromAnOlderRelayDeactivatesWhatItCannotHold()
        {
            // A 3.40 relay starts with its factory set in the 24-byte layout, which has no t4 and
            // no deactivation flags.
            using (Relay relay = new Relay("3.40", 0))
            {
                List<string> shown = RunDialog("uploadToolStripMenuItem", Upload);
                Assert.StartsWith("You have read the parameter set from an older device.", shown[1]);
                // The upload leaves the relay's firmware in MainForm's static version, which is
                // why the constructor resets it.
                Assert.Equal(340, MainForm.getFirmwareVersion());
            }
        }

        [Theory]
        [InlineData("3.40")]
        [InlineData("3.41")]
        public void DeviceInfoNamesTheRelayAndItsFirmware(string firmware)
        {
            // 3.40 sends revision 0x34 (3 << 4 | 40 / 10) in its identity reply, while 3.41 sends
            // at least 0x40. The theory therefore covers both revisions the relay can report.
            using (Relay relay = new Relay(firmware, 0))
            {
                string result;
                RunDialog("deviceInfoToolStripMenuItem", "Read Info", out result, Relay.PortIndex);
                Assert.Equal("Manufacture-ID:\t Rensara (0xCA)\r\nDevice-Type:\t Time Relay (0x06)\r\nSW-Revision:\t " + firmware, result);
            }
        }

        [Fact]
        public void DeviceCrcIsTheCrcShownAfterSavingTheDownloadedSet()
        {
            // A unique temporary path keeps runs apart. The file is deleted at once because only
            // the CRC the form keeps after saving is compared.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ltr");
            using (Relay relay = new Relay("3.41", 1))
            {
                DocumentTests.EditValues(_mainForm);
                RunDialog("downloadToolStripMenuItem", Download);
                Ui.Answer(() => Ui.Click(_mainForm, "inTheNewLTRFormat40ToolStripMenuItem"), Ui.FileName(path), "Save");
                System.IO.File.Delete(path);
                string result;
                RunDialog("deviceCRCToolStripMenuItem", "Read CRC", out result, Relay.PortIndex);
                // The relay holds the downloaded stream with its CRC, and that CRC must equal the
                // one the form shows for the saved file.
                Assert.Equal("CRC = " + _mainForm.XmlFileCRC, result);
            }
        }

        [Fact]
        public void AnOlderFileGoesToNewerFirmwareAfterTheDefaultSet()
        {
            using (Relay relay = new Relay("3.41", 1))
            {
                DocumentTests.EditValues(_mainForm);
                // ltrTemplateVersion is a public static field. With 20, the download uses template
                // 2 (20 / 10), which gives the 24-byte layout. The finally block puts back 40 so
                // that later tests keep the 4.0 format.
                typeof(MainForm).GetField("ltrTemplateVersion").SetValue(null, 20);
                try
                {
                    RunDialog("downloadToolStripMenuItem", Download);
                }
                finally
                {
                    typeof(MainForm).GetField("ltrTemplateVersion").SetValue(null, 40);
                }
                // A write request starts with 82, then the address CA 06 00 00 00, then command
                // 0x90, which is 144, the parameter-set write the relay stores.
                List<string> writes = relay.Log.Where(l => l.StartsWith("got: 82 CA 06 00 00 00 90")).ToList();
                Assert.Equal(2, writes.Count);
                // The first write has byte count 0x1C = 28: the empty set in the 28-byte layout,
                // sent before the 24-byte set.
                Assert.StartsWith("got: 82 CA 06 00 00 00 90 1C", writes[0]);
                // The last write is the set's 24-byte stream, because template 2 is below 4 even
                // on firmware 341.
                Assert.Equal(WithCrc(Set.MakeDevDataStream(341, false, 2)), relay.LastData(144));
            }
        }

        [Theory]
        [InlineData("3.41")]
        [InlineData("3.40")]
        public void ADifferentProductVariantAbortsTheDownload(string firmware)
        {
            // The relay reports variant 0, and the download must stop before any parameter-set
            // write.
            using (Relay relay = new Relay(firmware, 0))
            {
                DocumentTests.EditValues(_mainForm);
                // nothing that an older relay refuses
                Ui.Get<ComboBox>(_mainForm, "t4UnitCB").SelectedIndex = (int)en_timeUnits.zero;
                Ui.Get<CheckBox>(_mainForm, "ChannelSyncCB").Checked = false;
                // With these two settings cleared, the 3.40 case reaches the variant check and not
                // the list of refusals that AnOlderRelayRefusesT4AndWatchdog expects.
                List<string> shown = RunDialog("downloadToolStripMenuItem", Download);
                Assert.Equal("The Product Variant doesn't match, Download aborted!", shown[1]);
                Assert.DoesNotContain(relay.Log, l => l.StartsWith("got: 82 CA 06 00 00 00 90"));
            }
        }

        [Fact]
        public void AnOlderRelayRefusesT4AndWatchdog()
        {
            using (Relay relay = new Relay("3.40", 1))
            {
                DocumentTests.EditValues(_mainForm);
                // Watchdog is the last mode, index 12. Together with the edited t4 and channel
                // sync setting, it brings up all three refusals in one message.
                Ui.Get<ComboBox>(_mainForm, "opModeCB").SelectedIndex = (int)en_operatingModes.watchdog;
                List<string> shown = RunDialog("downloadToolStripMenuItem", Download);
                Assert.StartsWith("PROCESS NOT POSSIBLE!", shown[1]);
                Assert.Contains("- Parameter T4 must be 0", shown[1]);
                Assert.Contains("- Operating Mode is not supported", shown[1]);
                Assert.Contains("- Sync Channel Deactivation is not supported", shown[1]);
                // The refusal comes before any parameter-set write is sent.
                Assert.DoesNotContain(relay.Log, l => l.StartsWith("got: 82 CA 06 00 00 00 90"));
            }
        }

        [Fact]
        public void WatchdogNeedsT1OrT2()
        {
            using (Relay relay = new Relay("3.41", 1))
            {
                DocumentTests.EditValues(_mainForm);
                // Clearing cold start edge detection keeps the mode at plain watchdog.
                Ui.Get<CheckBox>(_mainForm, "coldStartEdgeDetectionCB").Checked = false;
                Ui.Get<ComboBox>(_mainForm, "opModeCB").SelectedIndex = (int)en_operatingModes.watchdog;
                Ui.Get<ComboBox>(_mainForm, "t1UnitCB").SelectedIndex = (int)en_timeUnits.zero;
                Ui.Get<ComboBox>(_mainForm, "t2UnitCB").SelectedIndex = (int)en_timeUnits.zero;
                List<string> shown = RunDialog("downloadToolStripMenuItem", Download);
                Assert.Equal("Configuration Error: t1 and t2 both 0. One or both constants need a value > 0", shown[1]);
                // Not a single frame reaches the relay: this check comes before even the identity
                // request.
                Assert.DoesNotContain(relay.Log, l => l.StartsWith("got: "));
            }
        }

        [Fact]
        public void WithoutAPortTheDialogSaysSo()
        {
            DocumentTests.EditValues(_mainForm);
            string result;
            // With port index -1 no port is chosen, so the message must not speak of a
            // transmission.
            List<string> shown = RunDialog("downloadToolStripMenuItem", Download, out result, -1);
            Assert.Equal(3, shown.Count);
            Assert.DoesNotContain("Transmission", shown[1]);
        }

        [Theory]
        [InlineData("downloadToolStripMenuItem", Download, 0)]
        [InlineData("downloadToolStripMenuItem", Download, 1)]
        [InlineData("uploadToolStripMenuItem", Upload, 0)]
        [InlineData("deviceInfoToolStripMenuItem", "Read Info", 0)]
        [InlineData("deviceCRCToolStripMenuItem", "Read CRC", 0)]
        public void APortWhereNothingAnswersFailsTheTransmission(string menuItem, string button, int answered)
        {
            // a silent port, or a relay that answers the first request (14 bytes) and then no more
            using (Relay silent = answered == 0 ? new Relay(null, 0) : new Relay("3.41", 1, 14 * answered))
            {
                DocumentTests.EditValues(_mainForm);
                List<string> shown = RunDialog(menuItem, button);
                // A receive error is expected in every case, including when the relay stops after
                // answering one request.
                Assert.StartsWith("Transmission failed!\rReceive-Error", shown[1]);
            }
        }

        [Fact]
        public void AUartErrorFailsOnlyItsOwnTransaction()
        {
            using (Relay preamble = new Relay(Relay.PreambleOnly, 0))
            {
                // fill is called for each dialog, so started keeps it to one watcher thread.
                // released records whether the watcher had to end a hung transaction itself.
                bool started = false;
                bool released = false;
                string result;
                List<string> shown = RunDialog("deviceCRCToolStripMenuItem", "Read CRC", out result, Relay.PortIndex, dialog =>
                {
                    DownloadUploadForm form = dialog as DownloadUploadForm;
                    if (form == null || started)
                    {
                        return;
                    }
                    started = true;
                    // A separate thread waits for the dialog's port to open, then raises the error
                    // through ComPort's private handler, as the serial port would.
                    Thread port = new Thread(() =>
                    {
                        // the port reports a framing error as soon as it is open, while the reply to
                        // command 0 is read
                        ComPort comPort;
                        // ComPort.Open clears the error flag, so an error raised before the port
                        // is open would be lost.
                        while ((comPort = Ui.Get<ComPort>(form, "_comPort")) == null || !Ui.Get<SerialPort>(comPort, "_serialPort").IsOpen)
                        {
                            Thread.Yield();
                        }
                        // The event arguments are built by reflection with the non-public
                        // constructor flags, carrying SerialError.Frame.
                        object frameError = Activator.CreateInstance(typeof(SerialErrorReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialError.Frame }, null);
                        // The handler only records the error. The next ReadByte throws it once and
                        // clears the flag, so later reads go on as normal.
                        typeof(ComPort).GetMethod("SerialPort_ErrorReceived", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(comPort, new object[] { null, frameError });
                        // a transaction still waiting after 10 s is released as timed out, so that the
                        // test fails instead of hanging
                        for (int i = 0; i < 100 && Ui.Get<ComPort>(form, "_comPort") != null; i++)
                        {
                            Thread.Sleep(100);
                        }
                        if (Ui.Get<ComPort>(form, "_comPort") != null)
                        {
                            released = true;
                            // Status -1 and the set event end the transaction the dialog is
                            // waiting on.
                            typeof(DownloadUploadForm).GetField("_recvProtStatus", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, -1);
                            Ui.Get<AutoResetEvent>(form, "_comRecvFinishedMutex").Set();
                        }
                    });
                    // A background thread, so a watcher still sleeping does not keep the test
                    // process alive.
                    port.IsBackground = true;
                    port.Start();
                });
                // the receive thread outlives the error: it reads for command 145, which gets only
                // preamble bytes
                Assert.False(released);
                Assert.StartsWith("Transmission failed!\rProt-Error", shown[1]);
                Assert.Equal("CRC = error", result);
            }
        }

        [Fact]
        public void TwoFramesReadWithTheKeptStateAreBothValid()
        {
            // One reader and one set of state variables serve both frames, so the second frame is
            // parsed from the state the first one left.
            HartProt reader = new HartProt(0, 0, 0, 0);
            HartProt.ProtPartsEnum state = HartProt.ProtPartsEnum.waitsync;
            int index = 0;
            int partIndex = 0;
            foreach (byte[] data in new[] { new byte[] { 0, 0, 3, 41 }, new byte[] { 0, 0, 1 } })
            {
                bool complete = false;
                // Each frame is a reply (start byte 0x86) to command 150 for address CA 06, built
                // the way the relay builds its replies, and fed to the reader one byte at a time.
                foreach (byte b in new HartProt(0x86, 150, 0xCA, 6).MakeProtStream(150, data))
                {
                    complete = reader.RecvProtStream(b, ref state, ref index, ref partIndex);
                }
                // complete is overwritten with each byte, so this checks that the frame's last
                // byte is the one that completes it.
                Assert.True(complete);
                Assert.Equal(0, reader.RecvStatus);
                // The first two data bytes are the status bytes, so Data is the rest: 3 and 41,
                // then 1.
                Assert.Equal(data.Skip(2).ToArray(), reader.Data);
            }
        }
    }
}
