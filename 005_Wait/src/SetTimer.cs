/*
 * A flowchart step that sends one stored command to the controller over the serial port. When run,
 * it parses the single ProgramCode line into bytes, exchanges them with a 4-byte reply buffer, and
 * pauses before handing control to the base Run. Editing is done in a TimerDialog on a copy of the
 * code. The IActivity members forward to the base class.
 */
using System ;
using System . Windows . Forms ;
using System . Drawing ;
using System . IO . Ports ;
using System . Text ;

using Flowchart.Activity ;
using Extensions . Collections ;

using LanraTro;
using LanraTro . Rcb4 ;

namespace Wait
{
	public class SetTimer : ActivityBase, IActivity
	{
		public SetTimer ()
			: base ()
		{
			
		}
		public string Description
		{
			get
			{
				// The culture name must match exactly, so only ja-JP gets Japanese text and plain
				// ja falls to English.
				if (System . Threading . Thread . CurrentThread . CurrentUICulture . ToString () == "ja-JP")
					return "時間計測を開始する";
				else
					return "Select the timer and maximum mesurement time";
			}
		}
		public string Group
		{
			get { return "Set"; }
		}
		public string BaseName
		{
			get { return "Timer"; }
		}
		new public object Clone ()
		{
			// Clone returns a fresh instance and carries over no code, hint or layout.
			return new SetTimer(); 
		}
		public override ActivityBase Run()
		{
			Checked = true ;
			ByteList command = new ByteList() ;
			// Empty or multi-line code skips the exchange, but Checked is still cleared and
			// base.Run still runs.
			if( ProgramCode . Count == 1 )
			{
				command.CommaText = ProgramCode [0] ;
				SerialPort port = ( MyCanvas.DataPack as Rcb4 ) . ComPort ;
				Byte[] response = new Byte [ 4 ] ;
				Command.Synchronize( port, command.Bytes, ref response ) ;
				// Fixed 200 ms pause after the exchange.
				System . Threading . Thread . Sleep( 200 ) ;
			}
			Checked = false;
			return base.Run() ;
		}

		public DialogResult ShowDialog()
		{
			LanraTro . Rcb4 . Dialogs . TimerDialog dialog = new LanraTro . Rcb4 . Dialogs . TimerDialog() ;
			dialog . Rcb4Settings = MyCanvas . DataPack as Rcb4 ;
			// The dialog edits a copy, so Cancel leaves ProgramCode and Hint unchanged.
			dialog . ProgramCode . Clear() ;
			foreach ( String item in ProgramCode )
				dialog . ProgramCode . Add( item ) ;
			DialogResult result = dialog . ShowDialog();
			if ( result == DialogResult . OK )
			{
				ProgramCode . Clear() ;
				foreach ( String item in dialog.ProgramCode )
					ProgramCode . Add( item ) ;
				
				Hint = dialog . Hint ;
			}
			return result;
		}
		int IActivity.ImageIndex
		{
			get { return base.ImageIndex; }
			set { base . ImageIndex = value ; }
		}
		Guid IActivity.GUID
		{
			get { return base.GUID; }
			set { base . GUID = value ; }
		}
		String IActivity.Path
		{
			get { return base.Path; }
			set { base . Path = value ; }
		}
		Point IActivity.Location
		{
			get { return base.Location ; }
			set { base.Location = value ; }
		}
		Size IActivity.Size
		{
			get { return base.Size; }
			set { base . Size = value ; }
		}
		StringList IActivity.ProgramCode
		{
			get { return base.ProgramCode ; }
			set { base . ProgramCode  = value; }
		}
		String IActivity.Hint
		{
			get { return base.Hint; }
			set { base.Hint = value; }
		}
	}
}
