/*
 * A flowchart activity that sends one stored command to an Rcb4 controller's serial port and shows
 * two bytes of the reply, with a dialog for editing that command. Run parses ProgramCode[0] as
 * comma text, sizes the expected reply from the parsed bytes and passes both to
 * Command.Synchronize. ShowDialog copies ProgramCode into a GetValueDialog and, on OK, copies the
 * result back along with Hint.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Flowchart.Activity;
using LanraTro.Rcb4;
using System.IO.Ports;
using Extensions.Collections;
using LanraTro.Rcb4.Dialogs;

namespace GetValue
{
	public class GetValue : ActivityBase, IActivity
	{
		public GetValue()
		{
		}
		public string Description
		{
			get
			{
				if ( Thread.CurrentThread.CurrentUICulture.ToString() == "ja-JP" ) return "任意のデータを設定する";
                return "Get values from RAM and sends to the COM port";
			}
		}
		public string Group
		{
		    get { return "Advance";}
		}
		public string BaseName
		{
		    get { return "SetValue";}
		}
    public Object Clone()
    {
        return new GetValue();
    }

    public override ActivityBase Run()
    {
		Checked = true;

			byte[]	ack			= new byte[5];
			SerialPort com	=	(MyCanvas.DataPack as Rcb4).ComPort;

			// Nothing is sent unless exactly one command line is stored; otherwise control goes
			// straight to base.Run.
			if ( ProgramCode.Count == 1 )
			{
				ByteList bl = new ByteList();
				// Bytes 3 to 5 and byte 8 of the parsed command size the reply below; for example,
				// bytes 3 to 5 all zero with byte 8 equal to 6 gives a 9-byte ack buffer.
				bl.CommaText = (string) ProgramCode[0];
				// A read to COM (destination 0) replies with its data plus 3 bytes; a copy within RAM
				// with a 4-byte ack.
				ack = new byte[ ( bl[3] | bl[4] | bl[5] ) == 0 ? 3 + bl[8] : 4 ];
				// Reply bytes 2 and 3 are shown as two-digit hex only when Synchronize returns
				// true.
				if ( Command.Synchronize( com, bl.Bytes, ref ack ) )	MessageBox.Show( string.Format( "{0:X2} {1:X2}", ack[2], ack[3] ),"SetValue",MessageBoxButtons.OK );
			}
		
		Checked = false;
		return base.Run();
    }

		public DialogResult	ShowDialog()
		{
			GetValueDialog	f	=	new GetValueDialog();

			f.Rcb4Settings		=	MyCanvas.DataPack as Rcb4;
	
			// The dialog is preloaded only when exactly one line is stored, matching what Run will
			// send.
			if ( ProgramCode.Count == 1 )
			{
				f.ProgramCode.Clear();
				foreach ( string data in ProgramCode )	f.ProgramCode.Add( data );
			}

			DialogResult	result	=	f.ShowDialog();

			if ( result == DialogResult.OK )
			{
				// On OK the stored lines are replaced wholesale by the dialog's list.
				ProgramCode.Clear();
				foreach ( string data in f.ProgramCode )	ProgramCode.Add( data );
						
				Hint		=	f.Hint;
			}

			return result;
		}

		#region IC言語作成用

		/// <summary>
		/// These explicit IActivity members only forward to the same-named members.
		/// </summary>
		int IActivity.ImageIndex
		{
			get { return this.ImageIndex;	}
			set { this.ImageIndex	=	value;	}
		}
		
		Guid IActivity.GUID
		{
			get { return this.GUID;	}
			set { this.GUID	=	value;		}
		}
		
		string IActivity.Path
		{
			get { return this.Path;	}
			set { this.Path	=	value;		}
		}
		
		Point IActivity.Location
		{
			get { return this.Location; }
			set { this.Location	=	value;}
		}
		
		Size IActivity.Size
		{
			get { return this.Size;	}
			set { this.Size	=	value;	}
		}

		Extensions.Collections.StringList IActivity.ProgramCode
		{
			get { return this.ProgramCode;	}
			set {	this.ProgramCode =	value;	}
		}
		string IActivity.Hint
		{
			get { return this.Hint;	}
			set {	this.Hint	=	value;	}
		}
		#endregion
	}
}
