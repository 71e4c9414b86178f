/*
 * Shows a fixed message, and the caller reads only DialogResult. Rcb4Settings must be set before
 * the form is shown, because Load reads its font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Confirms a return step. Its code is fixed (Command.Return()), so there is nothing to set:
	/// OK keeps the step, Cancel does not.
	/// </summary>
	public class RetDialog : System.Windows.Forms.Form
	{
		#region Fields

		private Rcb4 rcb4Settings;
		private bool isCancel = false;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
		#endregion

		#region Properties

		public Rcb4 Rcb4Settings
		{
			get { return rcb4Settings; }
			set { rcb4Settings = value; }
		}
		#endregion

		public RetDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void RetDialog_Load(object sender, EventArgs e)
		{
			this.Font = rcb4Settings.DisplayFont;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void RetDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// With UseExitButtonAsOkButton on, closing by any means except cancelButton reports
			// OK; no other state changes.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				this.DialogResult = DialogResult.OK;
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.infoLabel = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// infoLabel
			// 
			this.infoLabel.Location = new System.Drawing.Point(12, 12);
			this.infoLabel.Size = new System.Drawing.Size(240, 40);
			this.infoLabel.Text = "Returns to the step after the calling jump.";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(96, 60);
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(177, 60);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "CANCEL";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// RetDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 95);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RetDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ret";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RetDialog_FormClosing);
			this.Load += new System.EventHandler(this.RetDialog_Load);
			this.ResumeLayout(false);
		}
	}
}
