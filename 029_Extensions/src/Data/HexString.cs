#region using
using System;
#endregion

namespace Extensions.Data
{
	/// <summary>
	/// 16進数の文字列を表す型です。今は別名の参照先としてだけ使われます。
	/// </summary>
	public class HexString
	{
	}
}
