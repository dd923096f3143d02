/*
 * Dialog for changing a two-part parameter-set version behind a password. The version boxes and OK
 * stay disabled until loginBTN_Click accepts the password. OK copies the boxes into the fields and
 * closes with DialogResult.OK, while Cancel keeps the constructor values. VersionParSet is read
 * after the dialog returns.
 */
namespace ZeitrelaisKonfigurator {
  using System;
  using System.Windows.Forms;

  public partial class VersionEditForm : Form {

    byte _majVerParSet;
    byte _minVerParSet;
    public VersionEditForm(string caption, byte majVerParSet, byte minVerParSet) {

      _majVerParSet = majVerParSet;
      _minVerParSet = minVerParSet;

      InitializeComponent();
      this.Text = "Version Parameter Set - " + caption;
      versionEditOKBTN.Enabled = false;
      majVerUD.Value = majVerParSet;
      minVerUD.Value = minVerParSet;
    }

    private void loginBTN_Click(object sender, EventArgs e) {
      if (passwordTB.Text != "PASSWORD_PLACEHOLDER") {
        MessageBox.Show("Sorry, wrong Password", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      versionEditOKBTN.Enabled = true;
      majVerUD.Enabled = true;
      minVerUD.Enabled = true;
    }

    private void versionEditOKBTN_Click(object sender, EventArgs e) {
      // The designer limits both boxes to 0..99, so the byte casts cannot overflow.
      _majVerParSet = (byte)majVerUD.Value;
      _minVerParSet = (byte)minVerUD.Value;

      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }

    private void versionEditCancelBTN_Click(object sender, EventArgs e) {
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
    }

    public byte[] VersionParSet {
      get {
        // Returns a fresh array on each read: index 0 is the major and index 1 the minor version.
        return new byte[] { _majVerParSet, _minVerParSet };
      }
    }
  }
}
