/*
 * Shows one checkable panel for each servo in Normal mode on a picture box, and turns the ticked
 * devices into a single command line in ProgramCode. The user ticks panels one at a time or drags
 * a rubber-band rectangle over them. When the dialog is shown, a one-line ProgramCode is parsed to
 * tick the devices already chosen. Each check change and each finished drag calls SetCommand,
 * which replaces ProgramCode with exactly one line and updates Hint and the status label.
 * Rcb4Settings must be set before the form loads, because Load, Shown and FormClosing all read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using LanraTro;
using LanraTro.Properties;
using Extensions.Collections;
using System.Drawing;
using LanraTro.Rcb4.CustomControls;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// LinkFreeDialog の概要の説明です。
	/// </summary>
	public class LinkFreeDialog : Form
	{
		/// <summary>
		/// Supplied by the caller and must be non-null before Load; it gives the servo list, fonts
		/// and the exit-button behaviour.
		/// </summary>
		private Rcb4 rcb4Settings;
		public Rcb4 Rcb4Settings
		{
			get { return rcb4Settings; }
			set { rcb4Settings = value; }
		}

		/// <summary>
		/// Used for both input and output: Shown parses its single line, and SetCommand replaces
		/// its contents with exactly one line.
		/// </summary>
		private Extensions.Collections.StringList programCode = new Extensions.Collections.StringList();

		/// <summary>
		/// Defaultコマンド文
		/// </summary>
		public Extensions.Collections.StringList ProgramCode
		{
			get { return programCode; }
			set { programCode = value; }
		}

		private System.ComponentModel.IContainer components;
		private Button OKButton;
		private Button CanselButton;
		/// <summary>
		/// True from a left press until the drag ends; ptStart and ptEnd are the drag corners in
		/// linkPanel client coordinates, and ptEnd of Point.Empty means no frame is on screen yet.
		/// </summary>
		private bool drawFlag;
		private Point ptStart = Point.Empty, ptEnd = Point.Empty;
		/// <summary>
		/// Set only by the Cancel button, so FormClosing does not turn a cancel into OK.
		/// </summary>
		private bool isCancel;
		private Extensions.Components.PictureBoxEx linkPanel;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabel;
		private string hint = String.Empty;

		public LinkFreeDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		private void LinkFreeDialog_Shown(object sender, System.EventArgs e)
		{
			// 初期化
			byte[] selbits = new byte[0];
			ByteList command = new ByteList();

			// Commandの内容から選択されているデバイスを把握する
			if (ProgramCode.Count == 1)
			{
				command.CommaText = ProgramCode[0];
				// The selection bits are read from index 2 for SELBIT_LENGTH bytes; if ProgramCode
				// has zero or several lines, selbits stays the empty array.
				selbits = command[2, Command.SELBIT_LENGTH];
			}
			ByteList cIds = new ByteList();
			cIds.Bytes = Command.SelbitToByteArray(selbits);

			linkPanel.SuspendLayout();
			foreach (ServoItem item in rcb4Settings.ServoConfigParams.AllValues)
			{
				if (item.Mode == Ics.ICSBase.Modes.Normal)
				{
					ServoCheckPanel cb = new ServoCheckPanel(item);
					// Positions are scaled and then truncated, e.g. (200, 100) becomes (170, 75).
					int x = (int)(item.Location.X * 0.85m);
					int y = (int)(item.Location.Y * 0.75m);
					cb.Location = new Point(x, y);
					cb.Font = rcb4Settings.DisplayFont;
					cb.ForeColor = item.ForeColor;
					cb.BackColor = item.BackColor;
					// The initial state is set before the CheckedChenged handler is attached, so
					// setting it does not call SetCommand.
					cb.Checked = cIds.Contains(item.DeviceNumber);
					cb.ServoData = item;
					cb.CheckedChenged += new EventHandler(sPanel_CheckedChenged);
					cb.Parent		= linkPanel;
					linkPanel.Controls.Add(cb);
					cb.Show();
				}
			}
			linkPanel.ResumeLayout();
		}

		private void sPanel_CheckedChenged(object sender, EventArgs e)
		{
			SetCommand();
		}


		/// <summary>
		/// すべてのチェックの解除
		/// </summary>
		private void DeSelectAll()
		{
			foreach (Control c in linkPanel.Controls)
			{
				if (c is ServoCheckPanel)
					((ServoCheckPanel)c).Checked = false;
			}
		}

		private void picureBox_MouseDown(object sender, MouseEventArgs e)
		{
			PictureBox box = sender as PictureBox;
			// Any modifier state other than Shift alone, including Shift+Ctrl, clears the current
			// selection first.
			if (ModifierKeys != Keys.Shift)
				DeSelectAll();

			if (e.Button == MouseButtons.Left)
			{
				if (!drawFlag)
				{
					ptStart = e.Location;
					drawFlag = true;
					ptEnd = Point.Empty;
				}
				else
				{
					// A second left press while a drag is still marked open erases the visible
					// frame and cancels the drag instead of starting a new one.
					if (ptEnd != Point.Empty)
						DrawRubberRectangle(box, ptStart, ptEnd);

					ptEnd = Point.Empty;
					drawFlag = false;
				}
			}
		}

		private void pictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			PictureBox box = sender as PictureBox;
			if (!drawFlag)
				return;

			// DrawReversibleFrame inverts pixels, so drawing the previous frame again erases it;
			// without this step the drag would leave trails.
			if (ptEnd != Point.Empty) 
				DrawRubberRectangle(box, ptStart, ptEnd);

			ptEnd = e.Location;
			DrawRubberRectangle(box, ptStart, ptEnd);

			// 描かれた矩形の内部にユーザーコントロールが存在していた場合はそれをチェックする
			foreach (Control c in box.Controls)
			{
				if (c is ServoCheckPanel)
				{
					ServoCheckPanel cb = (ServoCheckPanel)c;
					cb.InhibitRefresh = true;
					// With Shift, panels are only added to the selection; otherwise the selection
					// becomes exactly what the rectangle covers.
					if (ModifierKeys == Keys.Shift)
							cb.Checked |= ContainAt(c);
					else	cb.Checked = ContainAt(c);
					cb.InhibitRefresh = false;
				}
			}
		 	// Panel refresh is held off while Checked changes in the loop, and the panel is
		 	// repainted once afterwards.
		 	linkPanel.Refresh();    // パネルの再描画
		}


		private void pictureBox_MouseUp(object sender, MouseEventArgs e) 
		{
			PictureBox box = sender as PictureBox;
			if (drawFlag)
			{
				// The last frame is erased before the state is reset; SetCommand then writes the
				// final selection to ProgramCode.
				if (ptEnd != Point.Empty) 
					DrawRubberRectangle(box, ptStart, ptEnd);

				drawFlag = false;
				ptEnd = Point.Empty;

				box.Refresh();
				SetCommand();
			}
		}


		private void DrawRubberRectangle(PictureBox panel, Point pt1, Point pt2) 
		{
			// クライアント座標をスクリーン座標に変換
			pt1 = panel.PointToScreen(pt1);
			// DrawReversibleFrame works in screen coordinates. The corners are ordered so that
			// dragging up or to the left still gives a positive width and height.
			pt2 = panel.PointToScreen(pt2);

			// ラバーバンドを描画
			ControlPaint.DrawReversibleFrame(new Rectangle(
				pt1.X < pt2.X ? pt1.X : pt2.X,
				pt1.Y < pt2.Y ? pt1.Y : pt2.Y,
				Math.Abs(pt1.X - pt2.X),
				Math.Abs(pt1.Y - pt2.Y)
				),
				Color.Red,
				FrameStyle.Dashed
				);	
		}

		/// <summary>
		/// A panel counts as inside when its centre lies in the drag rectangle, e.g. Left 40 and
		/// Width 30 give cX 55, which is inside a drag from x 50 to x 100. Rectangle.Contains
		/// excludes the right and bottom edges, so a zero-width drag selects nothing.
		/// </summary>
		private bool ContainAt(Control c) 
		{
			Rectangle range = new Rectangle();
			range.X = (ptStart.X < ptEnd.X ? ptStart.X : ptEnd.X); 
			range.Width = Math.Abs(ptStart.X - ptEnd.X);
			range.Y = (ptStart.Y < ptEnd.Y ? ptStart.Y : ptEnd.Y);
			range.Height = Math.Abs(ptStart.Y - ptEnd.Y);

			int cX = c.Left + c.Width / 2;
			int cY = c.Top + c.Height / 2;
			
			return range.Contains(cX, cY);
		}

		/// <summary>
		/// デバイス設定ウインドウの上に表示させる状態表示文字列
		/// </summary>
		public string Hint
		{
			get { return hint; }
			set { hint = value;}
		}

		/// <summary>
		/// チェックされたデータをコマンドに変換する
		/// </summary>
		private void SetCommand()
		{
			ByteList list = new ByteList();
			foreach (Control c in linkPanel.Controls)
			{
				if (c is ServoCheckPanel)
				{
					ServoCheckPanel cb = (ServoCheckPanel)c;
					if (cb.Checked)
						list.Add(cb.ServoData.DeviceNumber);
				}
			}
			// Hint lists the device numbers before they are converted to selection bits.
			hint = "Free device: " + list.CommaText;
			
			list.Bytes = Command.ByteArrayToSelbit(list.Bytes);
			ByteList command = new ByteList();
			// The device numbers are packed into selection bytes and then wrapped into full
			// command bytes, in the same single-line form that Shown parses.
			command.Bytes = Command.LinkFreeFromSelbit(list.Bytes);

			ProgramCode.Clear();
			ProgramCode.Add(command.CommaText);
			// list now holds the converted selection bytes, so the status label shows those and
			// not the device numbers.
			statusLabel.Text = list.CommaText;
		}

		private void LinkFreeDialog_Load(object sender, EventArgs e)
		{
			// Runs before Shown, so the form font is set before the panels, which get the same
			// font, are built.
			this.Font = rcb4Settings.DisplayFont;
		}

		/// <summary>
		/// Focusが無いボタンが要請される
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CanselButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		/// <summary>
		/// Focusが無いボタンが要請される
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LinkFreeDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When this setting is on, closing the window by any route other than the Cancel
			// button, for example the title-bar close, reports OK.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
				DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// components owns linkPanel, because linkPanel was created with this
					// container.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkFreeDialog));
			this.OKButton = new System.Windows.Forms.Button();
			this.CanselButton = new System.Windows.Forms.Button();
			this.linkPanel = new Extensions.Components.PictureBoxEx(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			((System.ComponentModel.ISupportInitialize)(this.linkPanel)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(174, 373);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 7;
			this.OKButton.Text = "OK";
			this.OKButton.UseVisualStyleBackColor = true;
			// 
			// CanselButton
			// 
			this.CanselButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CanselButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CanselButton.Location = new System.Drawing.Point(255, 373);
			this.CanselButton.Name = "CanselButton";
			this.CanselButton.Size = new System.Drawing.Size(75, 23);
			this.CanselButton.TabIndex = 8;
			this.CanselButton.Text = "CANCEL";
			this.CanselButton.UseVisualStyleBackColor = true;
			this.CanselButton.Click += new System.EventHandler(this.CanselButton_Click);
			// 
			// linkPanel
			// 
			this.linkPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkPanel.GridSize = 8;
			this.linkPanel.ImageFile = "";
			this.linkPanel.Location = new System.Drawing.Point(0, 0);
			this.linkPanel.Mode = Extensions.Components.PictureBoxEx.Modes.Edit;
			this.linkPanel.Name = "linkPanel";
			this.linkPanel.Size = new System.Drawing.Size(504, 400);
			this.linkPanel.TabIndex = 9;
			this.linkPanel.TabStop = false;
			this.linkPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			this.linkPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picureBox_MouseDown);
			this.linkPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 400);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(504, 22);
			this.statusStrip.TabIndex = 6;
			this.statusStrip.Text = "statusStrip1";
			// 
			// statusLabel
			// 
			this.statusLabel.Image = global::LanraTro.Properties.Resources.DataContainer_MoveLastHS;
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(16, 17);
			// 
			// LinkFreeDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(504, 422);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CanselButton);
			this.Controls.Add(this.linkPanel);
			this.Controls.Add(this.statusStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LinkFreeDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "LinkFreeDialog";
			this.Load += new System.EventHandler(this.LinkFreeDialog_Load);
			this.Shown += new System.EventHandler(this.LinkFreeDialog_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LinkFreeDialog_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.linkPanel)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
