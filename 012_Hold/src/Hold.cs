/*
 * Sends a stored command to the controller over the canvas's serial port and waits for it to
 * finish before the flowchart moves on. Run turns the single program-code line into bytes,
 * synchronizes, then waits for a completion reply under a longer read timeout taken from the
 * command. ShowDialog edits the program code and hint through a dialog.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using Flowchart.Activity;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;
using Extensions.Collections;

namespace Hold
{
	/// <summary>
	/// RCB-4アクティビティ サーボ位置保持
	/// </summary>
	public class Hold : ActivityBase, IActivity
	{
		public Hold()
		{
		}
		public string Description
		{
			get
			{
				// A Japanese UI culture gets the Japanese text; every other culture gets English.
				if(Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP")
					return "指定したサーボモーターを保持する";
				return "Puts the selected servomotor to a hold (keeping position) state";
			}
		}
		public string Group
		{
			get
			{
				return "Position";
			}
		}
		public string BaseName
		{
			get
			{
				return "Hold";
			}
		}
		/// <summary>
		/// Returns a fresh instance; nothing from this one is copied.
		/// </summary>
		public object Clone()
		{
			return new Hold();
		}
		public override ActivityBase Run()
		{
			// Checked is cleared only on the normal path; a failed wait returns with it still set.
			Checked = true;
			byte[] rbuf = new byte[4];
			// The command is sent only when there is exactly one program-code line; otherwise
			// control passes straight to base.Run.
			if(ProgramCode.Count == 1)
			{
				ByteList list = new ByteList();
				list.CommaText = ProgramCode[0];
				Rcb4 rcb4 = MyCanvas.DataPack as Rcb4;
				SerialPort rcPort = rcb4.ComPort;
				if(LanraTro.Rcb4.Command.Synchronize(rcPort, list.Bytes, ref rbuf))
				{
					// Saved so the port's normal read timeout is restored after the longer wait.
					int timeout = rcPort.ReadTimeout;
					int frame = rcb4.Config.Frame;
					// Wait budget is one frame period per count in byte 7 plus five spare, e.g.
					// frame 10 and list[7] = 20 gives 10 * 25 = 250.
					rcPort.ReadTimeout = frame * (list[7] + 5);
					byte[] wbuf = new byte[LanraTro.Rcb4.Command.COMPLETION_LENGTH];
					bool ret = LanraTro.Rcb4.Command.WaitResponse(rcPort, ref wbuf);
					rcPort.ReadTimeout = timeout;
					// A missed completion reply returns ActivityBase.Empty instead of the next
					// activity.
					if(!ret) return ActivityBase.Empty;
				}
			}
			Checked = false;
			return base.Run();
		}
		public DialogResult ShowDialog()
		{
			LinkHoldDialog form = new LinkHoldDialog();
			form.Rcb4Settings = MyCanvas.DataPack as Rcb4;
			foreach(string s in this.ProgramCode)
				form.ProgramCode.Add(s);
			DialogResult DR = form.ShowDialog();
			// On Cancel the program code and hint stay unchanged.
			if(DR == DialogResult.OK)
			{
				this.ProgramCode.Clear();
				this.ProgramCode.AddRange(form.ProgramCode.ToStringArray());
				this.Hint = form.Hint;
			}
			return DR;
		}

		int IActivity.ImageIndex
		{
			set{ImageIndex = value;}
			get{return ImageIndex;}
		}
		System.Guid IActivity.GUID
		{
			set{GUID = value;}
			get{return GUID;}
		}
		string IActivity.Path
		{
			set{Path = value;}
			get{return Path;}
		}
		Point IActivity.Location
		{
			set{Location = value;}
			get{return Location;}
		}
		Size IActivity.Size
		{
			set{Size = value;}
			get{return Size;}
		}
		Extensions.Collections.StringList IActivity.ProgramCode
		{
			set{ProgramCode = value;}
			get{return ProgramCode;}
		}
		string IActivity.Hint
		{
			set{Hint = value;}
			get{return Hint;}
		}
	}
}
