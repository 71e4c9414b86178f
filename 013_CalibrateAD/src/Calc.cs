/*
 * This flowchart activity sends one stored command to an Rcb4 controller over its serial port and
 * waits for the reply when run, then passes control on through the base class. ShowDialog loads
 * the current program code into a CalcDialog and writes the edited code and hint back, and Run
 * later reads the first code entry. The properties give a description that depends on the UI
 * culture and fixed group and base names. The explicit IActivity members forward to the same-named
 * members of this instance.
 */
namespace CalibrateAD
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO.Ports;
    using System.Windows.Forms;
    using Extensions.Collections;
    using Flowchart.Activity;
    using LanraTro.Rcb4;
    using LanraTro.Rcb4.Dialogs;

    /// <summary>
    /// メモリー上の変数に演算を行うアクティビティです.
    /// </summary>
    public class Calc : ActivityBase, IActivity
    {
        #region -------------------- Constructors --------------------

        /// <summary>
        /// Calcアクティビティの新しいインスタンスを作成します.
        /// </summary>
        public Calc()
            : base()
        {
        }
        #endregion

        #region -------------------- Properties ----------------------
        /// <summary>
        /// アクティビティの説明文を取得します.
        /// </summary>
        public string Description
        {
            get
            {
                // The match is exact, so a neutral "ja" culture or any other culture gets the
                // English text.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                    return "メモリー上の変数に演算を行う";
                else
                    return "Perform an arithmetical operation to RAM data";
            }
        }

        /// <summary>
        /// グループ名を取得します.
        /// </summary>
        public string Group
        {
            get { return "Advance"; }
        }

        /// <summary>
        /// ファイル名に利用されるベース名を取得します.
        /// </summary>
        public string BaseName
        {
            get { return "Calc"; }
        }
        #endregion

        #region -------------------- Public methods ------------------

        /// <summary>
        /// 現在のインスタンスと等価な新しいインスタンスを作成します.
        /// </summary>
        /// <returns>現在のインスタンスと等価な新しいインスタンス.</returns>
        public object Clone()
        {
            // The copy is a fresh default instance; its program code, hint and location are not
            // carried over from this one.
            return new Calc();
        }

        /// <summary>
        /// 実行時の処理が記述されています.
        /// </summary>
        /// <returns>次に実行するアクティビティ.</returns>
        public override ActivityBase Run()
        {
            // Checked stays true for the whole run, including the pause below, and is cleared
            // before the next activity is chosen.
            this.Checked = true;

            // A command is sent only when exactly one code line is stored; with zero or several
            // lines, the run still pauses and advances.
            if (this.ProgramCode.Count == 1)
            {
                // The canvas data pack must be an Rcb4; with any other type the cast yields null.
                SerialPort ComPort = (this.MyCanvas.DataPack as Rcb4).ComPort;
                byte[] receiveData = new byte[4];
                ByteList SendData = new ByteList();
                // CommaText turns the stored comma-separated text into the byte list to send.
                SendData.CommaText = this.ProgramCode[0];
                // The reply buffer is sized by command length, so a 9-byte command expects 5 reply
                // bytes and any other length expects 4.
                if (SendData.Count == 9)
                    receiveData = new byte[5];
                // The reply is filled in through the ref buffer but is not examined afterwards.
                Command.Synchronize(ComPort, SendData.Bytes, ref receiveData);
            }
            // Every run waits 200 ms, whether or not a command was sent.
            System.Threading.Thread.Sleep(200);

            this.Checked = false;
            return base.Run();
        }

        /// <summary>
        /// プロパティ設定時に呼び出されるダイアログを表示します.
        /// </summary>
        /// <returns>ダイアログボックスの戻り値.</returns>
        public DialogResult ShowDialog()
        {
            CalcDialog Dialog = new CalcDialog();
            // The dialog gets the same controller object that Run uses to send commands.
            Dialog.Rcb4Settings = this.MyCanvas.DataPack as Rcb4;

            foreach (string code in this.ProgramCode)
                Dialog.ProgramCode.Add(code);

            // The stored code and comment are replaced only on OK; a cancelled dialog leaves the
            // previous ones untouched.
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                // Clearing first makes the dialog's list replace the stored code rather than add
                // to it.
                this.ProgramCode.Clear();
                foreach (string s in Dialog.ProgramCode)
                    this.ProgramCode.Add(s);
                this.Hint = Dialog.Hint;
            }

            // OK is always returned to the caller.
            return DialogResult.OK;
        }
        #endregion

        #region -------------------- Interface -----------------------
        // --- IActivity ---

        /// <summary>
        /// オブジェクトの表示に使用するリソースの位置を取得または設定します.
        /// </summary>
        int IActivity.ImageIndex
        {
            // Each explicit interface member reads and writes the instance's own member, so both
            // views share one value.
            get { return this.ImageIndex; }
            set { this.ImageIndex = value; }
        }

        /// <summary>
        /// プログラム識別用のGUIDを取得または設定します.
        /// </summary>
        System.Guid IActivity.GUID
        {
            get { return this.GUID; }
            set { this.GUID = value; }
        }

        /// <summary>
        /// アセンブリ内の位置情報を取得または設定します.
        /// </summary>
        string IActivity.Path
        {
            get { return this.Path; }
            set { this.Path = value; }
        }

        /// <summary>
        /// 表示位置を取得または設定します.
        /// </summary>
        Point IActivity.Location
        {
            get { return this.Location; }
            set { this.Location = value; }
        }

        /// <summary>
        /// 表示サイズを取得または設定します.
        /// </summary>
        Size IActivity.Size
        {
            get { return this.Size; }
            set { this.Size = value; }
        }

        /// <summary>
        /// プログラムコードを取得または設定します.
        /// </summary>
        StringList IActivity.ProgramCode
        {
            get { return this.ProgramCode; }
            set { this.ProgramCode = value; }
        }

        /// <summary>
        /// コメントを取得または設定します.
        /// </summary>
        string IActivity.Hint
        {
            get { return this.Hint; }
            set { this.Hint = value; }
        }
        #endregion
    }
}
