/*
 * A check box that stores a button name, a keyboard shortcut and a KeyCodes value, listed under
 * Data in the designer; it only holds these values for other code to read.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace HeartToHeart4.CustomControls
{
	public class KeyCheckBox : System.Windows.Forms.CheckBox
	{
		#region - Variables or Stracture -

		private string	buttonName;
		private Keys		shortCutKey;
		private KeyCodes keyCode;

		//　便利な列挙子
		public enum KeyCodes : int
		{
			Neutral			= 0x0000,

			/// <summary>
			/// The shift bits sit above every direction and face bit, so they can be ORed with any
			/// of them.
			/// </summary>
			Shift1			= 0x0200,
			Shift2			= 0x0400,
			Shift3			= 0x0800,
			Shift4			= 0x1000,

			/* 左側 (深掘りしない位置) */
			Up					= 0x0001,
			Down				= 0x0002,
			Right				= 0x0004,
			Left				= 0x0008,

			/* 左側 (深掘りした位置) */
			UpperLeft		= 0x0009,
			/// <summary>
			/// Diagonals are two direction bits together: UpperLeft 0x0009 is Up 0x0001 | Left
			/// 0x0008, and LowerRight 0x0006 is Down | Right.
			/// </summary>
			LowerLeft		= 0x000A,
			LowerRight	= 0x0006,
			UpperRight	= 0x0005,

			/* 右側 */
			Triangle		= 0x0010,
			Cross				= 0x0020,
			Circle			= 0x0040,
			Square			= 0x0100,

			/// <summary>
			/// Each letter is two face bits; A is Triangle 0x0010 | Circle 0x0040, which gives
			/// 0x0050.
			/// </summary>
			A				= ( Triangle | Circle ),
			B				= ( Cross | Circle ),
			D				= ( Square | Cross ),
			C				= ( Square | Triangle )
		}

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion


		#region - Constructor/Destructor -
		public KeyCheckBox()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}
		#endregion


		#region - Propertys -

		[Category("Data")]
		public string ButtonName
		{
			get
			{
				return buttonName;
			}
			set
			{
				buttonName = value;
			}
		}

		[Category("Data")]
		public Keys ShortCutKey
		{
			get
			{
				return shortCutKey;
			}
			set
			{
				shortCutKey = value;
			}
		}

		[Category("Data")]
		public KeyCodes KeyCode
		{
			get
			{
				return keyCode;
			}
			set
			{
				keyCode = value;
			}
		}
		#endregion


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components exists only after InitializeComponent has run, and it is released on
				// explicit disposal, not during finalization.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
