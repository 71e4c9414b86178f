/*
 * Holds the data kept for one activity: the activity object, a list of program code strings, a
 * start address, an offset address and a list of Guid values. It is a plain data holder with no
 * logic.
 */
#region
using System;
using System.Collections.Generic;
using Extensions.Collections;
using Flowchart.Activity;
#endregion
namespace Flowchart
{
	public class ActivityRoute
	{
		#region コンストラクタ
		public ActivityRoute() : base()
		{
		}
		#endregion

		#region フィールド
		private ActivityBase act;
		/// <summary>
		/// Starts as an empty list, but the setter can replace it with any list, including null.
		/// </summary>
		private StringList programCodes = new StringList();
		private int address;
		private int offsetAddress;
		
		/// <summary>
		/// Starts empty; the setter swaps in the caller's list object rather than copying its
		/// entries.
		/// </summary>
		private List<Guid> branch = new List<Guid>();
		#endregion

		#region プロパティ
		/// <summary>
		/// アクティビティを取得または設定します
		/// </summary>
		public ActivityBase Act{
			get{return this.act;}
			set{this.act = value;}
		}
		
		/// <summary>
		/// プログラムコードのリストを取得または設定します
		/// </summary>
		public StringList ProgramCodes{
			get{return this.programCodes;}
			set{this.programCodes = value;}
		}
		
		/// <summary>
		/// プログラムコードへ格納されている開始アドレスを取得または設定します
		/// </summary>
		public int Address{
			get{return this.address;}
			set{this.address = value;}
		}
		
		public int OffsetAddress{
			get{return this.offsetAddress;}
			set{this.offsetAddress = value;}
		}
		
		public List<Guid> Branch {
			get { return branch; }
			set { branch = value; }
		}
		#endregion
	}
}
