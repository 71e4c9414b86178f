/*
 * Carries a message kind and its lines to event handlers, both fixed by the constructor. Because
 * msg is a params array, callers can pass the lines one by one. The array is stored as given, so a
 * caller that keeps it shares it with the handlers.
 */
#region using
using System;
#endregion

namespace Extensions.Events
{
	/// <summary>
	/// メッセージの種類と内容を伝えるイベントデータです。
	/// </summary>
	public class TMessageEventArgs : EventArgs
	{
		#region フィールド
		private MessageTypes messageType;
		private string[] message;
		#endregion

		#region プロパティ
		public MessageTypes MessageType
		{
			get { return this.messageType; }
		}

		/// <summary>
		/// メッセージの各行(各列)です。
		/// </summary>
		public string[] Message
		{
			get { return this.message; }
		}
		#endregion

		#region コンストラクタ
		public TMessageEventArgs(MessageTypes mType, params string[] msg)
		{
			this.messageType = mType;
			this.message = msg;
		}
		#endregion

		public enum MessageTypes
		{
			Information,
			Error,
			Warning,
			CommandOutput,
			CommandInput,
			Message,
			OutputProgram,
		}
	}
}
