/*
 * Asks for an anchor name. Load shows AnchorName in the text box, and FormClosing copies the
 * trimmed text back only when the dialog closes as OK. Rcb4Settings must be set before the dialog
 * is shown, because both handlers read it without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Names an anchor mark in the motion. The step stores AnchorName as its only code line, in
	/// plain text; String.Empty means no anchor.
	/// </summary>
	public class AnchorDialog : System.Windows.Forms.Form
	{
		#region Fields

		private Rcb4 rcb4Settings;
		private string anchorName = "Anchor";
		private bool isCancel = false;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
		#endregion

		#region Properties

		public Rcb4 Rcb4Settings
		{
			get { return rcb4Settings; }
			set { rcb4Settings = value; }
		}

		/// <summary>
		/// The name shown when the dialog opens, and the name entered (trimmed) after OK.
		/// </summary>
		public string AnchorName
		{
			get { return anchorName; }
			set { anchorName = value ?? String.Empty; }
		}
		#endregion

		public AnchorDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void AnchorDialog_Load(object sender, EventArgs e)
		{
			this.Font = rcb4Settings.DisplayFont;
			nameTextBox.Text = anchorName;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void AnchorDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// With UseExitButtonAsOkButton set, closing from the title bar counts as OK. CANCEL's
			// Click runs before FormClosing, so isCancel is already set by then.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				this.DialogResult = DialogResult.OK;
			}
			if (this.DialogResult == DialogResult.OK)
			{
				// For example "  Left foot " is stored as "Left foot", and text of only spaces
				// becomes String.Empty.
				anchorName = nameTextBox.Text.Trim();
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "Anchor name";
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(100, 12);
			this.nameTextBox.Size = new System.Drawing.Size(152, 19);
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(96, 44);
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(177, 44);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "CANCEL";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// AnchorDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 79);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AnchorDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Anchor";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AnchorDialog_FormClosing);
			this.Load += new System.EventHandler(this.AnchorDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
