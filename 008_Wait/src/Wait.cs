/*
 * Implements a flowchart activity that pauses for a time stored in its program code. Run reads the
 * first of three program-code lines as comma-separated bytes and sleeps for a duration taken from
 * them, keeping the activity marked as checked while it waits. ShowDialog lets the user edit that
 * program code in a dialog and writes the result back only on OK. The explicit interface members
 * pass straight through to the base class.
 */
using System;
using System.Windows.Forms;
using Flowchart.Activity;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;
using Extensions.Collections;
using Extensions.Converter;
using System.Threading;

namespace Wait
{
    public class Wait : ActivityBase, IActivity
    {
        public Wait() : base()
        {
        }

        #region プロパティ
        public string Description
        {
            get
            {
                // The culture name must match "ja-JP" exactly, and any other name gets the English
                // text.
                if (Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "指定時間だけ停止する";
                }
                else
                {
                    return "Stops motion while the timer is running";
                }
            }
        }

        public string Group
        {
            get
            {
                return "Advance";
            }
        }

        public string BaseName
        {
            get
            {
                return "Wait";
            }
        }


        #endregion プロパティ

        #region メソッド
        public object Clone()
        {
            return new Wait();
        }

        /// <summary>
        /// Thread.Sleep blocks the calling thread for the whole wait. Bytes 6 and 7 of a nine-byte
        /// message hold the count in 100 ms units, so a value of 10 gives a 1000 ms pause. Any
        /// other line count or message length skips the wait but still returns base.Run().
        /// </summary>
        public override ActivityBase Run()
        {
            // Checked stays true for as long as the sleep lasts.
            this.Checked = true;
            ByteList bl = new ByteList();
            if (this.ProgramCode.Count == 3)
            {
                bl.CommaText = this.ProgramCode[0];
                if (bl.Count == 9) //メッセージ長のチェック
                {
                    System.Threading.Thread.Sleep(ByteConverter.ByteArrayToInt16(bl[6, 2]) * 100);
                }
            }
            this.Checked = false;
            return base.Run();
        }

        public DialogResult ShowDialog()
        {
            WaitDialog f = new WaitDialog();
            f.Rcb4Settings = this.MyCanvas.DataPack as Rcb4;
            f.ProgramCode.Clear();
            // Existing code goes to the dialog only when it has the expected three lines, and
            // otherwise the dialog starts empty.
            if (this.ProgramCode.Count == 3)
            {
                foreach (string s in this.ProgramCode)
                {
                    f.ProgramCode.Add(s);
                }
            }
            DialogResult dr = f.ShowDialog();
            // Cancel leaves ProgramCode and Hint untouched.
            if (dr == DialogResult.OK)
            {
                this.ProgramCode.Clear();
                foreach (string s in f.ProgramCode)
                {
                    this.ProgramCode.Add(s);
                }
                this.Hint = f.Hint;
            }
            return dr;
        }

        #endregion メソッド

        int IActivity.ImageIndex { get { return base.ImageIndex; } set { base.ImageIndex = value; } }

        Guid IActivity.GUID { get { return base.GUID; } set { base.GUID = value; } }

        string IActivity.Path { get { return base.Path; } set { base.Path = value; } }

        System.Drawing.Point IActivity.Location { get { return base.Location; } set { base.Location = value; } }

        System.Drawing.Size IActivity.Size { get { return base.Size; } set { base.Size = value; } }

        StringList IActivity.ProgramCode { get { return base.ProgramCode; } set { base.ProgramCode = value; } }

        string IActivity.Hint { get { return base.Hint; } set { base.Hint = value; } }
    }
}
