/*
 * A flowchart activity whose run marks it Checked for 200 ms and then returns the result of
 * base.Run. Its dialog is seeded with the canvas's data pack as Rcb4 settings and with the stored
 * program code, and it writes code and hint back only when the user confirms. The explicit
 * IActivity members forward to ActivityBase, so both views share one state.
 */
using System;
using System.Windows.Forms;
using LanraTro.Rcb4.Dialogs;
using LanraTro.Rcb4;
using Extensions.Collections;
using Flowchart.Activity;
using Flowchart;

namespace MotionJump
{
    public class MotionJump : ActivityBase, Flowchart.Activity.IActivity
    {
        public MotionJump()
            : base()
        {
        }

        #region Properties

        public String Description
        {
            get
            {
                // Only an exact "ja-JP" UI culture gets the Japanese text; any other name,
                // including the neutral "ja", gets the English text.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                    return "モーション間移動";
                else
                    return "Causes the motion flow to jump to the assigned motion";
            }
        }
        public string Group
        {
            get
            {
                return "Jump";
            }
        }
        public string BaseName
        {
            get
            {
                return "MotionJump";
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns a new, empty instance: program code, hint, location and other state are not
        /// copied. The new modifier hides the base method, so a call made through an ActivityBase
        /// reference runs the base Clone instead.
        /// </summary>
        public new object Clone()
        {
            return new MotionJump();
        }
        public override ActivityBase Run()
        {
            Checked = true;
            // The calling thread is blocked here, so Checked stays true for 200 ms and is false
            // again before the base result is returned.
            System.Threading.Thread.Sleep(200);
            Checked = false;
            return base.Run();
        }
        public new DialogResult ShowDialog()
        {
            MotionJumpDialog dlg = new MotionJumpDialog();
            dlg.Rcb4Settings = MyCanvas.DataPack as Rcb4;
            // Existing code is passed to the dialog only when it is exactly one line; with zero or
            // several lines the dialog starts with an empty list.
            if (ProgramCode.Count == 1)
            {
                foreach (string s in ProgramCode)
                    dlg.ProgramCode.Add(s);
            }
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Old lines are cleared before the dialog's lines are copied in, so nothing stale
                // remains. On Cancel, neither the code nor the hint changes.
                ProgramCode.Clear();
                foreach (string s in dlg.ProgramCode)
                    ProgramCode.Add(s);
                Hint = dlg.Hint;
            }
            return result;
        }
        #endregion

        #region IActivity Members

        int Flowchart.Activity.IActivity.ImageIndex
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

        System.Guid Flowchart.Activity.IActivity.GUID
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

        string Flowchart.Activity.IActivity.Path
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

        System.Drawing.Point Flowchart.Activity.IActivity.Location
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

        System.Drawing.Size Flowchart.Activity.IActivity.Size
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

        /// <summary>
        /// The setter replaces the base list reference rather than copying its lines.
        /// </summary>
        Extensions.Collections.StringList Flowchart.Activity.IActivity.ProgramCode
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

        string Flowchart.Activity.IActivity.Hint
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
