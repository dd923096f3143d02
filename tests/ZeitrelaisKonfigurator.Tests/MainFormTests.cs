/*
 * Checks the main window's own behaviour without files. This covers its empty starting state, the
 * edit/view toggle and how the operating mode enables the time controls, the password-guarded
 * version dialog, and the licence and About texts. Each test starts and disposes its own window.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace ZeitrelaisKonfigurator.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartsWithAnEmptyDocumentInViewMode()
        {
            using (MainForm mainForm = Ui.StartMainForm())
            {
                Assert.Equal("Rensara Time-Relay Configurator", mainForm.Text);
                Assert.Equal(-1, Ui.Get<ComboBox>(mainForm, "opModeCB").SelectedIndex);
                Assert.False(Ui.Get<ComboBox>(mainForm, "opModeCB").Enabled);
                Assert.Equal("0.00", Ui.Get<TextBox>(mainForm, "versionTB").Text);
                Assert.Equal("", mainForm.XmlFileCRC);
            }
        }

        [Fact]
        public void EditModeUnlocksTheControlsAndTheModeEnablesItsTimeValues()
        {
            using (MainForm mainForm = Ui.StartMainForm())
            {
                ToolStripButton lockButton = Ui.Get<ToolStripButton>(mainForm, "editModeToolStripButton");
                lockButton.PerformClick();
                Assert.True(Ui.Get<ToolStripMenuItem>(mainForm, "editModeToolStripMenuItem").Checked);
                Assert.Equal("View Mode", lockButton.ToolTipText);
                ComboBox opModeCB = Ui.Get<ComboBox>(mainForm, "opModeCB");
                Assert.True(opModeCB.Enabled);

                // With this mode t3 is enabled but t4 is not, and choosing it marks the document
                // as changed.
                opModeCB.SelectedIndex = (int)en_operatingModes.timingTimerImpulse;
                Assert.True(Ui.Get<ComboBox>(mainForm, "t3UnitCB").Enabled);
                Assert.False(Ui.Get<ComboBox>(mainForm, "t4UnitCB").Enabled);
                Assert.StartsWith("* ", mainForm.Text);

                lockButton.PerformClick();
                Assert.False(opModeCB.Enabled);
            }
        }

        /// <summary>
        /// Returns a dialog handler for Ui.Answer that fills in the password and version only when
        /// a VersionEditForm is open, leaving message boxes to the listed buttons.
        /// </summary>
        static Action<Form> TypeVersion(string password, int major, int minor)
        {
            return dialog =>
            {
                if (dialog is VersionEditForm)
                {
                    Ui.Get<TextBox>(dialog, "passwordTB").Text = password;
                    Ui.Get<NumericUpDown>(dialog, "majVerUD").Value = major;
                    Ui.Get<NumericUpDown>(dialog, "minVerUD").Value = minor;
                }
            };
        }

        [Fact]
        public void TheVersionChangesOnlyWithTheRightPassword()
        {
            using (MainForm mainForm = Ui.StartMainForm())
            {
                Ui.Get<ToolStripButton>(mainForm, "editModeToolStripButton").PerformClick();
                // A wrong password adds a second message, so two OKs follow Login and shown[1] is
                // that message; the version stays 0.00.
                var shown = Ui.Answer(() => Ui.Click(mainForm, "versionToolStripMenuItem"), TypeVersion("wrong", 2, 5), "Login", "OK", "OK");
                Assert.Equal("Sorry, wrong Password", shown[1]);
                Assert.Equal("0.00", Ui.Get<TextBox>(mainForm, "versionTB").Text);

                Ui.Answer(() => Ui.Click(mainForm, "versionToolStripMenuItem"), TypeVersion("PASSWORD_PLACEHOLDER", 2, 5), "Login", "OK");
                // Major 2 and minor 5 show as 2.05, because the minor part is written with two
                // digits.
                Assert.Equal("2.05", Ui.Get<TextBox>(mainForm, "versionTB").Text);
            }
        }

        [Fact]
        public void TheLicenceAgreementShowsItsDate()
        {
            using (EulaForm eula = new EulaForm("Rensara Time-Relay Configurator"))
            {
                string text = Ui.Get<TextBox>(eula, "infoTB").Text;
                Assert.Contains("2022-02-16", text);
                // No unfilled #### marker may remain in the licence text.
                Assert.DoesNotContain("####", text);
            }
        }

        [Fact]
        public void AboutNamesTheProgramAndItsVersion()
        {
            using (MainForm mainForm = Ui.StartMainForm())
            {
                string info = null;
                // The handler copies the About label before OK closes the dialog. Only one dialog,
                // the About box, may appear.
                var shown = Ui.Answer(() => Ui.Click(mainForm, "aboutToolStripMenuItem"), dialog => info = Ui.Get<Label>(dialog, "infoLBL").Text, "OK");
                Assert.Equal("About - Rensara Time-Relay Configurator", Assert.Single(shown));
                Assert.Equal("Rensara Time-Relay Configurator\r\n\r\nVersion 1.0.0.0", info);
            }
        }
    }
}
