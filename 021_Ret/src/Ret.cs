/*
 * Defines a flowchart activity whose program code is the RCB-4 return command and which, when run,
 * briefly flags itself before deferring to the base class's run logic. The constructor fills
 * ProgramCode once. Clone builds a fresh instance, so every copy regenerates the same code.
 * ShowDialog passes the canvas's data pack to a settings dialog. The IActivity members forward to
 * inherited ActivityBase members.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using LanraTro;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;
using Extensions.IO;
using Extensions.Collections;
using Flowchart;
using Flowchart.Activity;

namespace Ret
{
    public class Ret : ActivityBase, IActivity
    {
        public Ret()
        {
            // ByteList turns the command bytes into comma-separated text, so ProgramCode stores
            // the command as one text line.
            ByteList listCommand = new ByteList();

            listCommand.Bytes = Command.Return();//RCB-4 command for ret

            //add RCB command for ret to ProgramCode
            ProgramCode.Clear();
            ProgramCode.Add(listCommand.CommaText);
        }

        #region Properties
        public string Description
        {
            get
            {
                // The culture name must equal "ja-JP" exactly; any other culture, including
                // neutral "ja", gets the English text.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
                {
                    return "呼び出し元へ復帰";
                }
                return "Returns from the jump distination";
            }
        }

        public string Group
        {
            get { return "Jump"; }
        }

        public string BaseName
        {
            get
            {
                return "Ret";		//DO NOT CHANGE
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// A new instance is built rather than copying this one, so location, GUID, hint and other
        /// values set on this instance are not carried over.
        /// </summary>
        public object Clone()
        {
            return new Ret();
        }

        /// <summary>
        /// The calling thread is blocked for the whole pause, and Checked is true only during it.
        /// </summary>
        public override ActivityBase Run()
        {
            //Change display mode
            Checked = true;
            //Pause for 200 ms here
            System.Threading.Thread.Sleep(200);
            //Reset display mode
            Checked = false;

            return base.Run();
        }

        public DialogResult ShowDialog()
        {
            RetDialog dialog = new RetDialog();
            // The as cast yields null when the data pack is not an Rcb4, and the dialog then
            // receives null settings.
            dialog.Rcb4Settings = (MyCanvas.DataPack as LanraTro.Rcb4.Rcb4);
            return dialog.ShowDialog();
        }
        #endregion


        #region Implements
        /// <summary>
        /// Each explicit member reads and writes the same-named inherited member, so IActivity
        /// callers and class callers see the same values.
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

        Guid IActivity.GUID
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

        StringList IActivity.ProgramCode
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
