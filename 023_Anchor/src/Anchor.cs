/*
 * Marks a named anchor in a motion flowchart. The dialog stores the chosen name as the only
 * program-code entry and as the hint. Running the activity briefly sets the checked state, then
 * hands control to the base run. ShowDialog preloads the name only when exactly one code entry
 * exists.
 */
using Extensions.Collections;
using Flowchart.Activity;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Anchor
{
    public class Anchor : ActivityBase, IActivity
    {
        #region IActivity メンバ
        public string Description
        {
            get
            {
                // Only the exact "ja-JP" UI culture gets Japanese text; any other culture,
                // including a neutral "ja", gets English.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "モーション内にアンカーを追加します";
                }
                else
                {
                    return "Add anchor mark in the motion";
                }
            }
        }

        public string Group
        {
            get { return "Jump"; }
        }

        public string BaseName
        {
            get { return "Anchor"; }
        }

        /// <summary>
        /// These explicit interface members forward to the inherited ActivityBase members.
        /// </summary>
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

        String IActivity.Path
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

        String IActivity.Hint
        {
            get { return base.Hint; }
            set { base.Hint = value; }
        }

        public object Clone()
        {
            // A fresh instance is returned, so this instance's program code, hint and location are
            // not copied.
            return new Anchor();
        }

        public override ActivityBase Run()
        {
            //---オリジナルな処理の追加---
            this.Checked = true;
            // The sleep blocks the calling thread for 200 ms so the checked mark stays set briefly
            // before it is cleared.
            System.Threading.Thread.Sleep(200);
            this.Checked = false;

            return base.Run();
        }

        public DialogResult ShowDialog()
        {
            AnchorDialog f = new AnchorDialog();
            // The as cast yields null when DataPack is not an Rcb4.
            f.Rcb4Settings = this.MyCanvas.DataPack as Rcb4;

            if (this.ProgramCode.Count == 1)
            {
                f.AnchorName = ProgramCode[0];
            }

            //--- 画面を表示 ---
            DialogResult result = f.ShowDialog();
            // On any result other than OK, ProgramCode and Hint stay unchanged.
            if (result == DialogResult.OK)
            {
                //--- プログラムエリアに追加 ---
                ProgramCode.Clear();
                // An empty name leaves the code list empty and blanks the hint. The next
                // ShowDialog then finds Count zero and opens without a preset name.
                if (f.AnchorName != String.Empty)
                {
                    ProgramCode.Add(f.AnchorName);
                    this.Hint = f.AnchorName;
                }
                else
                {
                    this.Hint = String.Empty;
                }
            }

            return result;
        }
        #endregion
    }
}
