/*
 * A dialog for editing a flowchart step that compares the ten PIO pins against a pattern. Each pin
 * is a checkbox row in a list view, and its High/Low cell is edited through a temporary combo box.
 * When the dialog is shown, it restores the direction and value masks from programCode if the four
 * stored lines have the expected shape, then fills the list and preselects the destination shape.
 * Every check change or value edit calls SetCommand, which rebuilds programCode, the hint and the
 * status text from the list. suspendUpdate stops that rebuild while the list is being filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Extensions.Collections;
using Flowchart;
using Flowchart.Activity;
using LanraTro.Rcb4.Ports;
using LanraTro.Properties;

namespace LanraTro.Rcb4.Dialogs
{
	public class ComparePIODialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.Button CanselButton;
		private System.Windows.Forms.ComboBox selectPioValueComboBox;
		private System.Windows.Forms.Button OKButton;

		/// <summary>
		/// Must be set before Load and FormClosing run, since both read it without a null check.
		/// </summary>
		private Rcb4	rcb4Settings = null;
		/// <summary>
		/// Compared with ActivityBase.Empty in Shown, but selectDestBox_SelectedIndexChanged reads
		/// its Lines with no such check.
		/// </summary>
		private Flowchart.Activity.ActivityBase activeActivity = null;
		// アドレス監視のアドレス
		private const int DestAddr = 1165;
		/// <summary>
		/// Set only by the cancel button, so FormClosing does not turn a cancel into OK.
		/// </summary>
		private bool isCancel = false;
		/// <summary>
		/// True while Shown fills the list, so ItemChecked events raised there do not rebuild
		/// programCode from a half-built list.
		/// </summary>
		private bool suspendUpdate = false;
		// ステップ記録用
		private Extensions.Collections.StringList programCode =
			new Extensions.Collections.StringList();

		// PIO方向状態保持用
		private PIO pioDir =new PIO();
		// PIO値状態保持用
		private PIO pioVal =new PIO();

		// ヒント用
		private string hint = String.Empty;
		// 選択先ボックス
		private SelectDestBox selectDestBox;
		private Label destLabel;
		private GroupBox groupBox1;
		private ListView pioListView;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ComparePIODialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		public Rcb4 Rcb4Settings
		{
			get{ return rcb4Settings; }
			set{ rcb4Settings = value; }
		}
		/// <summary>
		/// Shown reads this list to restore the masks, and SetCommand clears and refills the same
		/// instance.
		/// </summary>
		public Extensions.Collections.StringList ProgramCode
		{
			get{ return programCode; }
			set{ programCode=value; }
		}
		/// <summary>
		/// オブジェクトに対応したフローチャートの図形
		/// </summary>
		public Flowchart.Activity.ActivityBase ActiveActivity
		{
			get{ return activeActivity; }
			set{ activeActivity = value; }
		}

		/// <summary>
		/// Stripes the rows: even indexes get WhiteSmoke and odd ones White (row 0 WhiteSmoke, row
		/// 1 White), then default drawing does the rest.
		/// </summary>
		private void pioListView_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			if(e.ItemIndex % 2 == 0)
			{
				if (e.Item.BackColor != Color.WhiteSmoke) e.Item.BackColor = Color.WhiteSmoke; // Mono repaints on every set
			}
			else
			{
				if (e.Item.BackColor != Color.White) e.Item.BackColor = Color.White; // Mono repaints on every set
			}
			e.DrawDefault = true;
		}

		private void pioListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}
		/// <summary>
		/// valueがtrueならHigh,falseならLowの文字を返す
		/// </summary>
		private string HighOrLow(bool value)
		{
			if(!value)
			{
				return "Low";
			}
			return "High";
		}
		private void ComparePIODialog_Shown(object sender, EventArgs e)
		{
			this.selectDestBox.BaseActivity = this.activeActivity;
			// Both masks start at zero, so with no matching saved code every pin shows Low and
			// unchecked.
			pioDir.Bytes = new byte[2]{0x00,0x00};
			pioVal.Bytes = new byte[2]{0x00,0x00};

			// 記録されているプログラムコードを復元する
			// デフォルトで記録されているコードを変更
			if(programCode.Count == 4)
			{
				ByteList com = new ByteList();
				ByteList dir = new ByteList();
				ByteList sub = new ByteList();
				ByteList jump = new ByteList();
				// ByteListは並び替えなどを行ったりするほうが
				// 扱いやすい
				com.CommaText = this.programCode[0].ToString();
				dir.CommaText = this.programCode[1].ToString();
				sub.CommaText = this.programCode[2].ToString();
				jump.CommaText = this.programCode[3].ToString();

				// The saved masks are used only when each line has the length and command code
				// that SetCommand writes (10, 9, 9 and 7 bytes, with the code at index 1);
				// otherwise the zeroed masks stay.
				if(com.Count == 10 && com[1] == Command.CMD_MOVE &&
					dir.Count == 9 && dir[1]==Command.CMD_AND &&
					sub.Count == 9 && sub[1]==Command.CMD_SUB &&
					jump.Count == 7 && jump[1]==Command.CMD_CJMP)
				{
					pioDir.Bytes	= dir[6,2];
					pioVal.Bytes	= sub[6,2];
				}
			}

			// 先に進む図形リストの作成
			selectDestBox.MakeItems();
			// The loop has no break, so if several outgoing True lines exist the last one's target
			// text wins; if no list item has that text, the selection is left as it is.
			if(this.activeActivity != ActivityBase.Empty)
			{
				// 線を調べて、THEN部分を選択する
				string saveSelect = string.Empty;
				foreach(Line lineInActivity in this.activeActivity.Lines)
				{
					if(lineInActivity.From == this.activeActivity &&
						lineInActivity.ConnectMode == Line.ConnectModes.True)
					{
						saveSelect = lineInActivity.To.Text;
					}
				}
				// 図形のリストからテキストが存在するものを選択する
				for(int j=0; j<selectDestBox.Items.Count; j++)
				{
					if(selectDestBox.Items[j].ToString() == saveSelect)
					{
						// Setting the index raises SelectedIndexChanged, which reapplies the
						// connect modes for this destination.
						selectDestBox.SelectedIndex = j;
						break;
					}
				}
			}
			
			// リスト項目の作成
			suspendUpdate = true;
			pioListView.BeginUpdate();
			pioListView.Items.Add(new ListViewItem(new string[]{"PIO1",HighOrLow(pioVal.Pio1)}));
			pioListView.Items.Add(new ListViewItem(new string[]{"PIO2",HighOrLow(pioVal.Pio2)}));
			pioListView.Items.Add(new ListViewItem(new string[]{"PIO3",HighOrLow(pioVal.Pio3)}));
			pioListView.Items.Add(new ListViewItem(new string[]{"PIO4",HighOrLow(pioVal.Pio4)}));
			pioListView.Items.Add(new ListViewItem(new string[]{"PIO5",HighOrLow(pioVal.Pio5)}));
			pioListView.Items.Add(new ListViewItem(new string[]{"PIO6",HighOrLow(pioVal.Pio6)}));
			pioListView.Items.Add(new ListViewItem(new string[]{"PIO7",HighOrLow(pioVal.Pio7)}));
			pioListView.Items.Add(new ListViewItem(new string[]{"PIO8",HighOrLow(pioVal.Pio8)}));
			pioListView.Items.Add(new ListViewItem(new string[]{"PIO9",HighOrLow(pioVal.Pio9)}));
			pioListView.Items.Add(new ListViewItem(new string[]{"PIO10",HighOrLow(pioVal.Pio10)}));
			// Pin numbers start at 1, so row i reads direction bit i+1; a checked row means the
			// pin takes part in the comparison.
			for(int i=0; i<pioListView.Items.Count; i++)
			{
				pioListView.Items[i].Checked = pioDir.GetPioValue(i+1);
			}

			pioListView.EndUpdate();
			suspendUpdate = false;
		}

		/// <summary>
		/// OKを押した際に、フローチャートに表示される情報！
		/// </summary>
		public string Hint
		{
			get{ return hint; }
			set{ hint=value; }
		}

		/// <summary>
		/// Rebuilds everything from the list. For example, with pin 1 checked High, pin 10 checked
		/// Low and the rest unchecked, the hint is "1--------0 = H--------L".
		/// </summary>
		private void SetCommand()
		{
			if(suspendUpdate)
			{
				return;
			}
			programCode.Clear();
			hint = string.Empty;
			
			string dirmsg = string.Empty;
			string valmsg = string.Empty;
			for(int i=0; i<pioListView.Items.Count; i++)
			{
				if(pioListView.Items[i].Checked)
				{
					pioDir.SetPioValue(i+1,true);
					int num = i+1;
					// Pin 10 is written as 0 to keep one character per pin in the hint.
					if(num==10){num=0;}
					dirmsg += num.ToString();
					bool isHigh = (pioListView.Items[i].SubItems[1].Text=="High")?true:false;
					pioVal.SetPioValue(i+1, isHigh);
					valmsg += (isHigh)?"H":"L";
				}
				else
				{
					pioDir.SetPioValue(i+1,false);
					// An unchecked pin clears both bits, so the value mask never holds a bit that
					// the direction mask lacks, whatever its cell shows.
					pioVal.SetPioValue(i+1,false);
					dirmsg += "-";
					valmsg += "-";
				}
			}
			statusLabel.Text = dirmsg + " = " + valmsg;
			hint = dirmsg + " = " + valmsg;

			Extensions.Collections.ByteList bl;
			bl = new ByteList();
			// The lines must be added in this order, because Shown restores only when index 0 is a
			// MOVE, 1 an AND, 2 a SUB and 3 a CJMP. The AND and SUB lines carry the direction and
			// value masks at DestAddr.
			bl.Bytes = Command.Move(0x00,0x00,0x3a,DestAddr,0x00,0x00,0x02);
			this.programCode.Add(bl.CommaText);
			bl.Bytes = Command.And(Command.DeviceTypes.COM,Command.DeviceTypes.RAM,
				Command.SubstitutionTypes.Subst,0,DestAddr,0,0,2,pioDir.ToByteArray());
			this.programCode.Add(bl.CommaText);
			bl.Bytes = Command.Sub(Command.DeviceTypes.COM,Command.DeviceTypes.RAM,
				Command.SubstitutionTypes.Dispose,0,DestAddr,0,0,2,pioVal.ToByteArray());
			this.programCode.Add(bl.CommaText);
			bl.Bytes = Command.CompareJump(int.MaxValue,Command.CalcResultTypes.Equals);
			this.programCode.Add(bl.CommaText);
		}

		/// <summary>
		/// Hit-tests the click and removes any open editor. Only a click in column 1 (the High/Low
		/// cell) opens a new DropDownList combo box over that cell, preselected to the current text
		/// and holding the subitem in Tag.
		/// </summary>
		private void pioListView_MouseDown(object sender, MouseEventArgs e)
		{
			// クリックしたアイテムを探す
			ListViewHitTestInfo info = pioListView.HitTest(e.X,e.Y);
			// クリックしたアイテムがない
			if(info.Item == null)
				return;
			// HitTestInfo.SubItemの名前の検索用
			Point hitIndexes =new Point(info.Item.Index,
											info.Item.SubItems.IndexOf(info.SubItem));
			// セルの四角形を取得
			Rectangle cellRectangle = pioListView.Items[hitIndexes.X].SubItems[hitIndexes.Y].Bounds;
			// クリックした当たり判定情報を記録する
			ListViewItem.ListViewSubItem selectitem = pioListView.Items[hitIndexes.X].SubItems[hitIndexes.Y];
			if(selectPioValueComboBox!=null)
			{
				selectPioValueComboBox.Dispose();
			}

			switch(hitIndexes.Y)
			{
				case 1:
					selectPioValueComboBox = new ComboBox();
					selectPioValueComboBox.Items.AddRange(new object[]{"High","Low"});
					selectPioValueComboBox.Bounds = cellRectangle;
					selectPioValueComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					selectPioValueComboBox.Tag = selectitem;
					selectPioValueComboBox.SelectedIndex=(selectitem.Text=="High")?0:1;
					selectPioValueComboBox.Leave+=new EventHandler(selectPioValueComboBox_Leave);
					selectPioValueComboBox.DropDownClosed+=new EventHandler(selectPioValueComboBox_DropDownClosed);
					// 親をセットする
					selectPioValueComboBox.Parent = pioListView;
					// コンボボックスをリストビューにぶらさげておく
					pioListView.Controls.Add(selectPioValueComboBox);
					selectPioValueComboBox.Show();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Writes the choice back and then runs the Leave handler, which writes it again, rebuilds
		/// the command and removes the combo box.
		/// </summary>
		private void selectPioValueComboBox_DropDownClosed(object sender, EventArgs e)
		{
			(selectPioValueComboBox.Tag as ListViewItem.ListViewSubItem).Text =
				selectPioValueComboBox.Text;
			this.selectPioValueComboBox_Leave(sender,e);
		}
		// 編集用コンボボックスを取り外す
		private void selectPioValueComboBox_Leave(object sender, EventArgs e)
		{
			(selectPioValueComboBox.Tag as ListViewItem.ListViewSubItem).Text =
				selectPioValueComboBox.Text;
			// Runs after the text is written, so the masks and hint include the new value.
			SetCommand();
			selectPioValueComboBox.Dispose();
		}

		private void pioListView_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			SetCommand();
		}

		/// <summary>
		/// Refreshes programCode and the hint after the user picks a destination.
		/// </summary>
		private void selectDestBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.SetCommand();
		}

		/// <summary>
		/// Among the lines leaving this activity, marks the one whose target text matches the
		/// selection as True and the others as Normal. Lines entering the activity are left alone,
		/// and nothing changes when the index is -1.
		/// </summary>
		private void selectDestBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(this.selectDestBox.SelectedIndex != -1)
			{
				foreach(Flowchart.Line line in this.activeActivity.Lines)
				{
					if(line.From == this.activeActivity)
					{
						if(line.To.Text == this.selectDestBox.Text)
						{
							line.ConnectMode = Line.ConnectModes.True;
						}
						else
						{
							line.ConnectMode = Line.ConnectModes.Normal;
						}
					}
				}
			}
		}
		private void ComparePIODialog_Load(object sender, System.EventArgs e)
		{
			// ユーザーが設定したフォントを使う
			this.Font = this.rcb4Settings.DisplayFont;
		}

		private void CanselButton_Click(object sender, System.EventArgs e)
		{
			this.isCancel = true;
		}

		/// <summary>
		/// When UseExitButtonAsOkButton is set, any close other than the cancel button, such as the
		/// title-bar close, reports OK.
		/// </summary>
		private void ComparePIODialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(this.rcb4Settings.UseExitButtonAsOkButton && !this.isCancel)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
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

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComparePIODialog));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.CanselButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.destLabel = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pioListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.selectDestBox = new Flowchart.SelectDestBox();
			this.statusStrip.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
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
			this.statusLabel.Image = global::LanraTro.Properties.Resources.DataContainer_MoveLastHS;
			this.statusLabel.Name = "statusLabel";
			// 
			// CanselButton
			// 
			resources.ApplyResources(this.CanselButton, "CanselButton");
			this.CanselButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CanselButton.Name = "CanselButton";
			this.CanselButton.UseVisualStyleBackColor = true;
			this.CanselButton.Click += new System.EventHandler(this.CanselButton_Click);
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			// 
			// destLabel
			// 
			resources.ApplyResources(this.destLabel, "destLabel");
			this.destLabel.Name = "destLabel";
			// 
			// groupBox1
			// 
            resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.pioListView);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// pioListView
			// 
			resources.ApplyResources(this.pioListView, "pioListView");
			this.pioListView.CheckBoxes = true;
			this.pioListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.pioListView.MultiSelect = false;
			this.pioListView.Name = "pioListView";
			this.pioListView.OwnerDraw = true;
			this.pioListView.UseCompatibleStateImageBehavior = false;
			this.pioListView.View = System.Windows.Forms.View.Details;
			this.pioListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.pioListView_DrawColumnHeader);
			this.pioListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.pioListView_DrawItem);
			this.pioListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.pioListView_ItemChecked);
			this.pioListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pioListView_MouseDown);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// selectDestBox
			// 
			resources.ApplyResources(this.selectDestBox, "selectDestBox");
			this.selectDestBox.BaseActivity = null;
			this.selectDestBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.selectDestBox.FormattingEnabled = true;
			this.selectDestBox.Name = "selectDestBox";
			this.selectDestBox.Sorted = true;
			this.selectDestBox.SelectedIndexChanged += new System.EventHandler(this.selectDestBox_SelectedIndexChanged);
			this.selectDestBox.SelectionChangeCommitted += new System.EventHandler(this.selectDestBox_SelectionChangeCommitted);
			// 
			// ComparePIODialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.destLabel);
			this.Controls.Add(this.selectDestBox);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.CanselButton);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ComparePIODialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ComparePIODialog_FormClosing);
			this.Load += new System.EventHandler(this.ComparePIODialog_Load);
			this.Shown += new System.EventHandler(this.ComparePIODialog_Shown);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
