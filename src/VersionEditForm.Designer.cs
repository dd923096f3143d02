namespace ZeitrelaisKonfigurator {
  partial class VersionEditForm {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionEditForm));
      this.label1 = new System.Windows.Forms.Label();
      this.passwordTB = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.majVerUD = new System.Windows.Forms.NumericUpDown();
      this.minVerUD = new System.Windows.Forms.NumericUpDown();
      this.label3 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.loginBTN = new System.Windows.Forms.Button();
      this.versionEditOKBTN = new System.Windows.Forms.Button();
      this.versionEditCancelBTN = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.majVerUD)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.minVerUD)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 25);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(59, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Password: ";
      // 
      // passwordTB
      // 
      this.passwordTB.Location = new System.Drawing.Point(71, 23);
      this.passwordTB.Name = "passwordTB";
      this.passwordTB.PasswordChar = '*';
      this.passwordTB.Size = new System.Drawing.Size(156, 20);
      this.passwordTB.TabIndex = 1;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(9, 108);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(115, 13);
      this.label2.TabIndex = 2;
      this.label2.Text = "Version Parameter Set:";
      // 
      // majVerUD
      // 
      this.majVerUD.Enabled = false;
      this.majVerUD.Location = new System.Drawing.Point(134, 106);
      this.majVerUD.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
      this.majVerUD.Name = "majVerUD";
      this.majVerUD.Size = new System.Drawing.Size(44, 20);
      this.majVerUD.TabIndex = 3;
      this.majVerUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // minVerUD
      // 
      this.minVerUD.Enabled = false;
      this.minVerUD.Location = new System.Drawing.Point(201, 106);
      this.minVerUD.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
      this.minVerUD.Name = "minVerUD";
      this.minVerUD.Size = new System.Drawing.Size(44, 20);
      this.minVerUD.TabIndex = 4;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(186, 108);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(10, 13);
      this.label3.TabIndex = 5;
      this.label3.Text = ".";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.loginBTN);
      this.groupBox1.Controls.Add(this.passwordTB);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.groupBox1.Location = new System.Drawing.Point(12, 7);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(233, 84);
      this.groupBox1.TabIndex = 6;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Authentification";
      // 
      // loginBTN
      // 
      this.loginBTN.Location = new System.Drawing.Point(79, 55);
      this.loginBTN.Name = "loginBTN";
      this.loginBTN.Size = new System.Drawing.Size(75, 23);
      this.loginBTN.TabIndex = 2;
      this.loginBTN.Text = "Login";
      this.loginBTN.UseVisualStyleBackColor = true;
      this.loginBTN.Click += new System.EventHandler(this.loginBTN_Click);
      // 
      // versionEditOKBTN
      // 
      this.versionEditOKBTN.Location = new System.Drawing.Point(34, 136);
      this.versionEditOKBTN.Name = "versionEditOKBTN";
      this.versionEditOKBTN.Size = new System.Drawing.Size(75, 23);
      this.versionEditOKBTN.TabIndex = 7;
      this.versionEditOKBTN.Text = "OK";
      this.versionEditOKBTN.UseVisualStyleBackColor = true;
      this.versionEditOKBTN.Click += new System.EventHandler(this.versionEditOKBTN_Click);
      // 
      // versionEditCancelBTN
      // 
      this.versionEditCancelBTN.Location = new System.Drawing.Point(153, 136);
      this.versionEditCancelBTN.Name = "versionEditCancelBTN";
      this.versionEditCancelBTN.Size = new System.Drawing.Size(75, 23);
      this.versionEditCancelBTN.TabIndex = 8;
      this.versionEditCancelBTN.Text = "Cancel";
      this.versionEditCancelBTN.UseVisualStyleBackColor = true;
      this.versionEditCancelBTN.Click += new System.EventHandler(this.versionEditCancelBTN_Click);
      // 
      // VersionEditForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(262, 167);
      this.Controls.Add(this.versionEditCancelBTN);
      this.Controls.Add(this.versionEditOKBTN);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.minVerUD);
      this.Controls.Add(this.majVerUD);
      this.Controls.Add(this.label2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "VersionEditForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "VersionEditForm";
      ((System.ComponentModel.ISupportInitialize)(this.majVerUD)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.minVerUD)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox passwordTB;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.NumericUpDown majVerUD;
    private System.Windows.Forms.NumericUpDown minVerUD;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button loginBTN;
    private System.Windows.Forms.Button versionEditOKBTN;
    private System.Windows.Forms.Button versionEditCancelBTN;
  }
}
