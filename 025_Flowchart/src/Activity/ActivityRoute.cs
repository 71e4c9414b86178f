/*
 * Pairs an activity with routing data: a name, a destination GUID, an address and an offset
 * address. GUID and ProgramCode are read from the wrapped activity and fall back to Guid.Empty and
 * null when there is none.
 */
using System;

namespace Flowchart.Activity
{
	public class ActivityRoute
	{
		private int offsetAddress;
		private string name = string.Empty;
		private System.Guid destGuid = System.Guid.Empty;
		private ActivityBase activity = ActivityBase.Empty;
		/// <summary>
		/// -1 until an address is assigned.
		/// </summary>
		private int address = -1;
		//-----------------------------------
		public ActivityRoute()
		{
			// Gives the GUID setter a non-null activity to write to.
			this.activity = new ActivityBase();
		}//------------------------------------
		public ActivityRoute(ActivityBase activityBase)
		{
			this.activity = activityBase;

			if (this.activity != ActivityBase.Empty)
			{
				try
				{
					// If the activity does not implement IActivity, the cast yields null and
					// reading BaseName throws, so the catch falls back to the activity's Name.
					this.name = (this.activity as IActivity).BaseName;
				}
				catch
				{
					this.name = this.activity.Name;
				}
			}
		}
		/// <summary>
		/// Activity の名前
		/// </summary>
		public string Name
		{
			get { return ((this.name)); }
			set { ((this.name)) = value; }
		}
		/// <summary>
		/// Activity に固有のGUID
		/// </summary>
		public System.Guid GUID
		{
			get
			{
				System.Guid result = System.Guid.Empty;
				if (this.activity != ActivityBase.Empty)
				{
					result = this.activity.GUID;
				}
				return result;
			}
			set
			{
				this.activity.GUID = value;
			}
		}
		/// <summary>
		/// 行先の GUID
		/// </summary>
		public System.Guid DestGUID
		{
			get { return ((this.destGuid)); }
			set { ((this.destGuid)) = value; }
		}
		/// <summary>
		/// 保持しているActivity
		/// </summary>
		public ActivityBase Activity
		{
			get { return ((this.activity)); }
			set { ((this.activity)) = value; }
		}
		/// <summary>
		/// Activity のアドレス番号
		/// </summary>
		public int Address
		{
			get { return ((this.address)); }
			set { ((this.address)) = value; }
		}
		/// <summary>
		/// オフセットアドレス
		/// </summary>
		public int OffsetAddress
		{
			get { return ((this.offsetAddress)); }
			set { ((this.offsetAddress)) = value; }
		}
		public Extensions.Collections.StringList ProgramCode
		{
			get
			{
				if (this.activity != ActivityBase.Empty)
				{
					return this.activity.ProgramCode;
				}
				return null;
			}
		}
	}
}
