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

                opModeCB.SelectedIndex = (int)en_operatingModes.timingTimerImpulse;
                Assert.True(Ui.Get<ComboBox>(mainForm, "t3UnitCB").Enabled);
                Assert.False(Ui.Get<ComboBox>(mainForm, "t4UnitCB").Enabled);
                Assert.StartsWith("* ", mainForm.Text);

                lockButton.PerformClick();
                Assert.False(opModeCB.Enabled);
            }
        }
    }
}
