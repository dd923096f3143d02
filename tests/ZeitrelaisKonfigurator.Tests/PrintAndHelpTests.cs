/*
 * Drives Print Preview, Print and Help from the main window and checks what leaves the program.
 * That means the preview's page count, the rows GetKeyValueStrings builds for printing, the PDF
 * the print queue writes under HOME, and the arguments handed to the help viewer. Print and Help
 * start outside processes, so their tests poll the file system with short sleeps before asserting.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZeitrelaisKonfigurator.Tests
{
    /// <summary>
    /// Print and Print Preview (CUPS with the cups-pdf queue as default printer, stubs/printer.sh)
    /// and Help (the help viewer is the program named by MONO_HELP_VIEWER).
    /// </summary>
    public class PrintAndHelpTests : IDisposable
    {
        /// <summary>
        /// A field initializer gives each test a fresh window, since xUnit creates one instance per
        /// test.
        /// </summary>
        readonly MainForm _mainForm = Ui.StartMainForm();

        public void Dispose()
        {
            _mainForm.Dispose();
        }

        [Fact]
        public void PrintPreviewDrawsOnePageOfTheSet()
        {
            DocumentTests.EditValues(_mainForm);
            int pages = -1;
            var shown = Ui.Answer(() => Ui.Click(_mainForm, "printPreviewToolStripMenuItem"), dialog =>
            {
                PrintPreviewControl preview = ((PrintPreviewDialog)dialog).PrintPreviewControl;
                // DoEvents lets the preview lay out its pages before the count is read from the
                // control's private page_infos field. A null array counts as zero pages.
                Application.DoEvents();
                pages = ((PreviewPageInfo[])typeof(PrintPreviewControl).GetField("page_infos", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(preview) ?? new PreviewPageInfo[0]).Length;
            });
            Assert.Single(shown);
            Assert.Equal(1, pages);
        }

        [Fact]
        public void TimeValuesTheModeDoesNotUseAndCurrentMonitoringOfARelayArePrintedEmpty()
        {
            DevParSet set = DevParSetTests.FullSet();
            // With this mode and product variant 0, the t1 value is still printed while the listed
            // keys get empty strings. The startup delay, taken from FullSet, is still printed.
            set.OpMode = (sbyte)en_operatingModes.timingRelayOff;
            set.ProdVar = 0;
            string[][] rows = _mainForm.GetKeyValueStrings(set);
            Assert.Equal("86400", rows.Single(r => r[0] == "t1 Value [t1 Unit]")[1]);
            foreach (string key in new[] { "t2 Unit", "t3 Value [t3 Unit]", "t4 Note", "Diagnostic Output Channel", "Current Overload [mA]", "Synchronise Channel Deactivation" })
            {
                Assert.Equal("", rows.Single(r => r[0] == key)[1]);
            }
            Assert.Equal("25000", rows.Single(r => r[0] == "Diagnostic Delay at Startup [ms]")[1]);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PrintWritesThePageWithTheEditedValuesToThePrinter(bool pageOneToOne)
        {
            string pdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Counting the existing PDFs first lets the wait below tell a new output file from
            // earlier ones.
            int before = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir).Length : 0;
            DocumentTests.EditValues(_mainForm);
            var shown = Ui.Answer(() => Ui.Click(_mainForm, "printToolStripMenuItem"), dialog =>
            {
                if (pageOneToOne)
                {
                    // the dialog's "Pages" range, from 1 to 1
                    Ui.All(dialog).OfType<RadioButton>().Single(r => r.Text.Replace("&", "") == "Pages").Checked = true;
                    // Only controls whose exact type is TextBox are filled, which leaves out
                    // controls derived from it.
                    foreach (TextBox page in Ui.All(dialog).OfType<TextBox>().Where(t => t.GetType() == typeof(TextBox)))
                    {
                        page.Text = "1";
                    }
                }
            }, "OK");
            Assert.Single(shown);
            // Waits up to 100 rounds of 100 ms, about 10 s, for a new file to appear. The newest
            // file by write time is then taken as this print.
            for (int i = 0; i < 100 && !(Directory.Exists(pdfDir) && Directory.GetFiles(pdfDir).Length > before); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            string pdf = new DirectoryInfo(pdfDir).GetFiles().OrderBy(f => f.LastWriteTime).Last().FullName;
            System.Diagnostics.Process pdfToText = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before WaitForExit, so the child process cannot
            // stall on a full pipe.
            string text = pdfToText.StandardOutput.ReadToEnd();
            pdfToText.WaitForExit();
            Assert.Contains("Device Parameter Set:", text);
            Assert.Contains("86400", text);
        }

        [Fact]
        public void HelpOpensTheHelpFileBesideTheProgramInTheViewerOrSaysItIsMissing()
        {
            // beside the program: under the test runner that is the test host's folder
            string chm = Path.Combine(Application.StartupPath, "TimeRelayConfigurator.chm");
            string viewed = Path.GetTempFileName();
            string viewer = Path.GetTempFileName();
            // The viewer is a shell script that writes its arguments into the temp file held in
            // viewed, so the test can see which file Help asked it to show.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > " + viewed + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                Assert.False(File.Exists(chm));
                // With no help file beside the program, Help shows one message and starts nothing.
                Assert.Equal("Help-File not found!", Assert.Single(Ui.Answer(() => Ui.Click(_mainForm, "helpToolStripMenuItem"), null, "OK")));

                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TimeRelayConfigurator.chm"), chm);
                // Once the file is there, no dialog appears. The viewer runs as its own process,
                // so the test waits up to 5 s for its output file to fill.
                Assert.Empty(Ui.Answer(() => Ui.Click(_mainForm, "helpToolStripMenuItem"), null));
                for (int i = 0; i < 50 && new FileInfo(viewed).Length == 0; i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                Assert.Contains(chm, File.ReadAllText(viewed));
            }
            finally
            {
                // These reset and delete steps run even when an assertion fails, so a later run
                // finds no help file and no viewer setting.
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
                File.Delete(chm);
                File.Delete(viewer);
                File.Delete(viewed);
            }
        }
    }
}
