/*
 * A flowchart activity that stores a list of command strings, edits them through a dialog and
 * sends them over the controller's serial port when run. ShowDialog copies the stored strings into
 * the dialog and, on OK, replaces them and the hint. Run turns each string into bytes and sends it
 * synchronously, then passes control to the base activity. The explicit interface members forward
 * to the inherited state.
 */
using System;
using System.IO;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Flowchart.Activity;
using LanraTro.Rcb4.Dialogs;
using Extensions.Collections;
using LanraTro.Rcb4;

namespace UserRemix
{
    public class UserRemix : ActivityBase,IActivity
    {
        public UserRemix()
        {
        }

        public string Description
        {
            get
            {
                // Only the exact culture name "ja-JP" gets the Japanese text; every other culture
                // gets English.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                    return "ユーザー変数でミキシング設定を行う";
                else
                    return "Change the analog mixing factor and magnification ratio based on user variables";
            }
        }

        public string Group
        {
            get { return "Advance"; }
        }

        public string BaseName
        {
            get { return "URemix"; }
        }

        public new object Clone()
        {
            return new UserRemix();
        }

        public override ActivityBase Run()
        {
            Checked = true;
            // With no stored strings the port is never touched, but the pause and the Checked
            // reset still run.
            if (ProgramCode.Count > 0)
            {
                byte[] answerPack = new byte[4];
                // DataPack must be an Rcb4, or the 'as' cast yields null and reading ComPort
                // throws.
                SerialPort sp = (MyCanvas.DataPack as Rcb4).ComPort;
                ByteList command = new ByteList();
                foreach (string s in ProgramCode)
                {
                    // One ByteList and one reply buffer are reused for each string in list order.
                    command.CommaText = s;
                    Command.Synchronize(sp, command.Bytes, ref answerPack);
                }
            }
            // Checked stays true for at least this pause after sending.
            System.Threading.Thread.Sleep(200);
            Checked = false;
            return base.Run();
        }

        public DialogResult ShowDialog()
        {
            UserRemixDialog dialog = new UserRemixDialog();
            dialog.Rcb4Settings = MyCanvas.DataPack as Rcb4;
            foreach (string s in ProgramCode)
                dialog.ProgramCode.Add(s);
            DialogResult r = dialog.ShowDialog();
            if (r == DialogResult.OK)
            {
                // Clearing first makes the dialog's list replace the stored one rather than append
                // to it.
                ProgramCode.Clear();
                foreach (string s in dialog.ProgramCode)
                    ProgramCode.Add(s);
                Hint = dialog.Hint;
            }
            return r;
        }
        int IActivity.ImageIndex { get { return ImageIndex; } set { ImageIndex = value; } }
        Guid IActivity.GUID { get { return GUID; } set { GUID = value; } }
        string IActivity.Path { get { return Path; } set { Path = value; } }
        Point IActivity.Location { get { return Location; } set { Location = value; } }
        Size IActivity.Size { get { return Size; } set { Size = value; } }
        StringList IActivity.ProgramCode { get { return ProgramCode; } set { ProgramCode = value; } }
        string IActivity.Hint { get { return Hint; } set { Hint = value; } }
    }
}
