/*
 * A flowchart activity that sends stored command lines over the RCB4's serial port and lets the
 * user edit those lines in a dialog. Run sets Checked, loads each ProgramCode line into a ByteList
 * through CommaText, and sends its Bytes with Command.Synchronize. After each send that returns
 * true it pauses 100 ms, then clears Checked and returns base.Run(). ShowDialog gives a
 * PlaySoundDialog a copy of ProgramCode and, only on OK, takes back the edited lines and Hint.
 */
using Extensions.Collections;
using Flowchart.Activity;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;
using System.Collections;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace PlaySound
{
    public class PlaySound : ActivityBase, IActivity
    {
        public PlaySound()
        {}

        #region プロパティ
        public string Description
        {
            get
            {
                // Only the exact culture name "ja-JP" gets Japanese text; every other culture gets
                // English.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "音声ボードを制御します";
                }
                else
                {
                    return "Control sound device";
                }
            }
        }
        public string Group
        {
            get
            {
                return "Set";
            }
        }
        public string BaseName
        {
            get
            {
                return "PlaySound";
            }
        }
        #endregion

        #region クローン
        public object Clone()
        {
            // Builds a new instance with the parameterless constructor instead of copying this
            // one's ProgramCode or Hint.
            return new PlaySound();
        }
        #endregion

        #region 実行
        public override ActivityBase Run()
        {
            Checked = true;
            ByteList list = new ByteList();
            // The four-byte reply buffer is passed by ref, so Synchronize may replace it, and it
            // is reused for every line.
            byte[] rBuffer = new byte[4];
            // Because of the `as` cast, a DataPack that is not an Rcb4 gives null here and the
            // ComPort access throws.
            SerialPort port = (MyCanvas.DataPack as Rcb4).ComPort;
            foreach (string str in ProgramCode)
            {
                // One ByteList is reused, and each line is loaded through CommaText before its
                // Bytes are sent.
                list.CommaText = str;
                if (Command.Synchronize(port, list.Bytes, ref rBuffer))
                {
                    // The pause follows only a true result, so a false result goes straight on to
                    // the next line.
                    Thread.Sleep(100);
                }
            }
            Checked = false;
            return base.Run();
        }
        #endregion

        #region ダイアログ
        public DialogResult ShowDialog()
        {
            PlaySoundDialog dialog = new PlaySoundDialog();
            dialog.Rcb4Settings = MyCanvas.DataPack as Rcb4;
            // The dialog edits its own copy, so a Cancel leaves ProgramCode and Hint unchanged.
            foreach (string str in ProgramCode)
            {
                dialog.ProgramCode.Add(str);
            }
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Clearing and re-adding keeps the same ProgramCode list object instead of
                // assigning a new one.
                ProgramCode.Clear();
                foreach (string str2 in dialog.ProgramCode)
                {
                    ProgramCode.Add(str2);
                }
                Hint = dialog.Hint;
            }
            return result;
        }
        #endregion

        #region プロパティ実装
        /// <summary>
        /// The explicit IActivity members only forward to the inherited members, so both paths read
        /// and write the same values.
        /// </summary>
        int IActivity.ImageIndex
        {
            get
            {
                return ImageIndex;
            }
            set
            {
                ImageIndex = value;
            }
        }

        System.Guid IActivity.GUID
        {
            get
            {
                return GUID;
            }
            set
            {
                GUID = value;
            }
        }

        string IActivity.Path
        {
            get
            {
                return Path;
            }
            set
            {
                Path = value;
            }
        }

        Point IActivity.Location
        {
            get
            {
                return Location;
            }
            set
            {
                Location = value;
            }
        }

        Size IActivity.Size
        {
            get
            {
                return Size;
            }
            set
            {
                Size = value;
            }
        }

		Extensions.Collections.StringList IActivity.ProgramCode
		{
			get
			{
				return ProgramCode;
			}
			set
			{
                ProgramCode = value;
			}
		}

        string IActivity.Hint
        {
            get
            {
                return Hint;
            }
            set
            {
                Hint = value;
            }
        }
        #endregion
    }
}
