/*
 * A flowchart activity that sends one stored servo-position command to an RCB4 board over its
 * serial port and waits for the board to report completion, and lets the user edit that command in
 * a position dialog. Run parses the single ProgramCode entry into bytes, lengthens the port's read
 * timeout while it synchronizes and waits, then restores the previous timeout. ShowDialog copies
 * ProgramCode into the dialog, restores its last screen location, and copies the edited code and
 * hint back only when the dialog returns OK.
 */
using System;
using System.Windows.Forms;

using Flowchart.Activity;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;

namespace Position
{
    public class Position : ActivityBase, IActivity
    {
        public Position() : base() { }
        //
        //IActivity基底クラス実装部
        //

        #region IActivity 基底クラス

        /// <summary>
        /// アクティビティの短い説明文
        /// </summary>
        public string Description
        {
            get
            {
                // Only a UI culture whose name is exactly ja-JP gets the Japanese text; every
                // other culture gets the English one.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "ポジション設定";
                }
                else
                {
                    return "Determine the robot's posture (servo position)";
                }
            }
        }

        /// <summary>
        /// アクティビティを分類するのに使われる
        /// </summary>
        public string Group { get { return "Position"; } }

        /// <summary>
        /// ベース名。Addメニューの表示名やフローチャートに配置された
        /// アクティビティに付けられる名前(Pos0、Pos1…)に使われる。
        /// </summary>
        public string BaseName { get { return "Pos"; } }

        /// <summary>
        /// コピー＆貼り付け用処理
        /// </summary>
        /// <returns>メモリ上に作られたアクティビティオブジェクトのコピー</returns>
        public object Clone()
        {
            return new Position();
        }

        /// <summary>
        /// フローチャートから実行される処理
        /// </summary>
        /// <returns>次に実行されるアクティビティオブジェクト</returns>
        public override ActivityBase Run()
        {
            // Checked stays true while the command is being sent and is reset before handing over
            // to the next activity.
            Checked = true;
            byte[] responce = new byte[4];


            //Commentじゃなかったら
            if (this.ProgramCode.Count == 1)
            {
                Extensions.Collections.ByteList bytes = new Extensions.Collections.ByteList();
                bytes.CommaText = this.ProgramCode[0];

                Rcb4 rcb = MyCanvas.DataPack as Rcb4;
                var serialPort = rcb.ComPort;
                var savedTimeout = serialPort.ReadTimeout;
                // The wait scales with the configured frame and the byte at index 7. For example,
                // Frame 10 and bytes[7] = 20 give a timeout of 10 * (20 + 5) = 250.
                var timeout = rcb.Config.Frame * (bytes[7] + 5);
                serialPort.ReadTimeout = timeout;


                // If synchronization fails, the completion wait is skipped and the run still
                // continues to the next activity.
                if (Command.Synchronize(serialPort, bytes.Bytes, ref responce))
                {
                    var responce2 = new byte[Command.COMPLETION_LENGTH];
                    bool result = Command.WaitResponse(serialPort, ref responce2);

                    // The timeout is restored before the early return below, so the port never
                    // keeps the long timeout.
                    serialPort.ReadTimeout = savedTimeout;

                    if (!result)
                    {
                        // If no completion response arrives, Empty is returned instead of the next
                        // activity.
                        return Empty;
                    }
                }

                // This covers the path where synchronization failed, which never reaches the
                // restore above.
                serialPort.ReadTimeout = savedTimeout;



            }
            Checked = false;


            return base.Run();
        }

        /// <summary>
        /// ページャで×を押して変更する作りもある為、ある程度ここに記述して欲しい
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowDialog()
        {
            //ダイアログの取得と設定用データ引き渡し
            var form = new LanraTro.Rcb4.Dialogs.PositionDialog();
            form.Rcb4Settings = MyCanvas.DataPack as Rcb4;
            foreach (string item in this.ProgramCode)
            {
                form.ProgramCode.Add(item);
            }

            //一応場所の復元
            if (form.Rcb4Settings.DialogLocation == System.Drawing.Point.Empty)
            {
                form.StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = form.Rcb4Settings.DialogLocation;
            }


            //ここからダイアログ表示処理
            DialogResult result = form.ShowDialog();
            // The location is saved whatever the result, so a cancelled dialog also remembers
            // where it was.
            form.Rcb4Settings.DialogLocation = form.Location;

            if (result == DialogResult.OK)
            {
                //値の受け取り
                this.ProgramCode.Clear();
                // The list is cleared first so the edited entries replace the old ones instead of
                // being appended to them.
                foreach (string item in form.ProgramCode)
                {
                    this.ProgramCode.Add(item);
                }
                Hint = form.Hint;
            }

            return result;
        }

        /// <summary>
        /// The explicit IActivity members forward to the ActivityBase state.
        /// </summary>
        int IActivity.ImageIndex { get { return base.ImageIndex; } set { base.ImageIndex = value; } }
        Guid IActivity.GUID { get { return base.GUID; } set { base.GUID = value; } }
        string IActivity.Path { get { return base.Path; } set { base.Path = value; } }
        System.Drawing.Point IActivity.Location { get { return base.Location; } set { base.Location = value; } }
        System.Drawing.Size IActivity.Size { get { return base.Size; } set { base.Size = value; } }
        Extensions.Collections.StringList IActivity.ProgramCode { get { return base.ProgramCode; } set { base.ProgramCode = value; } }
        string IActivity.Hint { get { return base.Hint; } set { base.Hint = value; } }
        #endregion
    }
}
