using System;
using System.Collections.Generic;
using Extensions.Collections;
using Flowchart.Activity;

namespace LanraTro.Rcb4
{
	/// <summary>
	/// A motion of the project: its ROM address, its compiled lines and the button or analog
	/// trigger that starts it.
	/// </summary>
	public class Motion
	{
		private string name = string.Empty;
		private int address;
		private long buttonData;
		private Command.CalcResultTypes compareType = Command.CalcResultTypes.Equals;
		private StringList motionData = new StringList();

		public Motion()
		{
		}

		/// <param name="name">motion name</param>
		/// <param name="address">ROM start address, 0xB80 + 0x800 * slot</param>
		public Motion(string name, int address)
		{
			this.name = name;
			this.address = address;
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// ROM start address.
		/// </summary>
		public int Address
		{
			get { return address; }
			set { address = value; }
		}

		/// <summary>
		/// Trigger: button word in bits 0-15, PA1 to PA4 in the bytes from bit 16 up; 0 for none.
		/// </summary>
		public long ButtonData
		{
			get { return buttonData; }
			set { buttonData = value; }
		}

		/// <summary>
		/// Button word of the trigger, 0 for none.
		/// </summary>
		public int ButtonValue
		{
			get { return (int)(buttonData & 0xFFFF); }
		}

		/// <summary>
		/// Analog port of the trigger, 1 to 4 (PA1 to PA4), 0 for none.
		/// </summary>
		public int ADPort
		{
			get
			{
				for (int i = 1; i <= 4; i++)
					if (((buttonData >> (8 + 8 * i)) & 0xFF) != 0) return i;
				return 0;
			}
		}

		/// <summary>
		/// Analog threshold of the trigger, 0 to 127.
		/// </summary>
		public int AdValue
		{
			get { return ADPort == 0 ? 0 : (int)((buttonData >> (8 + 8 * ADPort)) & 0xFF); }
		}

		public Command.CalcResultTypes CompareType
		{
			get { return compareType; }
			set { compareType = value; }
		}

		/// <summary>
		/// Compiled lines, comma text of bytes, written to ROM at Address in order.
		/// </summary>
		public StringList MotionData
		{
			get { return motionData; }
			set { motionData = value; }
		}

		/// <summary>
		/// Lays the routes of a chart (Canvas.Assemble) out from Address on as MotionData: each
		/// route gets its ROM Address and its OffsetAddress in the slot, a step's placeholder jump
		/// (CompareJump to int.MaxValue) goes to the route its True line leads to, or back to the
		/// line before it when it has none (the wait loop), a LoopBack route becomes a Jump to its
		/// destination and an End route a Return.
		/// </summary>
		public void Assemble(Dictionary<Guid, object> routes)
		{
			int offset = 0;
			foreach (ActivityRoute route in routes.Values)
			{
				route.OffsetAddress = offset;
				route.Address = address + offset;
				if (route.Name == "LoopBack")
					offset += Command.Jump(0).Length;
				else if (route.Name == "End")
					offset += Command.Return().Length;
				else
					foreach (string line in route.ProgramCode)
						offset += BytesOf(line).Length;
			}
			motionData = new StringList();
			foreach (ActivityRoute route in routes.Values)
			{
				if (route.Name == "LoopBack")
				{
					motionData.Add(new ByteList(Command.Jump(((ActivityRoute)routes[route.DestGUID]).Address)).CommaText);
					continue;
				}
				if (route.Name == "End")
				{
					motionData.Add(new ByteList(Command.Return()).CommaText);
					continue;
				}
				int lineAddress = route.Address, previous = route.Address;
				foreach (string line in route.ProgramCode)
				{
					byte[] code = BytesOf(line);
					if (code.Length == 7 && line == new ByteList(Command.CompareJump(int.MaxValue, (Command.CalcResultTypes)code[5])).CommaText)
					{
						int target = previous;
						object to;
						Flowchart.Line branch = route.Activity.Lines.Find(l => l.From == route.Activity && l.ConnectMode == Flowchart.Line.ConnectModes.True);
						if (branch != null && routes.TryGetValue(branch.To.GUID, out to))
							target = ((ActivityRoute)to).Address;
						code = Command.CompareJump(target, (Command.CalcResultTypes)code[5]);
					}
					motionData.Add(new ByteList(code).CommaText);
					previous = lineAddress;
					lineAddress += code.Length;
				}
			}
		}

		private static byte[] BytesOf(string commaText)
		{
			ByteList b = new ByteList();
			b.CommaText = commaText;
			return b.Bytes;
		}
	}
}
