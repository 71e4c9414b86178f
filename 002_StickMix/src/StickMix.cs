/*
 * A flowchart activity that, when run, sends each of its stored program lines as bytes over the
 * serial port of the canvas's Rcb4 data pack, stopping at the first failed exchange. The lines are
 * edited in StickMixingDialog: they are copied into the dialog and copied back, together with its
 * hint, only when it returns OK. Clone builds a new StickMix rather than copying this one's
 * program code.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

using Extensions.Collections;
using Flowchart.Activity;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;

namespace StickMix
{
	public class StickMix : ActivityBase, IActivity
	{
		public StickMix()
		{
		}

		/// <summary>
		/// アクティビティの説明(ツールチップ表示)
		/// </summary>
		public string Description
		{
			get
			{
				// The culture is compared by its name, so only ja-JP gets the Japanese text and
				// every other culture gets English.
				if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
				{
					return "アナログスティックコントローラーの値でサーボポジションをミキシングをする";
				}
				return "Performs mixing on arbitrary servo with wireless controller's stick value";
			}
		}

		/// <summary>
		/// 分類グループ名
		/// </summary>
		public string Group
		{
			get { return "Advance"; }
		}

		/// <summary>
		/// アクティビティ名
		/// </summary>
		public string BaseName
		{
			get { return "StickMix"; }
		}

		//----------------------

		public object Clone()
		{
			return new StickMix();
		}

		/// <summary>
		/// アクティビティを実行
		/// </summary>
        public override ActivityBase Run()
        {
            // Checked is set while the lines are sent and is cleared before control passes to
            // base.Run.
            base.Checked = true;
            ByteList data = new ByteList();
            byte[] dummy = new byte[4];
            SerialPort port = (base.MyCanvas.DataPack as LanraTro.Rcb4.Rcb4).ComPort;

            foreach (string line in base.ProgramCode)
            {
                data.CommaText = line;
                // Each line is parsed as comma-separated byte values, so it needs at least two of
                // them; a second value of 0 gets a 4-byte reply buffer, and any other value gets a
                // 5-byte one.
                if (data[1] == (byte)0x00)
                {
                    dummy = new byte[4];
                }
                else
                {
                    dummy = new byte[5];
                }
                // On a failed exchange the remaining lines are skipped, but Checked is still
                // cleared and base.Run is still called.
                if (!Command.Synchronize(port, data.Bytes, ref dummy))
                {
                    break;
                }
            }
            base.Checked = false;
            return base.Run();
        }

		public DialogResult ShowDialog()
		{
			StickMixingDialog dialog = new StickMixingDialog();
			dialog.Rcb4Settings = base.MyCanvas.DataPack as LanraTro.Rcb4.Rcb4;

			// The dialog's list is cleared first so that it holds only this activity's lines.
			dialog.ProgramCode.Clear();
			foreach (string item in this.ProgramCode)
			{
				dialog.ProgramCode.Add(item);
			}

			DialogResult result = dialog.ShowDialog();
			// On any result other than OK, the activity's program code and hint stay unchanged.
			if (result == DialogResult.OK)
			{
				this.ProgramCode.Clear();
				foreach (string item in dialog.ProgramCode)
				{
					this.ProgramCode.Add(item);
				}
				this.Hint = dialog.Hint;
			}
			return result;
		}


		#region Interface IActivity の明示的インターフェイスの実装

		/// <summary>
		/// These explicit interface members only forward to ActivityBase.
		/// </summary>
		int IActivity.ImageIndex
		{
			get
			{
				return base.ImageIndex;
			}
			set
			{
				base.ImageIndex = value;
			}
		}

		Guid IActivity.GUID
		{
			get
			{
				return base.GUID;
			}
			set
			{
				base.GUID = value;
			}
		}

		string IActivity.Path
		{
			get
			{
				return base.Path;
			}
			set
			{
				base.Path = value;
			}
		}

		Point IActivity.Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
			}
		}

		Size IActivity.Size
		{
			get
			{
				return base.Size;
			}
			set
			{
				base.Size = value;
			}
		}

		StringList IActivity.ProgramCode
		{
			get
			{
				return base.ProgramCode;
			}
			set
			{
				base.ProgramCode = value;
			}
		}

		string IActivity.Hint
		{
			get
			{
				return base.Hint;
			}
			set
			{
				base.Hint = value;
			}
		}
		#endregion
	}
}
