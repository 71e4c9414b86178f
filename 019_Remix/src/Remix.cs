/*
 * Runs a flowchart activity that sends each stored program-code line over the Rcb4 object's
 * ComPort, and lets the user edit those lines in a dialog. ShowDialog fills the dialog from
 * ProgramCode and copies the edits and Hint back only on OK, and Run sends that list. Both cast
 * MyCanvas.DataPack to the Rcb4 type for their port and settings.
 */
using Flowchart;
using Flowchart.Activity;
using Extensions.Collections;

namespace Remix
{
    public class Remix : Flowchart.Activity.ActivityBase, Flowchart.Activity.IActivity
    {
        public Remix()
            : base()
        {
        }

        public string Description
        {
            get
            {
                // Only the exact culture string "ja-JP" gets Japanese; any other culture, plain
                // "ja" included, gets English.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                    return "ミキシング倍率再設定";
                else
                    return "Change the analog mixing factor and magnification ratio";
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
                return "Remix";
            }
        }

        public object Clone()
        {
            // Returns a fresh instance; ProgramCode and Hint are not copied into it.
            return new Remix();
        }

        public override ActivityBase Run()
        {
            Checked = true;
            // One buffer is reused for every command and passed by ref, so Synchronize may replace
            // it.
            byte[] buffer = new byte[4];
            foreach (string s in ProgramCode)
            {
                ByteList sblTmp = new ByteList();
                // Each stored line is comma-separated text that ByteList parses into the bytes to
                // send.
                sblTmp.CommaText = s;
                LanraTro.Rcb4.Command.Synchronize((MyCanvas.DataPack as LanraTro.Rcb4.Rcb4).ComPort, sblTmp.Bytes, ref buffer);
            }
            Checked = false;

            return base.Run();
        }
        /// <summary>
        /// モーションパレットの編集ダイアログ表示
        /// </summary>
        /// <returns></returns>
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            //ダイアログボックスにプログラムコードを渡す
            LanraTro.Rcb4.Dialogs.RemixDialog dialog = new LanraTro.Rcb4.Dialogs.RemixDialog();
            foreach (string c in ProgramCode)
            {
                dialog.ProgramCode.Add(c);
            }
            dialog.Rcb4Settings = MyCanvas.DataPack as LanraTro.Rcb4.Rcb4;
            //ダイアログボックスを表示
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                //プログラムコードを初期化
                ProgramCode.Clear();
                //プログラムコードを更新
                foreach (string c in dialog.ProgramCode)
                {
                    ProgramCode.Add(c);
                }
                //ヒントを表示
                Hint = dialog.Hint;
            }
            // Returns OK whatever the user chose; on cancel, ProgramCode and Hint stay unchanged.
            return System.Windows.Forms.DialogResult.OK;
        }
    }
}
