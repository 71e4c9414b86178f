/*
 * A flowchart activity that stores one servo-parameter command and sends it to an RCB4 board.
 * ShowDialog copies the activity's program code into a settings dialog and, on OK, takes back the
 * edited code and hint. Run later turns the first code line into bytes and sends it over the
 * board's COM port. The IActivity members forward to the state kept by ActivityBase.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using Flowchart;
using Flowchart.Activity;

namespace SetServoParameter
{
	public class SetServoParameter : ActivityBase, IActivity
	{
		public SetServoParameter()
		{
		}

        /// <summary>
        ///      サーボモーターのパラメータを設定します。
        /// </summary>
        public override ActivityBase Run()
        {
            // Checked stays true only while the command is being sent and is cleared before
            // returning.
            Checked = true;

            // Four-byte buffer that Synchronize fills with the board's reply by reference.
            byte[] rdata = new byte[4];

			// A command is sent only when there is exactly one code line; with none or several,
			// nothing is sent but the activity still returns the base Run result.
			if (ProgramCode.Count == 1){
                Extensions.Collections.ByteList buf = new Extensions.Collections.ByteList();
				buf.CommaText = ProgramCode[0];
				// The canvas DataPack is cast with as, so this expects it to hold an Rcb4 object.
				LanraTro.Rcb4.Command.Synchronize( (MyCanvas.DataPack as LanraTro.Rcb4.Rcb4).ComPort, buf.Bytes, ref rdata);
			}
			Checked = false;

			return base.Run();
		}

		/// <summary>
		///      活動図の種類の説明を返します。
		/// </summary>
		public string Description{
			get{
				// Only the exact culture name ja-JP gets Japanese text; every other culture gets
				// English.
				if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP" ){
					return "サーボモーターの特性を設定";
				}
				return "Change STRETCH(Compliance) or SPEED of servomotor";
			}
		}

		/// <summary>
		///      活動図が属するグループを返します。
		/// </summary>
		public string Group{
			get{
				return "Set";
			}
		}

		/// <summary>
		///      活動図の基準名称を返します。
		/// </summary>
		public string BaseName{
			get{
				return "ServoParam";
			}
		}

		/// <summary>
		///      複製を作成します。
		/// </summary>
		public object Clone()
		{
			// The clone is a new blank instance: code, hint and location are not copied.
			return new SetServoParameter();
		}

		/// <summary>
		///      活動図と対になったダイアログを表示します。
		/// </summary>
		public DialogResult ShowDialog()
		{
			LanraTro.Rcb4.Dialogs.SetServoParamsDialog dlg = new LanraTro.Rcb4.Dialogs.SetServoParamsDialog ();

			dlg.Rcb4Settings = this.MyCanvas.DataPack as LanraTro.Rcb4.Rcb4;

			foreach (String item in ProgramCode) {
				dlg.ProgramCode.Add(item);
			}

			DialogResult res = dlg.ShowDialog();

			if (res == DialogResult.OK) {
				// Pressing OK with an empty code list keeps the existing code and hint.
				if (dlg.ProgramCode.Count != 0){
					ProgramCode.Clear ();
					foreach (String item in dlg.ProgramCode) {
						ProgramCode.Add(item);
					}
					Hint = dlg.Hint;
				}
			}
			return res;
		}

		/// <summary>
		///      表示ボタンに張り付けられる画像のインデックスを設定します。
		/// </summary>
		int IActivity.ImageIndex{
			// These explicit interface members read and write the ActivityBase members of the same
			// name.
			get{
				return ImageIndex;
			}
			set{
				ImageIndex = value;
			}
		}

		/// <summary>
		///      GUID を設定します。
		/// </summary>
		Guid IActivity.GUID{
			get{
				return this.GUID;
			}
			set{
				this.GUID = value;
			}
		}

		/// <summary>
		///      ファイルパスを設定します。
		/// </summary>
		string IActivity.Path{
			get{
				return Path;
			}
			set{
				Path = value;
			}
		}
        
		/// <summary>
		///      活動図の位置を設定します。
		/// </summary>
		Point IActivity.Location{
			get{
				return Location;
			}
			set{
				this.Location = value;
			}
		}

		/// <summary>
		///      活動図のサイズを設定します。
		/// </summary> 
		Size IActivity.Size{
			get{
				return Size;
			}
			set{
				Size = value;
			}
		}

		/// <summary>
		///      プログラムを設定します。
		/// </summary> 
		Extensions.Collections.StringList IActivity.ProgramCode{
			get{
				return ProgramCode;
			}
			set{
				ProgramCode = value;
			}
		}

		/// <summary>
		///      ヒントを取得、設定します。
		/// </summary> 
		string IActivity.Hint{
			get{
				return Hint;
			}
			set{
				Hint = value;
			}
		}
	}
}
