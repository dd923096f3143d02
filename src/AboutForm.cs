/*
 * Shows a fixed-size About dialog that names the given caption and the running assembly's version,
 * and closes through its OK button.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZeitrelaisKonfigurator
{
	/// <summary>
	/// Names the program and its version.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label infoLBL;
		private System.Windows.Forms.Button okBTN;

		public AboutForm(string caption)
		{
			InitializeComponent();

			this.Text = "About - " + caption;
			// The two CRLF pairs leave an empty line between the caption and the version line.
			infoLBL.Text = caption + "\r\n\r\nVersion " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.infoLBL = new System.Windows.Forms.Label();
			this.okBTN = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// infoLBL
			// 
			this.infoLBL.Location = new System.Drawing.Point(12, 12);
			this.infoLBL.Name = "infoLBL";
			this.infoLBL.Size = new System.Drawing.Size(276, 60);
			this.infoLBL.TabIndex = 0;
			// 
			// okBTN
			// 
			this.okBTN.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBTN.Location = new System.Drawing.Point(213, 80);
			this.okBTN.Name = "okBTN";
			this.okBTN.Size = new System.Drawing.Size(75, 23);
			this.okBTN.TabIndex = 1;
			this.okBTN.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.okBTN;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 115);
			this.Controls.Add(this.infoLBL);
			this.Controls.Add(this.okBTN);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
