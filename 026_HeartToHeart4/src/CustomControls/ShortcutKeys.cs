/*
 * Holds one keyboard Keys value per controller input, with names that match the
 * KeyCheckBox.KeyCodes members, grouped by Category for a property grid. GetKey turns a button
 * name into its assigned key by reading the matching public property through reflection, so
 * callers can go from a name string to a key without a switch. Unassigned properties hold
 * Keys.None, the default value of the enum.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace HeartToHeart4.CustomControls
{
	public class ShortcutKeys
	{
		#region - Variables or Stracture -

		/// <summary>
		/// All twenty backing fields start at Keys.None, which GetKey also returns for an unknown
		/// name, so callers cannot tell an unset key from a bad name.
		/// </summary>
		private Keys	up;
		private Keys	down;
		private Keys	left;
		private Keys	right;
		private Keys	upperLeft;
		private Keys	lowerLeft;
		private Keys	upperRight;
		private Keys	lowerRight;
		private Keys	triangle;
		private Keys	cross;
		private Keys	square;
		private Keys	circle;
		private Keys	a;
		private Keys	b;
		private Keys	c;
		private Keys	d;
		private Keys	shift1;
		private Keys	shift2;
		private Keys	shift3;
		private Keys	shift4;

		#endregion


		#region - Propertys -

		[Category("Left Buttons")]
		public Keys Up
		{
			get   
			{
				return up;
			}
			set
			{
				up = value;
			}
		}

		[Category("Left Buttons")]
		public Keys Down
		{
			get   
			{
				return down;
			}
			set
			{
				down = value;
			}
		}

		[Category("Left Buttons")]
		public Keys Left
		{
			get   
			{
				return left;
			}
			set
			{
				left = value;
			}
		}

		[Category("Left Buttons")]
		public Keys Right
		{
			get   
			{
				return right;
			}
			set
			{
				right = value;
			}
		}

		[Category("Left Buttons")]
		public Keys UpperLeft
		{
			get   
			{
				return upperLeft;
			}
			set
			{
				upperLeft = value;
			}
		}

		[Category("Left Buttons")]
		public Keys LowerLeft
		{
			get   
			{
				return lowerLeft;
			}
			set
			{
				lowerLeft = value;
			}
		}

		[Category("Left Buttons")]
		public Keys UpperRight
		{
			get   
			{
				return upperRight;
			}
			set
			{
				upperRight = value;
			}
		}

		[Category("Left Buttons")]
		public Keys LowerRight
		{
			get   
			{
				return lowerRight;
			}
			set
			{
				lowerRight = value;
			}
		}

		[Category("Right Buttons")]
		public Keys Triangle
		{
			get   
			{
				return triangle;
			}
			set
			{
				triangle = value;
			}
		}

		[Category("Right Buttons")]
		public Keys Cross
		{
			get   
			{
				return cross;
			}
			set
			{
				cross = value;
			}
		}

		[Category("Right Buttons")]
		public Keys Square
		{
			get   
			{
				return square;
			}
			set
			{
				square = value;
			}
		}

		[Category("Right Buttons")]
		public Keys Circle
		{
			get   
			{
				return circle;
			}
			set
			{
				circle = value;
			}
		}

		[Category("Right Buttons")]
		public Keys A
		{
			get   
			{
				return a;
			}
			set
			{
				a = value;
			}
		}

		[Category("Right Buttons")]
		public Keys B
		{
			get   
			{
				return b;
			}
			set
			{
				b = value;
			}
		}

		[Category("Right Buttons")]
		public Keys C
		{
			get   
			{
				return c;
			}
			set
			{
				c = value;
			}
		}

		[Category("Right Buttons")]
		public Keys D
		{
			get   
			{
				return d;
			}
			set
			{
				d = value;
			}
		}

		[Category("Shift Buttons")]
		public Keys Shift1
		{
			get   
			{
				return shift1;
			}
			set
			{
				shift1 = value;
			}
		}

		[Category("Shift Buttons")]
		public Keys Shift2
		{
			get   
			{
				return shift2;
			}
			set
			{
				shift2 = value;
			}
		}

		[Category("Shift Buttons")]
		public Keys Shift3
		{
			get   
			{
				return shift3;
			}
			set
			{
				shift3 = value;
			}
		}

		[Category("Shift Buttons")]
		public Keys Shift4
		{
			get   
			{
				return shift4;
			}
			set
			{
				shift4 = value;
			}
		}

		#endregion


		#region - Method -

		/// <summary>
		/// The name must match a property exactly, case included: GetKey("Circle") returns the
		/// circle field, while "circle" finds nothing.
		/// </summary>
		public Keys GetKey( string name )
		{
			Type type;
			PropertyInfo	propInfo;

			type = typeof( ShortcutKeys );

			try
			{
				// GetProperty returns null for an unknown name, so the next line throws and the
				// catch turns that into Keys.None; a null name throws here and ends the same way.
				propInfo = type.GetProperty( name );

				// Every public property is of type Keys, so the unboxing cast cannot fail once a
				// property is found.
				return( (Keys)propInfo.GetValue( this, null ) );
			}
			catch
			{}

			// Reached only when the lookup or the read threw.
			return( Keys.None );
		}

		#endregion
	}
}
