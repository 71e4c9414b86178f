/*
 * Lets the user choose a motion, with the list filled from every motion in
 * Rcb4Settings.MotionDataCollection. Rcb4Settings must be set before the form is shown, because
 * Load reads its font and motions. A caller may preset ProgramCode with an earlier line so that
 * Load can preselect that motion. ProgramCode and hint are written only by SetCommand, which runs
 * at the end of a successful restore in Load and again on an OK close in FormClosing.
 */
using System;
using System.Windows.Forms;
using Extensions.Collections;
using Extensions.Converter;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Picks the motion of the project the flow jumps to. ProgramCode gets one line,
	/// Command.Jump(motion ROM address), 6 bytes; the step sends nothing, the line goes into the
	/// motion written to the board. Hint holds the motion's name.
	/// </summary>
	public class MotionJumpDialog : System.Windows.Forms.Form
	{
		#region Fields

		private Rcb4 rcb4Settings;
		private StringList programCode = new StringList();
		private string hint = string.Empty;
		/// <summary>
		/// Set only by the Cancel button's Click, which also fires for Escape through CancelButton;
		/// FormClosing uses it to tell a cancel apart from other ways of closing.
		/// </summary>
		private bool isCancel = false;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox motionSelectBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
		#endregion

		#region Properties

		public StringList ProgramCode
		{
			get { return programCode; }
			set { programCode = value; }
		}

		public Rcb4 Rcb4Settings
		{
			get { return rcb4Settings; }
			set { rcb4Settings = value; }
		}

		public string Hint
		{
			get { return hint; }
			set { hint = value; }
		}
		#endregion

		public MotionJumpDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void MotionJumpDialog_Load(object sender, EventArgs e)
		{
			this.Font = rcb4Settings.DisplayFont;
			motionSelectBox.Items.AddRange(rcb4Settings.MotionDataCollection.AllValues);

			// Only the one 6-byte jump that SetCommand builds is read back: the address at [2..4]
			// selects the motion starting there.
			if (programCode.Count == 1)
			{
				ByteList bl = new ByteList();
				bl.CommaText = programCode[0];
				if (bl.Count == 6 && bl[1] == Command.CMD_JUMP)
				{
					// There is no break, so if several motions share the address the last one
					// stays selected; with no match nothing is selected, and SetCommand then
					// returns early and keeps the stored line.
					foreach (Motion motion in motionSelectBox.Items)
					{
						if (motion.Address == ByteConverter.ByteArrayToInt(bl[2, 3]))
						{
							motionSelectBox.SelectedItem = motion;
						}
					}
					// Rebuilds the hint from the restored controls.
					SetCommand();
				}
			}
		}

		/// <summary>
		/// With no motion chosen, ProgramCode and the hint keep their previous contents.
		/// </summary>
		private void SetCommand()
		{
			Motion motion = motionSelectBox.SelectedItem as Motion;
			if (motion == null)
			{
				return;
			}
			// Clearing first leaves ProgramCode with exactly one line, so the Count == 1 check in
			// Load matches it next time.
			programCode.Clear();
			programCode.Add(new ByteList(Command.Jump(motion.Address)).CommaText);
			hint = motion.Name;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void MotionJumpDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// With UseExitButtonAsOkButton on, any close except through cancelButton, such as the
			// title bar close box, is turned into OK.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				this.DialogResult = DialogResult.OK;
			}
			// Cancel skips SetCommand, so ProgramCode and Hint go back to the caller exactly as
			// they were passed in.
			if (this.DialogResult == DialogResult.OK)
			{
				SetCommand();
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.motionSelectBox = new System.Windows.Forms.ComboBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "Motion";
			// 
			// motionSelectBox
			// 
			this.motionSelectBox.DisplayMember = "Name";
			this.motionSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.motionSelectBox.Location = new System.Drawing.Point(100, 12);
			this.motionSelectBox.Size = new System.Drawing.Size(152, 20);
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
			// MotionJumpDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 79);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.motionSelectBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MotionJumpDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Motion jump";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MotionJumpDialog_FormClosing);
			this.Load += new System.EventHandler(this.MotionJumpDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
