/*
 * Load copies the pin bits of the shared Rcb4Settings.PioPort into ten check boxes, and an OK
 * close writes them back through SetCommand. Rcb4Settings must be set before the form is shown.
 * The dialog changes the PioPort object in place and has no ProgramCode of its own, so the caller
 * reads the result from PioPort and Hint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanraTro.Rcb4.Ports;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Sets each of PIO1 to PIO10 as input or output. OK writes the choice into
	/// Rcb4Settings.PioPort (bit set = output), which the step then sends to RAM 0x38.
	/// </summary>
	public class PioConfigDialog : System.Windows.Forms.Form
	{
		#region Fields

		private Rcb4 rcb4Settings;
		private string hint = string.Empty;
		private bool isCancel = false;
		private System.Windows.Forms.GroupBox outputGroupBox;
		private System.Windows.Forms.CheckBox[] pioCheckBoxes = new System.Windows.Forms.CheckBox[10];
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
		/// One character per pin: its number for an output (PIO10 as 0), "-" for an input, e.g.
		/// "1--------0".
		/// </summary>
		public string Hint
		{
			get { return hint; }
			set { hint = value; }
		}
		#endregion

		public PioConfigDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void PioConfigDialog_Load(object sender, EventArgs e)
		{
			this.Font = rcb4Settings.DisplayFont;
			// Check box i stands for PIO i+1.
			for (int i = 0; i < pioCheckBoxes.Length; i++)
			{
				pioCheckBoxes[i].Checked = rcb4Settings.PioPort.GetPioValue(i + 1);
			}
		}

		/// <summary>
		/// Writes the check boxes into PioPort and builds the hint.
		/// </summary>
		private void SetCommand()
		{
			hint = string.Empty;
			for (int i = 0; i < pioCheckBoxes.Length; i++)
			{
				// PioPort is changed only here, and this runs only on an OK close, so a cancel
				// leaves every pin as it was.
				rcb4Settings.PioPort.SetPioValue(i + 1, pioCheckBoxes[i].Checked);
				// For i = 9, (9 + 1) % 10 = 0, which keeps PIO10 to one character so the hint is
				// always ten characters long.
				hint += pioCheckBoxes[i].Checked ? ((i + 1) % 10).ToString() : "-";
			}
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void PioConfigDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				this.DialogResult = DialogResult.OK;
			}
			if (this.DialogResult == DialogResult.OK)
			{
				SetCommand();
			}
		}
		#endregion

		/// <summary>
		/// The check boxes are created here rather than in the array initializer, so pioCheckBoxes
		/// holds nulls until this runs; PIO.PortNames() must return at least ten names. For
		/// example, i = 7 places its box at x = 10 + 64 * 2 = 138 and y = 20 + 26 * 1 = 46.
		/// </summary>
		private void InitializeComponent()
		{
			this.outputGroupBox = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.outputGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// outputGroupBox: checked pins are outputs, two rows of five.
			// 
			string[] names = PIO.PortNames();
			for (int i = 0; i < pioCheckBoxes.Length; i++)
			{
				pioCheckBoxes[i] = new System.Windows.Forms.CheckBox();
				pioCheckBoxes[i].Text = names[i];
				pioCheckBoxes[i].Location = new System.Drawing.Point(10 + 64 * (i % 5), 20 + 26 * (i / 5));
				pioCheckBoxes[i].Size = new System.Drawing.Size(62, 22);
				this.outputGroupBox.Controls.Add(pioCheckBoxes[i]);
			}
			this.outputGroupBox.Location = new System.Drawing.Point(12, 12);
			this.outputGroupBox.Size = new System.Drawing.Size(340, 78);
			this.outputGroupBox.Text = "Output (unchecked: input)";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(196, 100);
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(277, 100);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "CANCEL";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// PioConfigDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(364, 135);
			this.Controls.Add(this.outputGroupBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PioConfigDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PIO";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PioConfigDialog_FormClosing);
			this.Load += new System.EventHandler(this.PioConfigDialog_Load);
			this.outputGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
