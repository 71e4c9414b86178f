/*
 * Sends a stored list of comma-separated byte commands to an Rcb4 controller over its serial port,
 * then hands control to the base class's run logic, as one flowchart activity. ShowDialog fills
 * the ProgramCode list through CompareADDialog, and Run replays it in order. Checked stays true
 * while the commands are being sent. The explicit IActivity members forward to the ActivityBase
 * members of the same name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Flowchart.Activity;
using Extensions.Collections;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;

namespace CompareADCV
{
	/// <summary>
	/// アクティビティのクラスです。
	/// </summary>
	public class CompareAD : ActivityBase, IActivity
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>コンストラクタです。</summary>
		public CompareAD() : base()
		{
			InitializeComponent();
		}

		#region プロパティ

		/// <summary>説明</summary>
		public string Description
		{
			get { return "アナログ値を元に分岐する"; }
		}

		/// <summary>自動グループの名前</summary>
		public string Group
		{
			get { return "Compare"; }
		}

		/// <summary>自動アクティビティ名のベース</summary>
		public string BaseName
		{
			get { return "CmpAD"; }
		}
		#endregion

		#region メソッド

		/// <summary>クローンを作ります。</summary>
		public object Clone()
		{
			// Returns a new default instance; this method copies none of this activity's
			// ProgramCode or Hint.
			return new CompareAD();
		}
		
		/// <summary>
		/// アクティビティが実行した時に一度実行（最初はアクティビティに入った時、2回目以降は完了条件を判定する時に）される
		/// </summary>
		public override ActivityBase Run()
		{
			Checked = true;
			byte[] reply = new byte[4];

			// Each entry is one command held as comma text; ByteList turns it into the bytes sent,
			// and the entries go out in list order.
			foreach(string str in ProgramCode) {
				ByteList coms = new ByteList();
				coms.CommaText = str;
				// The ADD and SUB lines reply with their 2-byte result, the others with a 4-byte ack.
				reply = new byte[coms[1] == LanraTro.Rcb4.Command.CMD_ADD || coms[1] == LanraTro.Rcb4.Command.CMD_SUB ? 5 : 4];
				if(LanraTro.Rcb4.Command.Synchronize((MyCanvas.DataPack as Rcb4).ComPort, coms.Bytes, ref reply)) {
					// The 200 ms pause follows only a command that Synchronize reports as
					// successful; after a false result the next command is sent at once.
					Thread.Sleep(200);
				}
			}
			Checked = false;
			// Whatever base.Run returns decides the next activity; this method only sends the
			// commands before it.
			return base.Run();
		}

		/// <summary>
		/// このアクティビティのプロパティダイアログを表示して返り値を返す
		/// </summary>
		public DialogResult ShowDialog()
		{
			CompareADDialog d = new CompareADDialog();
			d.Rcb4Settings = this.MyCanvas.DataPack as Rcb4;
			d.ActiveActivity = this;

			// The dialog is seeded only with the five commands it writes; any other count
			// opens it empty.
			if(ProgramCode.Count == 5) {
				foreach(string com in ProgramCode) {
					d.ProgramCode.Add(com);
				}
			}

			DialogResult res = d.ShowDialog();
			if(res == DialogResult.OK) {
				// On OK the list is replaced wholesale by the dialog's, so Cancel leaves
				// ProgramCode and Hint untouched.
				ProgramCode.Clear();
				foreach(string com in d.ProgramCode) {
					ProgramCode.Add(com);
				}
				Hint = d.Hint;
			}
			return res;
		}
		#endregion

		#region IActivityプロパティ実装

		int IActivity.ImageIndex
		{
			get { return base.ImageIndex; }
			set { base.ImageIndex = value; }
		}
		Guid IActivity.GUID
		{
			get { return base.GUID; }
			set { base.GUID = value; }
		}
		string IActivity.Path
		{
			get { return base.Path; }
			set { base.Path = value; }
		}
		Point IActivity.Location
		{
			get { return base.Location; }
			set { base.Location = value; }
		}
		Size IActivity.Size
		{
			get { return base.Size; }
			set { base.Size = value; }
		}
		StringList IActivity.ProgramCode
		{
			get { return base.ProgramCode; }
			set { base.ProgramCode = value; }
		}
		#endregion
	}
}
