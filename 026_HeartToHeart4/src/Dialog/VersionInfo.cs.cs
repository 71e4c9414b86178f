using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using LanraTro;
using LanraTro.Rcb4;
using HeartToHeart4.Properties;

namespace HeartToHeart4.Dialog
{
	public class VersionInfo : Form
	{
		#region - Variables or Stracture -

		private System.ComponentModel.IContainer components;

		private Label	labelDateTime;
		private Button	buttonOK;
		private TextBox	Description;
		private Label	labelProgramTitle;
		private Label	labelVersionInfo;
		private Label	labelCopyright;
		private PictureBox LogoImage;
		private LinkLabel linkLabel;
		private Label urlLabel;
		private System.Windows.Forms.Timer timer;
		private Label rcb4Label;
		#endregion


		#region - Constructor/Destructor -
		public VersionInfo()
		{
			InitializeComponent();

			this.Font = System.Windows.Forms.SystemInformation.MenuFont;
			
			// タイトル
			this.Text = string.Format( Resources.DialogTitleAboutBox, MainForm.SystemEnv.AssemblyTitle );

			// アセンブリ情報を展開
			labelProgramTitle.Text	= MainForm.SystemEnv.AssemblyProduct;
			labelVersionInfo.Text = string.Format( Resources.AboutBoxVersionLabel, MainForm.SystemEnv.AssemblyVersion );
			labelCopyright.Text		= MainForm.SystemEnv.AssemblyCopyright;
			// Uses the same format as the timer, so the clock shows at once instead of after the
			// first one-second tick.
			labelDateTime.Text		= DateTime.Now.ToString("yyyy/MM/dd (ddd) HH:mm:ss");

			// タイマー
			timer.Enabled = true;
		}
		#endregion


		#region - Propertys -
		#endregion


		#region - Method -

		#endregion

		#region - Form Evont -

		private void VersionInfo_Shown(object sender, System.EventArgs e)
		{
			// Without an open port, the device label keeps its resource text.
			if( MainForm.ComPort == null ) return;
			if( MainForm.ComPort.IsOpen == false ) return;
			
			byte[]	data = new byte[35];
			bool result = Command.Synchronize( MainForm.ComPort, Command.GetVersionInfo(), ref data );

			if( result == true )
			{
				// An R is added in front unless byte 2 already is one, so the label always starts
				// with R; bytes 2 to 32 follow, each cast straight to a char.
				string rcb4Str = "R";

				if( data[2] == (byte)'R' )
				{
					rcb4Str = string.Empty; 
				}

				for( int i=2; i<33;++i )
				{
					rcb4Str += ((char)data[i]).ToString();
				}
				rcb4Label.Text = rcb4Str;
			}
		}
		#endregion


		#region - Component Evont -

		private void timer_Tick(object sender, System.EventArgs e)
		{
			labelDateTime.Text = DateTime.Now.ToString( "yyyy/MM/dd (ddd) HH:mm:ss" );
		}

		private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			linkLabel.LinkVisited = true;

			try
			{
				// Any failure to start the process is swallowed, so the dialog stays open.
				Process.Start("http://www.vendor.example");
			}
			catch
			{ }

		}
		#endregion


		//Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region *** Windows フォーム コントロールによって生成されたコード ***
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionInfo));
			this.labelDateTime = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.Description = new System.Windows.Forms.TextBox();
			this.labelProgramTitle = new System.Windows.Forms.Label();
			this.labelVersionInfo = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.linkLabel = new System.Windows.Forms.LinkLabel();
			this.urlLabel = new System.Windows.Forms.Label();
			this.LogoImage = new System.Windows.Forms.PictureBox();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.rcb4Label = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.LogoImage)).BeginInit();
			this.SuspendLayout();
			// 
			// labelDateTime
			// 
			resources.ApplyResources(this.labelDateTime, "labelDateTime");
			this.labelDateTime.Name = "labelDateTime";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// Description
			// 
			resources.ApplyResources(this.Description, "Description");
			this.Description.BackColor = System.Drawing.Color.White;
			this.Description.Name = "Description";
			this.Description.ReadOnly = true;
			// 
			// labelProgramTitle
			// 
			resources.ApplyResources(this.labelProgramTitle, "labelProgramTitle");
			this.labelProgramTitle.Name = "labelProgramTitle";
			// 
			// labelVersionInfo
			// 
			resources.ApplyResources(this.labelVersionInfo, "labelVersionInfo");
			this.labelVersionInfo.Name = "labelVersionInfo";
			// 
			// labelCopyright
			// 
			resources.ApplyResources(this.labelCopyright, "labelCopyright");
			this.labelCopyright.Name = "labelCopyright";
			// 
			// linkLabel
			// 
			resources.ApplyResources(this.linkLabel, "linkLabel");
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.TabStop = true;
			this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// urlLabel
			// 
			resources.ApplyResources(this.urlLabel, "urlLabel");
			this.urlLabel.Name = "urlLabel";
			// 
			// LogoImage
			// 
			resources.ApplyResources(this.LogoImage, "LogoImage");
			this.LogoImage.Image = global::HeartToHeart4.Properties.Resources.yoko2;
			this.LogoImage.Name = "LogoImage";
			this.LogoImage.TabStop = false;
			// 
			// timer
			// 
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// rcb4Label
			// 
			resources.ApplyResources(this.rcb4Label, "rcb4Label");
			this.rcb4Label.Name = "rcb4Label";
			// 
			// VersionInfo
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.rcb4Label);
			this.Controls.Add(this.urlLabel);
			this.Controls.Add(this.linkLabel);
			this.Controls.Add(this.LogoImage);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.labelVersionInfo);
			this.Controls.Add(this.labelProgramTitle);
			this.Controls.Add(this.Description);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelDateTime);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VersionInfo";
			this.Shown += new System.EventHandler(this.VersionInfo_Shown);
			((System.ComponentModel.ISupportInitialize)(this.LogoImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
