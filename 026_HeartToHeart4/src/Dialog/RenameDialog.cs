/*
 * A dialog for editing a file name. The text box is filled and selected when the form is shown,
 * FileName follows every edit, and key presses of characters that are invalid in file names are
 * refused with an error box.
 */
using System.Windows.Forms;

using HeartToHeart4.Properties;

namespace HeartToHeart4.Dialog
{
	public class RenameDialog : Form
	{
		#region - Variables or Stracture -

		private System.ComponentModel.Container components = null;

		private string fileName = string.Empty;

		/// <summary>
		/// Taken once per dialog from Path.GetInvalidFileNameChars and used by the key filter.
		/// </summary>
		private char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();

		private Button	CanselButton;
		private Button	OKButton;
		private GroupBox	groupBox1;
		private TextBox renameTextBox;

		#endregion


		#region - Constructor/Destructor -

		public RenameDialog()
		{
			InitializeComponent();

			this.Font = System.Windows.Forms.SystemInformation.MenuFont;

		}

		public RenameDialog( string initialFileName )
		{
			InitializeComponent();

			this.Font = System.Windows.Forms.SystemInformation.MenuFont;

			FileName = initialFileName;

		}

		#endregion


		#region - Propertys -

		public string FileName
		{
			get
			{
				return( fileName );
			}
			set
			{
				fileName = value;
			}
		}

		#endregion


		#region - Method -

		#endregion


		#region - Form Evont -
		
		#endregion


		#region - Component Evont -

		private void renameTextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			// 文字数チェック
			if( renameTextBox.Text.Length + renameTextBox.Text.Length  > 250 )
			{
				e.Handled = true;
				
				System.Media.SystemSounds.Asterisk.Play();
				
				return;
			}

			// 禁止文字チェック
			if( char.IsControl( e.KeyChar ) || System.Array.IndexOf( invalidChars, e.KeyChar ) < 0 )
			{
				// Control characters such as Backspace, and any character not in the invalid set,
				// are let through unchanged.
				e.Handled = false;
				return;
			}

			MessageBox.Show	( Resources.ErrorInhibitChar
											, Resources.DialogTitleError
											, MessageBoxButtons.OK
											, MessageBoxIcon.Error
											);

			e.Handled = true;
		}

		private void renameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// FileName is updated even if the user later cancels, so callers should read it only
			// after an OK result.
			FileName = renameTextBox.Text;
		}

		private void RenameDialog_Shown(object sender, System.EventArgs e)
		{
			// Runs on Shown, after construction, so a FileName assigned after the constructor is
			// still displayed.
			renameTextBox.Text = fileName;
			renameTextBox.Focus();
			renameTextBox.SelectAll();
		}

		#endregion


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region *** Windows フォーム コントロールによって生成されたコード ***
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameDialog));
			this.CanselButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.renameTextBox = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// CanselButton
			// 
			resources.ApplyResources(this.CanselButton, "CanselButton");
			this.CanselButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CanselButton.Name = "CanselButton";
			this.CanselButton.UseVisualStyleBackColor = true;
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.renameTextBox);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// renameTextBox
			// 
			resources.ApplyResources(this.renameTextBox, "renameTextBox");
			this.renameTextBox.Name = "renameTextBox";
			this.renameTextBox.TextChanged += new System.EventHandler(this.renameTextBox_TextChanged);
			this.renameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.renameTextBox_KeyPress);
			// 
			// RenameDialog
			// 
			this.AcceptButton = this.OKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.CanselButton;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.CanselButton);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "RenameDialog";
			this.Shown += new System.EventHandler(this.RenameDialog_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

	}
}
