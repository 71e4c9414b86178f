using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;

namespace LanraTro.Rcb4
{
	/// <summary>
	/// Builds every command sent to the board and reads its replies.
	/// Frame: [0] total length, [1] command code, fields, then one check byte, the low byte of the
	/// sum of all bytes before it. Replies have the same frame: [0] length, [1] the command code
	/// echoed, payload, check byte. Addresses are 3 bytes little-endian, 16-bit data is
	/// little-endian.
	/// </summary>
	public static class Command
	{
		#region Protocol constants (the stand-in board follows these)
		/// <summary>MOVE: copy bytes between COM, RAM, ROM and a servo slot.</summary>
		public const byte CMD_MOVE = 0x00;
		/// <summary>AND: RAM = RAM AND operand.</summary>
		public const byte CMD_AND = 0x01;
		/// <summary>OR: RAM = RAM OR operand.</summary>
		public const byte CMD_OR = 0x02;
		/// <summary>ADD: RAM = RAM + operand.</summary>
		public const byte CMD_ADD = 0x06;
		/// <summary>SUB: RAM = RAM - operand (with Dispose only the flags are set).</summary>
		public const byte CMD_SUB = 0x07;
		/// <summary>MUL: RAM = RAM * operand.</summary>
		public const byte CMD_MUL = 0x08;
		/// <summary>DIV: RAM = RAM / operand.</summary>
		public const byte CMD_DIV = 0x09;
		/// <summary>MOD: RAM = RAM % operand.</summary>
		public const byte CMD_MOD = 0x0A;
		/// <summary>CJMP: jump when the flags meet the condition at [5].</summary>
		public const byte CMD_CJMP = 0x0B;
		/// <summary>JUMP: unconditional jump.</summary>
		public const byte CMD_JUMP = 0x0C;
		/// <summary>CALL: subroutine call.</summary>
		public const byte CMD_CALL = 0x0D;
		/// <summary>CCALL: call when the flags meet the condition at [5].</summary>
		public const byte CMD_CCALL = 0x0E;
		/// <summary>RETURN: return from a subroutine.</summary>
		public const byte CMD_RETURN = 0x0F;
		/// <summary>Run the selected servos to their positions in a number of frames.</summary>
		public const byte CMD_RUN_CONST_FRAME = 0x10;
		/// <summary>Run one servo to a position at once.</summary>
		public const byte CMD_RUN_SINGLE = 0x11;
		/// <summary>Make the selected servos go limp.</summary>
		public const byte CMD_LINK_FREE = 0x12;
		/// <summary>Make the selected servos hold.</summary>
		public const byte CMD_LINK_HOLD = 0x13;
		/// <summary>Ask for the firmware version text.</summary>
		public const byte CMD_VERSION = 0x14;

		/// <summary>Memory kinds of the type byte [2] of MOVE and calculation: (source &lt;&lt; 4) | destination.</summary>
		public const byte KIND_RAM = 0x0;
		/// <summary>The value travels in the command or the reply.</summary>
		public const byte KIND_COM = 0x1;
		/// <summary>ROM (flash).</summary>
		public const byte KIND_ROM = 0x2;
		/// <summary>A servo's RAM slot, addressed by offset and device number.</summary>
		public const byte KIND_DEVICE = 0x3;
		/// <summary>Type-byte flag of a calculation: set the flags only, do not store the result.</summary>
		public const byte TYPE_NO_STORE = 0x80;

		/// <summary>Length of an acknowledge reply: [0]=4, [1]=code, [2]=ACK, [3]=check.</summary>
		public const int ACK_LENGTH = 4;
		/// <summary>Length of the completion reply sent when a motion, free or hold has ended.</summary>
		public const int COMPLETION_LENGTH = 8;
		/// <summary>Number of version text bytes in the reply to CMD_VERSION (reply is this + 3).</summary>
		public const int VERSION_LENGTH = 32;
		/// <summary>Frames used by DirectRunSingleServo and by free/hold.</summary>
		public const byte DIRECT_FRAMES = 1;
		/// <summary>Per-servo word of a free command.</summary>
		public const int FREE_WORD = 0x8000;
		/// <summary>Per-servo word of a hold command.</summary>
		public const int HOLD_WORD = 0x7FFF;
		/// <summary>Selbit size: 40 bits, device n is bit n % 8 of byte n / 8.</summary>
		public const int SELBIT_LENGTH = 5;
		/// <summary>Jump-vector entry flag (byte 0): entry unused.</summary>
		public const byte JV_DISABLED = 0x80;
		/// <summary>Jump-vector entry flag (byte 0): compare a word, not a byte.</summary>
		public const byte JV_WORD = 0x20;
		/// <summary>Jump-vector entry flag (byte 0): call, not jump. Low 4 bits: condition code.</summary>
		public const byte JV_CALL = 0x10;
		#endregion

		#region Enums
		/// <summary>
		/// Compare conditions; the values are the condition byte of CJMP/CCALL.
		/// </summary>
		public enum CalcResultTypes : byte
		{
			Non = 0,
			if2 = 2,
			NotEquals = 4,
			Equals = 5,
			LessThan = 8,
			GreaterThan = 10,
			LessThanOrEqualTo = 13,
			GreaterThanOrEqualTo = 15,
		}

		public enum CommandTypes
		{
			None,
			Add,
			Sub,
			Multiply,
			Division,
			Mod,
		}

		/// <summary>
		/// Memory named by the callers; the builders work from the addresses and the data given.
		/// </summary>
		public enum DeviceTypes
		{
			RAM = 0,
			COM,
			Ram_Comv,
			Data,
			Flash,
			ICS3,
			Constant,
			Main,
			Memory,
			None,
			bb,
			cc,
		}

		public enum SubstitutionTypes
		{
			Subst = 0,
			Normal = 0,
			Dispose = 1,
			NotComputationResult = 1,
			AnotherArea = 2,
		}

		public enum Acknowledges : byte
		{
			Ack = 0x06,
			Nack = 0x15,
		}

		public enum Sizebit
		{
			Byte,
			Word,
		}
		#endregion

		#region Frame
		/// <summary>
		/// Frames a command: length first, check byte last.
		/// </summary>
		private static byte[] Frame(byte code, params byte[] fields)
		{
			byte[] b = new byte[fields.Length + 3];
			b[0] = (byte)b.Length;
			b[1] = code;
			Array.Copy(fields, 0, b, 2, fields.Length);
			b[b.Length - 1] = CheckSum(b, b.Length - 1);
			return b;
		}

		/// <summary>
		/// Low byte of the sum of the first count bytes.
		/// </summary>
		public static byte CheckSum(byte[] b, int count)
		{
			int sum = 0;
			for (int i = 0; i < count; i++) sum += b[i];
			return (byte)sum;
		}

		private static byte[] Concat(params byte[][] parts)
		{
			List<byte> l = new List<byte>();
			foreach (byte[] p in parts) l.AddRange(p);
			return l.ToArray();
		}

		private static byte[] Addr3(int a)
		{
			return new byte[] { (byte)a, (byte)(a >> 8), (byte)(a >> 16) };
		}

		private static byte[] Word(int v)
		{
			return new byte[] { (byte)v, (byte)(v >> 8) };
		}

		private static byte Type(byte src, byte dst)
		{
			return (byte)((src << 4) | dst);
		}
		#endregion

		#region Moves
		/// <summary>
		/// Writes data into RAM.
		/// </summary>
		public static byte[] MoveComToRam(int ramAddr, byte[] data)
		{
			return Frame(CMD_MOVE, Concat(new byte[] { Type(KIND_COM, KIND_RAM) }, Addr3(ramAddr), data));
		}

		/// <summary>
		/// Reads count bytes of RAM; the reply is count + 3 bytes.
		/// </summary>
		public static byte[] MoveRamToCom(int ramAddr, int count)
		{
			return Frame(CMD_MOVE, Concat(new byte[] { Type(KIND_RAM, KIND_COM) }, Addr3(0), Word(ramAddr), new byte[] { (byte)count }));
		}

		public static byte[] MoveRamToRam(int src, int dst, int count)
		{
			return Frame(CMD_MOVE, Concat(new byte[] { Type(KIND_RAM, KIND_RAM) }, Addr3(dst), Word(src), new byte[] { (byte)count }));
		}

		public static byte[] MoveRomToRam(int romAddr, int ramAddr, int count)
		{
			return Frame(CMD_MOVE, Concat(new byte[] { Type(KIND_ROM, KIND_RAM) }, Addr3(ramAddr), Addr3(romAddr), new byte[] { (byte)count }));
		}

		public static byte[] MoveRomToCom(int romAddr, int count)
		{
			return Frame(CMD_MOVE, Concat(new byte[] { Type(KIND_ROM, KIND_COM) }, Addr3(0), Addr3(romAddr), new byte[] { (byte)count }));
		}

		public static byte[] MoveComToRom(int romAddr, byte[] data)
		{
			return Frame(CMD_MOVE, Concat(new byte[] { Type(KIND_COM, KIND_ROM) }, Addr3(romAddr), data));
		}

		/// <summary>
		/// Writes data into the RAM slot of servo deviceNumber, from offset.
		/// </summary>
		public static byte[] MoveComToDevice(int offset, int deviceNumber, byte[] data)
		{
			return Frame(CMD_MOVE, Concat(new byte[] { Type(KIND_COM, KIND_DEVICE), (byte)offset, (byte)deviceNumber, 0 }, data));
		}

		public static byte[] MoveDeviceToCom(int offset, int deviceNumber, int count)
		{
			return Frame(CMD_MOVE, Concat(new byte[] { Type(KIND_DEVICE, KIND_COM) }, Addr3(0), new byte[] { (byte)offset, (byte)deviceNumber, (byte)count }));
		}

		/// <summary>
		/// General move. With data the data is written to dstAddr (ROM when a device is Flash,
		/// otherwise RAM); without data dstAddr 0 reads count bytes of RAM to COM, any other
		/// dstAddr copies RAM to RAM.
		/// </summary>
		public static byte[] Move(DeviceTypes src, DeviceTypes dst, int srcAddr, int dstAddr, int x, int y, int count, params byte[] data)
		{
			if (data != null && data.Length > 0)
			{
				if (src == DeviceTypes.Flash || dst == DeviceTypes.Flash)
					return MoveComToRom(dstAddr, data);
				return MoveComToRam(dstAddr, data);
			}
			if (dstAddr == 0)
				return MoveRamToCom(srcAddr, count);
			return MoveRamToRam(srcAddr, dstAddr, count);
		}
		#endregion

		#region Calculation
		/// <summary>
		/// A calculation on RAM dstAddr: with a RAM source the operand is RAM srcAddr of size
		/// count (2 when 0); otherwise the operand is data, count bytes (data's length when 0).
		/// </summary>
		private static byte[] Calc(byte code, DeviceTypes src, SubstitutionTypes st, int srcAddr, int dstAddr, int count, byte[] data)
		{
			byte flag = st == SubstitutionTypes.Subst ? (byte)0 : TYPE_NO_STORE;
			if (src == DeviceTypes.RAM)
			{
				return Frame(code, Concat(new byte[] { (byte)(Type(KIND_RAM, KIND_RAM) | flag) }, Addr3(dstAddr), Word(srcAddr), new byte[] { (byte)(count == 0 ? 2 : count) }));
			}
			if (data == null) data = new byte[0];
			byte[] operand = new byte[count == 0 ? data.Length : count];
			Array.Copy(data, operand, Math.Min(data.Length, operand.Length));
			return Frame(code, Concat(new byte[] { (byte)(Type(KIND_COM, KIND_RAM) | flag) }, Addr3(dstAddr), operand));
		}

		public static byte[] Add(DeviceTypes src, DeviceTypes dst, SubstitutionTypes st, int srcAddr, int dstAddr, int x = 0, int y = 0, int count = 0, params byte[] data)
		{
			return Calc(CMD_ADD, src, st, srcAddr, dstAddr, count, data);
		}

		public static byte[] Sub(DeviceTypes src, DeviceTypes dst, SubstitutionTypes st, int srcAddr, int dstAddr, int x = 0, int y = 0, int count = 0, params byte[] data)
		{
			return Calc(CMD_SUB, src, st, srcAddr, dstAddr, count, data);
		}

		public static byte[] Multiply(DeviceTypes src, DeviceTypes dst, SubstitutionTypes st, int srcAddr, int dstAddr, int x = 0, int y = 0, int count = 0, params byte[] data)
		{
			return Calc(CMD_MUL, src, st, srcAddr, dstAddr, count, data);
		}

		public static byte[] Division(DeviceTypes src, DeviceTypes dst, SubstitutionTypes st, int srcAddr, int dstAddr, int x = 0, int y = 0, int count = 0, params byte[] data)
		{
			return Calc(CMD_DIV, src, st, srcAddr, dstAddr, count, data);
		}

		public static byte[] Mod(DeviceTypes src, DeviceTypes dst, SubstitutionTypes st, int srcAddr, int dstAddr, int x = 0, int y = 0, int count = 0, params byte[] data)
		{
			return Calc(CMD_MOD, src, st, srcAddr, dstAddr, count, data);
		}

		public static byte[] And(DeviceTypes src, DeviceTypes dst, SubstitutionTypes st, int srcAddr, int dstAddr, int x = 0, int y = 0, int count = 0, params byte[] data)
		{
			return Calc(CMD_AND, src, st, srcAddr, dstAddr, count, data);
		}

		public static byte[] Or(DeviceTypes src, DeviceTypes dst, SubstitutionTypes st, int srcAddr, int dstAddr, int x = 0, int y = 0, int count = 0, params byte[] data)
		{
			return Calc(CMD_OR, src, st, srcAddr, dstAddr, count, data);
		}
		#endregion

		#region Program flow
		public static byte[] CompareJump(int address, CalcResultTypes cond)
		{
			return Frame(CMD_CJMP, Concat(Addr3(address), new byte[] { (byte)cond }));
		}

		public static byte[] CompareCall(int address, CalcResultTypes cond)
		{
			return Frame(CMD_CCALL, Concat(Addr3(address), new byte[] { (byte)cond }));
		}

		public static byte[] Jump(int address)
		{
			return Frame(CMD_JUMP, Addr3(address));
		}

		public static byte[] Call(int address)
		{
			return Frame(CMD_CALL, Addr3(address));
		}

		public static byte[] Return()
		{
			return Frame(CMD_RETURN);
		}

		/// <summary>
		/// One 8-byte jump-vector table entry (not framed).
		/// </summary>
		public static byte[] JumpVectorRegistCall(bool disabled, Sizebit size, bool call, CalcResultTypes cond, int value, int ramAddr, int motionAddr)
		{
			byte flags = (byte)(((byte)cond & 0x0F) | (disabled ? JV_DISABLED : 0) | (size == Sizebit.Word ? JV_WORD : 0) | (call ? JV_CALL : 0));
			byte[] v = Word(size == Sizebit.Word ? value : value & 0xFF);
			return Concat(new byte[] { flags }, Word(ramAddr), v, Addr3(motionAddr));
		}
		#endregion

		#region Servos
		/// <summary>
		/// Key -1 is the frame count, every other key a device number with its position.
		/// </summary>
		public static byte[] RunConstFrameServo(Dictionary<int, int> d)
		{
			List<int> ids = new List<int>();
			foreach (int k in d.Keys) if (k >= 0) ids.Add(k);
			ids.Sort();
			List<byte> pos = new List<byte>();
			List<byte> idBytes = new List<byte>();
			foreach (int id in ids)
			{
				idBytes.Add((byte)id);
				pos.AddRange(Word(d[id]));
			}
			byte frames = d.ContainsKey(-1) ? (byte)d[-1] : DIRECT_FRAMES;
			return RunConstFrameServo(ByteArrayToSelbit(idBytes.ToArray()), false, frames, pos.ToArray());
		}

		/// <summary>
		/// positions: 2 bytes per selected device, in ascending device order. reserved is not
		/// sent.
		/// </summary>
		public static byte[] RunConstFrameServo(byte[] selbit, bool reserved, byte frames, byte[] positions)
		{
			return Frame(CMD_RUN_CONST_FRAME, Concat(selbit, new byte[] { frames }, positions));
		}

		public static byte[] DirectRunSingleServo(int deviceNumber, int position)
		{
			return Frame(CMD_RUN_SINGLE, Concat(new byte[] { (byte)deviceNumber, DIRECT_FRAMES }, Word(position)));
		}

		private static byte[] Link(byte code, byte[] selbit, int word)
		{
			List<byte> words = new List<byte>();
			for (int i = 0; i < SelbitToByteArray(selbit).Length; i++) words.AddRange(Word(word));
			return Frame(code, Concat(selbit, new byte[] { DIRECT_FRAMES }, words.ToArray()));
		}

		public static byte[] LinkFree(byte[] deviceNumbers)
		{
			return LinkFreeFromSelbit(ByteArrayToSelbit(deviceNumbers));
		}

		/// <summary>
		/// servoItems holds ServoItem objects.
		/// </summary>
		public static byte[] LinkFree(ArrayList servoItems)
		{
			List<byte> ids = new List<byte>();
			foreach (ServoItem s in servoItems) ids.Add(s.DeviceNumber);
			return LinkFree(ids.ToArray());
		}

		public static byte[] LinkHold(byte[] deviceNumbers)
		{
			return LinkHoldFromSelbit(ByteArrayToSelbit(deviceNumbers));
		}

		public static byte[] LinkFreeFromSelbit(byte[] selbit)
		{
			return Link(CMD_LINK_FREE, selbit, FREE_WORD);
		}

		public static byte[] LinkHoldFromSelbit(byte[] selbit)
		{
			return Link(CMD_LINK_HOLD, selbit, HOLD_WORD);
		}

		public static byte[] ByteArrayToSelbit(byte[] deviceNumbers)
		{
			byte[] sel = new byte[SELBIT_LENGTH];
			foreach (byte n in deviceNumbers) sel[n / 8] |= (byte)(1 << (n % 8));
			return sel;
		}

		public static byte[] SelbitToByteArray(byte[] selbit)
		{
			List<byte> ids = new List<byte>();
			for (int i = 0; i < selbit.Length * 8; i++)
				if ((selbit[i / 8] & (1 << (i % 8))) != 0) ids.Add((byte)i);
			return ids.ToArray();
		}

		public static byte[] GetVersionInfo()
		{
			return Frame(CMD_VERSION);
		}
		#endregion

		#region Bits and symbols
		public static byte GetBit(byte value, int bit)
		{
			return (byte)((value >> bit) & 1);
		}

		public static byte SetBit(byte value, int bit)
		{
			return (byte)(value | (1 << bit));
		}

		public static byte ClearBit(byte value, int bit)
		{
			return (byte)(value & ~(1 << bit));
		}

		private static readonly CalcResultTypes[] compareTypes = {
			CalcResultTypes.Equals, CalcResultTypes.GreaterThan, CalcResultTypes.GreaterThanOrEqualTo,
			CalcResultTypes.LessThan, CalcResultTypes.LessThanOrEqualTo, CalcResultTypes.NotEquals };
		private static readonly string[] compareSymbols = { "==", ">", ">=", "<", "<=", "!=" };

		/// <summary>
		/// Symbols in the order Equals, GreaterThan, GreaterThanOrEqualTo, LessThan,
		/// LessThanOrEqualTo, NotEquals.
		/// </summary>
		public static string[] GetCompareSymbols()
		{
			return (string[])compareSymbols.Clone();
		}

		public static string GetCompareSymbol(CalcResultTypes type)
		{
			int i = Array.IndexOf(compareTypes, type);
			return i < 0 ? string.Empty : compareSymbols[i];
		}

		public static CalcResultTypes GetCompareType(string symbol)
		{
			int i = Array.IndexOf(compareSymbols, symbol == null ? null : symbol.Trim());
			return i < 0 ? CalcResultTypes.Non : compareTypes[i];
		}

		public static CalcResultTypes ByteToCalcTypes(byte b)
		{
			return (CalcResultTypes)b;
		}

		public static CommandTypes GetCalcTypesBySymbol(string symbol)
		{
			switch (symbol == null ? string.Empty : symbol.Trim())
			{
				case "+": return CommandTypes.Add;
				case "-": return CommandTypes.Sub;
				case "*": case "\u00d7": return CommandTypes.Multiply;
				case "/": case "\u00f7": return CommandTypes.Division;
				case "%": case "mod": case "MOD": return CommandTypes.Mod;
				default: return CommandTypes.None;
			}
		}
		#endregion

		#region Serial exchange
		/// <summary>
		/// Sends tx and reads exactly rx.Length bytes into rx under the port's ReadTimeout. False
		/// when the port is closed, the board does not answer or the reply is not valid.
		/// </summary>
		public static bool Synchronize(SerialPort port, byte[] tx, ref byte[] rx)
		{
			try
			{
				if (port == null || !port.IsOpen || tx == null || tx.Length < 2 || rx == null || rx.Length < 3)
					return false;
				port.DiscardInBuffer();
				port.Write(tx, 0, tx.Length);
				if (!Read(port, rx))
					return false;
				if (IsAcknowledged(tx) && rx[2] != (byte)Acknowledges.Ack)
					return false;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the completion reply of a motion, free or hold under the port's ReadTimeout.
		/// </summary>
		public static bool WaitResponse(SerialPort port, ref byte[] rx)
		{
			try
			{
				if (port == null || !port.IsOpen || rx == null || rx.Length < 3)
					return false;
				return Read(port, rx);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Fills rx and checks its length byte and check byte; a timeout throws to the caller.
		/// </summary>
		private static bool Read(SerialPort port, byte[] rx)
		{
			int got = 0;
			while (got < rx.Length)
				got += port.Read(rx, got, rx.Length - got);
			return rx[0] == rx.Length && rx[rx.Length - 1] == CheckSum(rx, rx.Length - 1);
		}

		/// <summary>
		/// True for commands answered by an ack, not by data or a result.
		/// </summary>
		private static bool IsAcknowledged(byte[] tx)
		{
			switch (tx[1])
			{
				case CMD_MOVE:
					return (tx[2] & 0x0F) != KIND_COM;
				case CMD_AND: case CMD_OR: case CMD_ADD: case CMD_SUB: case CMD_MUL: case CMD_DIV: case CMD_MOD: case CMD_VERSION:
					return false;
				default:
					return true;
			}
		}
		#endregion
	}
}
