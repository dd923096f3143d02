using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace ZeitrelaisKonfigurator
{
	/// <summary>
	/// Summary description for EulaForm.
	/// </summary>
	public class EulaForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox infoTB;
		private Label _sunkenLabel;
		private int _deltaWidth;
		private int _deltaHeight;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public EulaForm(string caption)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The caption passed in is appended so the window title names the product it was
			// opened for.
			this.Text = "EULA - " + caption;

			// add ctrols for "fake" sunken border
			// forthe sunken effect
			_sunkenLabel = new Label();
			_sunkenLabel.Name = "sunkenLabel";
			_sunkenLabel.BorderStyle = BorderStyle.Fixed3D;
			_sunkenLabel.AutoSize = false;
			// The label takes the text box's original bounds and draws the 3D border; the box is
			// then shrunk by 2 pixels and moved in by 1 so the border shows around it.
			_sunkenLabel.Size = new Size(infoTB.Size.Width, infoTB.Size.Height);
			_sunkenLabel.Location = new Point(infoTB.Location.X, infoTB.Location.Y);
			_sunkenLabel.Visible = infoTB.Enabled;		// for disabled affect
			Controls.Add(_sunkenLabel);
			infoTB.Size = new Size(infoTB.Size.Width - 2, infoTB.Size.Height - 2);
			infoTB.Location = new Point(infoTB.Location.X + 1, infoTB.Location.Y + 1);
			infoTB.BorderStyle = BorderStyle.None;
			infoTB.BackColor = SystemColors.ControlLightLight;

			// These deltas are the form size minus the bordered area, kept so resizing can keep
			// the same margins.
			_deltaWidth = Size.Width - _sunkenLabel.Size.Width;
			_deltaHeight = Size.Height - _sunkenLabel.Size.Height;

			// read text resource
			StreamReader eulaReader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("ZeitrelaisKonfigurator.Eula.txt"));
			string eulaText = eulaReader.ReadToEnd();
			eulaReader.Close();
			// Every "####" placeholder in the licence text is replaced with a fixed date string.
			infoTB.Text = eulaText.Replace("####", "2022-02-16");
			// Clears the selection so the whole text is not shown highlighted when the form opens.
			infoTB.Select(0, 0);
		}

		private void OnSize_Changed(object sender, System.EventArgs e)
		{
			// Auto scaling can resize the form inside InitializeComponent, before the label exists.
			if (_sunkenLabel == null) return;
			// The label fills the form minus the stored margins; the text box stays 2 pixels
			// smaller so the 1-pixel border stays visible on each side.
			_sunkenLabel.Size = new Size(Size.Width - _deltaWidth, Size.Height - _deltaHeight);
			infoTB.Size = new Size(Size.Width - _deltaWidth - 2, Size.Height - _deltaHeight - 2);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EulaForm));
			this.infoTB = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// infoTB
			// 
			this.infoTB.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.infoTB.Location = new System.Drawing.Point(12, 12);
			this.infoTB.Multiline = true;
			this.infoTB.Name = "infoTB";
			this.infoTB.ReadOnly = true;
			this.infoTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.infoTB.Size = new System.Drawing.Size(475, 290);
			this.infoTB.TabIndex = 0;
			// 
			// EulaForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(499, 314);
			this.Controls.Add(this.infoTB);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "EulaForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "EULA";
			this.SizeChanged += new System.EventHandler(this.OnSize_Changed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
