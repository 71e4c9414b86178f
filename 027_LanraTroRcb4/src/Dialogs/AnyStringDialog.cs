/*
 * Edits the text that a step sends out of the board's COM port, and builds the command line for
 * it. Load shows AnyStringData, which can be edited only when Rcb4Settings is set. FormClosing
 * stores the box's text on OK, and ByteData encodes the stored text anew on each read.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Extensions.Collections;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Edits the text the step sends out of the board's COM port. ByteData is one MOVE COM to COM
	/// line: [0] length, [1] MOVE, [2] type 0x11, [3..5] 0, one byte per character from [6], and
	/// the check byte last. Opened without Rcb4Settings (as the step's Run does) it only shows
	/// AnyStringData.
	/// </summary>
	public class AnyStringDialog : System.Windows.Forms.Form
	{
		#region Fields

		private Rcb4 rcb4Settings;
		private string anyStringData = string.Empty;
		private bool isCancel = false;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
		#endregion

		#region Properties

		public Rcb4 Rcb4Settings
		{
			get { return rcb4Settings; }
			set { rcb4Settings = value; }
		}

		public string AnyStringData
		{
			get { return anyStringData; }
			set { anyStringData = value; }
		}

		public ByteList ByteData
		{
			get
			{
				// Encoding.ASCII gives one byte per character, and that holds because FormClosing
				// stores only printable ASCII.
				byte[] line = Command.MoveComToRam(0, Encoding.ASCII.GetBytes(anyStringData));
				line[2] = (Command.KIND_COM << 4) | Command.KIND_COM;
				// The check byte is recomputed over every byte before it, because the type byte
				// was overwritten after MoveComToRam built the line.
				line[line.Length - 1] = Command.CheckSum(line, line.Length - 1);
				return new ByteList(line);
			}
		}
		#endregion

		public AnyStringDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void AnyStringDialog_Load(object sender, EventArgs e)
		{
			if (rcb4Settings != null)
			{
				this.Font = rcb4Settings.DisplayFont;
			}
			// Without settings the text is read-only, and FormClosing also skips the close-box
			// rule.
			textBox.ReadOnly = rcb4Settings == null;
			textBox.Text = anyStringData;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		/// <summary>
		/// Text with a character outside printable ASCII is refused: AnyStringData keeps its
		/// previous value.
		/// </summary>
		private void AnyStringDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (rcb4Settings != null && rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				this.DialogResult = DialogResult.OK;
			}
			if (this.DialogResult == DialogResult.OK)
			{
				foreach (char c in textBox.Text)
				{
					if (c < 0x20 || c > 0x7E)
					{
						// Returning here stores nothing, yet the dialog still closes with its
						// DialogResult. A tab (0x09) or any non-ASCII letter rejects the whole
						// text.
						return;
					}
				}
				anyStringData = textBox.Text;
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.textBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox: the length byte of the line allows 248 characters.
			// 
			this.textBox.Location = new System.Drawing.Point(12, 12);
			this.textBox.MaxLength = 248;
			this.textBox.Size = new System.Drawing.Size(240, 19);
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
			// AnyStringDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 79);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AnyStringDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "COM output";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AnyStringDialog_FormClosing);
			this.Load += new System.EventHandler(this.AnyStringDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
