/*
 * Drives the main window's document commands end to end. Each test types a known set of values,
 * then saves, opens, starts anew or closes through the menu, while Ui.Answer fills in and closes
 * the dialogs each click raises. EditValues and AssertShowsValues work as a pair, and
 * PrintAndHelpTests also uses them. The second checks what survives a round trip, with switches
 * for the parts a format or the device drops. The window title, its leading "* " change mark and
 * XmlFileCRC are the document state the tests observe, and every test gets its own temporary
 * folder and window, both removed in Dispose.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZeitrelaisKonfigurator.Tests
{
    /// <summary>
    /// New, Open, Save and Save As through the main window's menu, with the file dialogs answered.
    /// </summary>
    public class DocumentTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so the GUID gives each test a folder of its own.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ltr-tests-" + Guid.NewGuid().ToString("N"));
        readonly MainForm _mainForm;

        public DocumentTests()
        {
            Directory.CreateDirectory(_dir);
            // This is a static setting on MainForm, set before the window is built, so every test
            // starts from firmware version 0 whatever an earlier test left there.
            MainForm.setFirmwareVersion(0);
            _mainForm = Ui.StartMainForm();
        }

        public void Dispose()
        {
            _mainForm.Dispose();
            Directory.Delete(_dir, true);
        }

        T Control<T>(string name)
        {
            return Ui.Get<T>(_mainForm, name);
        }

        /// <summary>
        /// Edit mode on, then a value typed into each control of a semiconductor set.
        /// </summary>
        internal static void EditValues(MainForm mainForm)
        {
            // Controls start disabled in view mode, so edit mode is switched on before anything is
            // typed. The mode is chosen before the time units and values, which it enables.
            Ui.Get<ToolStripButton>(mainForm, "editModeToolStripButton").PerformClick();
            Ui.Get<TextBox>(mainForm, "globalNoteTB").Text = "Author: me\r\nRemark: test";
            Ui.Get<ComboBox>(mainForm, "opModeCB").SelectedIndex = (int)en_operatingModes.timingDebouncedImpulse;
            Ui.Get<CheckBox>(mainForm, "coldStartEdgeDetectionCB").Checked = true;
            Ui.Get<ComboBox>(mainForm, "t1UnitCB").SelectedIndex = (int)en_timeUnits.s100s;
            Ui.Get<NumericUpDown>(mainForm, "t1ValueUD").Value = 86400;
            Ui.Get<TextBox>(mainForm, "t1NoteTB").Text = "first";
            Ui.Get<ComboBox>(mainForm, "t2UnitCB").SelectedIndex = (int)en_timeUnits.ms1s;
            Ui.Get<NumericUpDown>(mainForm, "t2ValueUD").Value = 2500;
            Ui.Get<ComboBox>(mainForm, "t3UnitCB").SelectedIndex = (int)en_timeUnits.h1h;
            Ui.Get<NumericUpDown>(mainForm, "t3ValueUD").Value = 7;
            Ui.Get<ComboBox>(mainForm, "t4UnitCB").SelectedIndex = (int)en_timeUnits.ms50ms;
            Ui.Get<NumericUpDown>(mainForm, "t4ValueUD").Value = 120;
            Ui.Get<TextBox>(mainForm, "t4NoteTB").Text = "fourth";
            Ui.Get<ComboBox>(mainForm, "prodVarCB").SelectedIndex = 1;
            Ui.Get<ComboBox>(mainForm, "diagOutCB").SelectedIndex = 1;
            Ui.Get<NumericUpDown>(mainForm, "startupDelayUD").Value = 2500;
            Ui.Get<CheckBox>(mainForm, "monitoringCB").Checked = true;
            Ui.Get<NumericUpDown>(mainForm, "thresholdUD").Value = 48;
            Ui.Get<ComboBox>(mainForm, "channelCB").SelectedIndex = 2;
            Ui.Get<NumericUpDown>(mainForm, "unterLastUD").Value = 300;
            Ui.Get<NumericUpDown>(mainForm, "ueberLastUD").Value = 1500;
            Ui.Get<CheckBox>(mainForm, "ChannelSyncCB").Checked = true;
        }

        /// <summary>
        /// What the main window shows of the values EditValues typed (t4 only where it is kept,
        /// the notes only where they are kept: not in the device).
        /// </summary>
        internal static void AssertShowsValues(MainForm mainForm, bool withT4, bool withNotes)
        {
            // Only what a round trip must keep is compared: the t2 and t3 units and the t4 note
            // are not checked. With withT4 false, the t4 list shows no selection (-1), its value 0
            // and the channel-sync box unchecked.
            Assert.Equal((int)en_operatingModes.timingDebouncedImpulse, Ui.Get<ComboBox>(mainForm, "opModeCB").SelectedIndex);
            Assert.True(Ui.Get<CheckBox>(mainForm, "coldStartEdgeDetectionCB").Checked);
            Assert.Equal((int)en_timeUnits.s100s, Ui.Get<ComboBox>(mainForm, "t1UnitCB").SelectedIndex);
            Assert.Equal(86400, Ui.Get<NumericUpDown>(mainForm, "t1ValueUD").Value);
            Assert.Equal(withNotes ? "first" : "", Ui.Get<TextBox>(mainForm, "t1NoteTB").Text);
            Assert.Equal(2500, Ui.Get<NumericUpDown>(mainForm, "t2ValueUD").Value);
            Assert.Equal(7, Ui.Get<NumericUpDown>(mainForm, "t3ValueUD").Value);
            Assert.Equal(withT4 ? (int)en_timeUnits.ms50ms : -1, Ui.Get<ComboBox>(mainForm, "t4UnitCB").SelectedIndex);
            Assert.Equal(withT4 ? 120 : 0, Ui.Get<NumericUpDown>(mainForm, "t4ValueUD").Value);
            Assert.Equal(1, Ui.Get<ComboBox>(mainForm, "prodVarCB").SelectedIndex);
            Assert.Equal(1, Ui.Get<ComboBox>(mainForm, "diagOutCB").SelectedIndex);
            Assert.Equal(2500, Ui.Get<NumericUpDown>(mainForm, "startupDelayUD").Value);
            Assert.True(Ui.Get<CheckBox>(mainForm, "monitoringCB").Checked);
            Assert.Equal(48, Ui.Get<NumericUpDown>(mainForm, "thresholdUD").Value);
            Assert.Equal(2, Ui.Get<ComboBox>(mainForm, "channelCB").SelectedIndex);
            Assert.Equal(300, Ui.Get<NumericUpDown>(mainForm, "unterLastUD").Value);
            Assert.Equal(1500, Ui.Get<NumericUpDown>(mainForm, "ueberLastUD").Value);
            Assert.Equal(withT4, Ui.Get<CheckBox>(mainForm, "ChannelSyncCB").Checked);
        }

        [Fact]
        public void SaveAsThenOpenShowsEveryValueTheNoteAndTheSameCrc()
        {
            string path = Path.Combine(_dir, "set.ltr");
            EditValues(_mainForm);
            // Typing marks the document as changed with a "* " title prefix. Save As removes it
            // and puts the file name and full path in the title.
            Assert.StartsWith("* ", _mainForm.Text);
            // The new-format Save As item raises a save dialog; the path is typed into it and Save
            // is pressed.
            Ui.Answer(() => Ui.Click(_mainForm, "inTheNewLTRFormat40ToolStripMenuItem"), Ui.FileName(path), "Save");
            Assert.True(File.Exists(path));
            Assert.Equal("Rensara Time-Relay Configurator  set.ltr [" + path + "]", _mainForm.Text);
            // The CRC is kept so the later Open can be shown to report the same checksum, while
            // New clears it to an empty string.
            string crc = _mainForm.XmlFileCRC;
            Assert.StartsWith("0x", crc);

            Ui.Click(_mainForm, "newToolStripMenuItem");
            Assert.Equal(-1, Control<ComboBox>("opModeCB").SelectedIndex);
            Assert.False(Control<CheckBox>("ChannelSyncCB").Checked);
            Assert.Equal("", _mainForm.XmlFileCRC);

            Ui.Answer(() => Ui.Click(_mainForm, "openToolStripMenuItem"), Ui.FileName(path), "Open");
            AssertShowsValues(_mainForm, true, true);
            Assert.Equal("Author: me\r\nRemark: test", _mainForm.GlobalNote);
            Assert.Equal(crc, _mainForm.XmlFileCRC);
        }

        [Fact]
        public void SaveWritesBackToTheOpenedFileInItsFormat()
        {
            string path = Path.Combine(_dir, "old.ltr");
            EditValues(_mainForm);
            // Saved through the older-format item, then reopened, so the window now holds a file
            // of that format. getLtrTemplateVersion reports 20, and the set has lost its t4
            // values.
            Ui.Answer(() => Ui.Click(_mainForm, "inTheOlderOf40LTRFormatToolStripMenuItem"), Ui.FileName(path), "Save");
            Ui.Answer(() => Ui.Click(_mainForm, "openToolStripMenuItem"), Ui.FileName(path), "Open");
            Assert.Equal(20, MainForm.getLtrTemplateVersion());
            AssertShowsValues(_mainForm, false, true);

            Control<NumericUpDown>("thresholdUD").Value = 60;
            Assert.StartsWith("* ", _mainForm.Text);
            // No dialog is answered here, because Save goes straight to the opened path. The file
            // keeps the older format: the new threshold is written and no T4 element appears.
            Ui.Click(_mainForm, "saveToolStripMenuItem");
            Assert.False(_mainForm.Text.StartsWith("*"));
            Assert.Contains("<VoltageThreshold>60</VoltageThreshold>", File.ReadAllText(path));
            Assert.DoesNotContain("T4", File.ReadAllText(path));
        }

        [Fact]
        public void AChangedDocumentAsksToBeSavedOnNewOpenCloseAndExit()
        {
            string path = Path.Combine(_dir, "set.ltr");
            EditValues(_mainForm);
            Ui.Answer(() => Ui.Click(_mainForm, "inTheNewLTRFormat40ToolStripMenuItem"), Ui.FileName(path), "Save");
            string question = "The Document has been changed, do you want to save it?";
            foreach (string menuItem in new[] { "newToolStripMenuItem", "openToolStripMenuItem", "closeToolStripMenuItem", "exitToolStripMenuItem" })
            {
                // Each round changes the mode again, so the document counts as changed before the
                // next menu item. The answers are No to the save question, then the path and Open
                // for a file dialog where one appears.
                Control<ComboBox>("opModeCB").SelectedIndex = (int)en_operatingModes.timingRelayOn;
                var shown = Ui.Answer(() => Ui.Click(_mainForm, menuItem), Ui.FileName(path), "No", "Open");
                Assert.Equal(question, shown[0]);
            }
            // Exit is last in the list, so after saving is declined the window is closed and
            // disposed.
            Assert.True(_mainForm.IsDisposed);
        }

        [Fact]
        public void ARefusedFileLeavesTheOpenDocumentAsItWas()
        {
            string path = Path.Combine(_dir, "empty.ltr");
            File.WriteAllText(path, "");
            EditValues(_mainForm);
            // The answers are No to saving the changed set, the empty file in the open dialog,
            // then OK on the refusal message, which is the third text shown.
            var shown = Ui.Answer(() => Ui.Click(_mainForm, "openToolStripMenuItem"), Ui.FileName(path), "No", "Open", "OK");
            Assert.Contains("is not a configuration file", shown[2]);
            // The refusal leaves every typed value and the change mark in place.
            AssertShowsValues(_mainForm, true, true);
            Assert.StartsWith("* ", _mainForm.Text);
        }
    }
}
