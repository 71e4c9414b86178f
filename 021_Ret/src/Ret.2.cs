/*
 * A flowchart activity that puts a return command into the program and gives it a dialog and a
 * brief highlight when run. The constructor sets the program code to one comma-separated line made
 * from the bytes of Command.Return(). The explicit IActivity properties read and write the
 * ActivityBase members, so the interface and the base class share one state. Clone returns a new
 * instance built by the constructor and does not copy this instance's location, GUID, path or
 * hint.
 */
namespace Ret {
    using Extensions;
    using Extensions.Collections;
    using Flowchart.Activity;
    using LanraTro.Rcb4;
    using LanraTro.Rcb4.Dialogs;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    
    public class Ret : ActivityBase, IActivity {
        public Ret() {
            ByteList commandList = new ByteList();
            commandList.Bytes = Command.Return();
            // Clearing first leaves ProgramCode with exactly one entry, the return command,
            // whatever the base constructor put there.
            base.ProgramCode.Clear();
            base.ProgramCode.Add(commandList.CommaText);
        }
        public string Description {
            get {
                return "呼び出し元へ復帰";
            }
        }
        public string Group {
            get {
                return "Jump";
            }
        }
        public string BaseName {
            get {
                return "Ret";
            }
        }
        public object Clone() {
            return new Ret();
        }
        public override ActivityBase Run() {
            // Checked stays true for 200 ms while the calling thread blocks, then is cleared
            // before base.Run's result is returned.
            base.Checked = true;
            Thread.Sleep(200);
            base.Checked = false;
            return base.Run();
        }
        public DialogResult ShowDialog() {
            RetDialog dialog = new RetDialog();
            // The 'as' cast gives the dialog null when DataPack is not an Rcb4.
            dialog.Rcb4Settings = base.MyCanvas.DataPack as Rcb4;
           return dialog.ShowDialog();
        }
        /// <summary>
        /// Each explicit member below forwards straight to the ActivityBase member of the same
        /// name.
        /// </summary>
        int IActivity.ImageIndex {
            get {
                return base.ImageIndex;
            }
            set {
                base.ImageIndex = value;
            }
        }
        Guid IActivity.GUID {
            get {
                return base.GUID;
            }
            set {
                base.GUID = value;
            }
        }
        string IActivity.Path {
            get {
                return base.Path;
            }
            set {
                base.Path = value;
            }
        }
        Point IActivity.Location {
            get {
                return base.Location;
            }
            set {
                base.Location = value;
            }
        }
        Size IActivity.Size {
            get {
                return base.Size;
            }
            set {
                base.Size = value;
            }
        }
        StringList IActivity.ProgramCode {
            get {
                return base.ProgramCode;
            }
            set {
                base.ProgramCode = value;
            }
        }
        string IActivity.Hint {
            get {
                return base.Hint;
            }
            set {
                base.Hint = value;
            }
        }
    }
}
