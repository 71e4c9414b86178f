/*
 * A dialog for choosing a width and height with two spinners: width 48 to 128 and height 32 to
 * 128, defaulting to 64 by 48. newSize follows the spinners through their ValueChanged handlers.
 * The NewSize setter writes to the spinners rather than to newSize, so every value passes through
 * their limits.
 */
using System.Windows.Forms;
using System.Drawing;

using HeartToHeart4.Properties;

namespace HeartToHeart4.Dialog
{
	public class ResizeDialog : System.Windows.Forms.Form
	{
		#region - Variables or Stracture -

		private System.ComponentModel.Container components = null;

		private Size newSize = new Size( 64, 48 );

		private GroupBox groupBox1;
		private Label label3;
		private Label label2;
		private NumericUpDown heightUpDown;
		private NumericUpDown widthUpDown;
		private Button canselButton;
		private Button OKButton;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabel;
		private Button defaultSizeButton;

		#endregion


		#region - Constructor/Destructor -

		public ResizeDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.Font = System.Windows.Forms.SystemInformation.MenuFont;

		}

		#endregion


		#region - Propertys -

		public Size NewSize
		{
			get
			{
				return( newSize );
			}
			set
			{
				// Clamps into the spinner range, so a width of 200 becomes 128 and a height of 10
				// becomes 32.
				widthUpDown.Value = System.Math.Max( widthUpDown.Minimum, System.Math.Min( widthUpDown.Maximum, value.Width ) );
				heightUpDown.Value = System.Math.Max( heightUpDown.Minimum, System.Math.Min( heightUpDown.Maximum, value.Height ) );
			}
		}

		#endregion


		#region - Method -
		#endregion


		#region - Form Evont -
		#endregion


		#region - Component Evont -

		private void widthUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			newSize.Width = (int)widthUpDown.Value;
		}

		private void heightUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			newSize.Height = (int)heightUpDown.Value;
		}

		private void numericUpDown_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only double-clicks reset the value; Clicks is 2 on the second press.
			if( e.Clicks < 2 )	return;

			NumericUpDown	numericUpDown = sender as NumericUpDown;
			// The reset zone is a strip 8 pixels wide at the left edge of the control, covering
			// its full height.
			Rectangle upDownRegion = new Rectangle(1, 1, 8, numericUpDown.Height-1);


			if( upDownRegion.Contains( e.Location ) )
			{
				if( numericUpDown == widthUpDown)
				{
					numericUpDown.Value = 64;
				}
				else if( numericUpDown == heightUpDown )
				{
					numericUpDown.Value = 48;
				}
			}
		}

		private void defaultSizeButton_Click(object sender, System.EventArgs e)
		{
			// Setting Value raises ValueChanged when the value differs, and that handler updates
			// newSize.
			widthUpDown.Value = 64;
			heightUpDown.Value = 48;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResizeDialog));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.defaultSizeButton = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.heightUpDown = new System.Windows.Forms.NumericUpDown();
			this.widthUpDown = new System.Windows.Forms.NumericUpDown();
			this.canselButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.heightUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.widthUpDown)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.defaultSizeButton);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.heightUpDown);
			this.groupBox1.Controls.Add(this.widthUpDown);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// defaultSizeButton
			// 
			resources.ApplyResources(this.defaultSizeButton, "defaultSizeButton");
			this.defaultSizeButton.Name = "defaultSizeButton";
			this.defaultSizeButton.UseVisualStyleBackColor = true;
			this.defaultSizeButton.Click += new System.EventHandler(this.defaultSizeButton_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// heightUpDown
			// 
			resources.ApplyResources(this.heightUpDown, "heightUpDown");
			this.heightUpDown.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
			this.heightUpDown.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			this.heightUpDown.Name = "heightUpDown";
			this.heightUpDown.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
			this.heightUpDown.ValueChanged += new System.EventHandler(this.heightUpDown_ValueChanged);
			this.heightUpDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDown_MouseDown);
			// 
			// widthUpDown
			// 
			resources.ApplyResources(this.widthUpDown, "widthUpDown");
			this.widthUpDown.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
			this.widthUpDown.Minimum = new decimal(new int[] {
            48,
            0,
            0,
            0});
			this.widthUpDown.Name = "widthUpDown";
			this.widthUpDown.Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
			this.widthUpDown.ValueChanged += new System.EventHandler(this.widthUpDown_ValueChanged);
			this.widthUpDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numericUpDown_MouseDown);
			// 
			// canselButton
			// 
			resources.ApplyResources(this.canselButton, "canselButton");
			this.canselButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.canselButton.Name = "canselButton";
			this.canselButton.UseVisualStyleBackColor = true;
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			// 
			// statusStrip
			// 
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
			this.statusStrip.Name = "statusStrip";
			// 
			// statusLabel
			// 
			resources.ApplyResources(this.statusLabel, "statusLabel");
			this.statusLabel.Image = global::HeartToHeart4.Properties.Resources.DataContainer_MoveLastHS;
			this.statusLabel.Name = "statusLabel";
			// 
			// ResizeDialog
			// 
			this.AcceptButton = this.OKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.canselButton;
			this.Controls.Add(this.canselButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ResizeDialog";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.heightUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.widthUpDown)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
