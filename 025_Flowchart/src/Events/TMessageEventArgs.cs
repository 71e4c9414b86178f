/*
 * Event data for messages: a MessageTypes value and an array of strings. The params constructor
 * accepts any number of strings. The parameterless one leaves Message null and the type at
 * Command, the enum's zero value.
 */
#region
using System;
#endregion

namespace Flowchart.Events
{
	/// <summary>
	/// MessageEventを処理するデータを提供するクラスです
	/// </summary>
	public class TMessageEventArgs : EventArgs
	{
		#region フィールド
		private MessageTypes messageType;
		private string[] message;
		#endregion
		
		#region プロパティ
		public MessageTypes MessageType{
			get{return this.messageType;}
			set{this.messageType = value;}
		}
		
		public string[] Message{
			get{return this.message;}
			set{this.message = value;}
		}
		#endregion
		
		#region コンストラクタ
		public TMessageEventArgs(MessageTypes mType, params string[] msg)
		{
			this.messageType = mType;
			this.message = msg;
		}
		
		public TMessageEventArgs()
		{
			this.message = null;
		}
		#endregion
		
		public enum MessageTypes{Command, Error, Information, Warning, Responce}
	}
}
