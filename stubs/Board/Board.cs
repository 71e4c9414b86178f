// Stands in for the robot controller board on a serial line (one end of a pty pair, see ../board.sh).
// It answers the command frames that 027_LanraTroRcb4/src/Command.cs builds, on a RAM and ROM image
// laid out as the board's maps say; it does not run the board's own program.
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace StandIn
{
	static class Board
	{
		#region protocol (the constants at the top of 027_LanraTroRcb4/src/Command.cs)
		const byte MOVE = 0x00, AND = 0x01, OR = 0x02, ADD = 0x06, SUB = 0x07, MUL = 0x08, DIV = 0x09, MOD = 0x0A;
		const byte CJMP = 0x0B, JUMP = 0x0C, CALL = 0x0D, CCALL = 0x0E, RETURN = 0x0F;
		const byte RUN_CONST_FRAME = 0x10, RUN_SINGLE = 0x11, LINK_FREE = 0x12, LINK_HOLD = 0x13, VERSION = 0x14;
		// Type byte [2] of MOVE and the calculations: (source kind << 4) | destination kind.
		const int RAM = 0x0, COM = 0x1, ROM = 0x2, DEVICE = 0x3, NO_STORE = 0x80;
		const byte ACK = 0x06;
		const int SlotBase = 0x90, SlotSize = 20;
		const string VersionText = "R stand-in board 1.0";
		#endregion

		static readonly byte[] ram = new byte[0x10000];
		static readonly byte[] rom = new byte[0x40000];
		static SerialPort port;
		// The program's side of the pty, held open too so the pair outlives each close there.
		static FileStream hold;

		static void Main(string[] args)
		{
			if (args.Length > 1) hold = new FileStream(args[1], FileMode.Open, FileAccess.Read);
			port = new SerialPort(args[0], 115200);
			port.Open();
			Reset();
			Console.WriteLine("ready");
			byte[] f = new byte[256];
			while (true)
			{
				port.ReadTimeout = SerialPort.InfiniteTimeout;
				int n = port.ReadByte();
				if (n < 3) continue;
				f[0] = (byte)n;
				port.ReadTimeout = 200;
				try { for (int i = 1; i < n; ) i += port.Read(f, i, n - i); }
				catch (TimeoutException) { continue; }
				if (Sum(f, n - 1) != f[n - 1]) continue;
				try { Answer(f, n); }
				catch (Exception) { } // an address or count outside the image: no answer
			}
		}

		/// <summary>
		/// RAM as the startup image leaves it (CONFIG, servo table and slots at 7500, pointers, unused
		/// jump vectors), and ROM holding the blocks that image copies to RAM, at the ROM map's places.
		/// </summary>
		static void Reset()
		{
			ram[0] = 0x03;
			for (int i = 0; i < 35; i++)
			{
				PutWord(ram, 0x44 + 2 * i, SlotBase + SlotSize * i);
				PutWord(ram, SlotBase + SlotSize * i + 4, 7500);
				PutWord(ram, SlotBase + SlotSize * i + 6, 7500);
			}
			PutWord(ram, 0x8A, 0x34C);
			PutWord(ram, 0x8C, 0x357);
			for (int i = 0; i < 32; i++) ram[0x357 + 8 * i] = 0x80;
			// ROM address, RAM address, count: the MoveRomToRam lines of the startup image.
			int[] blocks = { 0x5DC, 0, 2, 0x8F6, 0x0C, 22, 0x5DE, 0x44, 70, 0x626, 0x90, 700, 0x90C, 0x8A, 2, 0x90E, 0x34C, 11, 0x919, 0x8C, 2, 0x91B, 0x357, 256 };
			for (int i = 0; i < blocks.Length; i += 3) Array.Copy(ram, blocks[i + 1], rom, blocks[i], blocks[i + 2]);
			Encoding.ASCII.GetBytes(new string(' ', 32)).CopyTo(rom, 0xA1B);
		}

		/// <summary>Answers one checked frame f of n bytes; an unknown command gets no answer.</summary>
		static void Answer(byte[] f, int n)
		{
			byte code = f[1];
			int type = f[2];
			switch (code)
			{
				case MOVE:
					switch (type)
					{
						case COM << 4 | RAM: Array.Copy(f, 6, ram, Addr(f, 3), n - 7); break;
						case COM << 4 | ROM: Array.Copy(f, 6, rom, Addr(f, 3), n - 7); break;
						case COM << 4 | DEVICE: Array.Copy(f, 6, ram, SlotBase + SlotSize * f[4] + f[3], n - 7); break;
						case RAM << 4 | RAM: Array.Copy(ram, Word(f, 6), ram, Addr(f, 3), f[8]); break;
						case ROM << 4 | RAM: Array.Copy(rom, Addr(f, 6), ram, Addr(f, 3), f[9]); break;
						case RAM << 4 | COM: Send(code, ram, Word(f, 6), f[8]); return;
						case ROM << 4 | COM: Send(code, rom, Addr(f, 6), f[9]); return;
						case DEVICE << 4 | COM: Send(code, ram, SlotBase + SlotSize * f[7] + f[6], f[8]); return;
						default: return;
					}
					break;
				case AND: case OR: case ADD: case SUB: case MUL: case DIV: case MOD:
					Calculate(f, n);
					return;
				case CJMP: case JUMP: case CALL: case CCALL: case RETURN:
					break;
				case RUN_CONST_FRAME: case LINK_FREE: case LINK_HOLD:
					// selbit [2..6], frames [7], then one word per selected servo in ascending order.
					for (int dev = 0, k = 0; dev < 40; dev++)
						if ((f[2 + dev / 8] & 1 << dev % 8) != 0) Servo(dev, f[7], Word(f, 8 + 2 * k++), code == RUN_CONST_FRAME);
					break;
				case RUN_SINGLE:
					Servo(f[2], f[3], Word(f, 4), true);
					break;
				case VERSION:
					Send(code, Encoding.ASCII.GetBytes(VersionText.PadRight(32)), 0, 32);
					return;
				default:
					return;
			}
			byte[] reply = Frame(code, new byte[] { ACK }, 0, 1);
			// The stand-in's servos arrive at once, so the completion reply follows the ack in the
			// same write: a caller that does not wait for it finds it discarded by its next command.
			if (code >= RUN_CONST_FRAME && code <= LINK_HOLD) reply = reply.Concat(Frame(code, new byte[] { ACK, 0, 0, 0, 0 }, 0, 5)).ToArray();
			port.Write(reply, 0, reply.Length);
		}

		/// <summary>
		/// A servo command writes its word to the slot's position (+4) and its frames (+8); a move
		/// also reaches it (+6, current position), free and hold leave the servo where it is.
		/// </summary>
		static void Servo(int dev, int frames, int word, bool moves)
		{
			int slot = SlotBase + SlotSize * dev;
			PutWord(ram, slot + 4, word);
			ram[slot + 8] = (byte)frames;
			if (moves) PutWord(ram, slot + 6, word);
		}

		/// <summary>
		/// RAM [3..5] op operand (COM: the bytes from [6]; RAM: size [8] bytes at [6..7]); sets the
		/// zero and carry flags (CONFIG byte 1 bits 0-1), stores unless NO_STORE, replies the result.
		/// </summary>
		static void Calculate(byte[] f, int n)
		{
			int dst = Addr(f, 3);
			bool fromCom = (f[2] & 0x70) == COM << 4;
			int size = fromCom ? n - 7 : f[8];
			if (size < 1 || size > 4) return;
			byte[] src = fromCom ? f : ram;
			int at = fromCom ? 6 : Word(f, 6);
			long a = 0, b = 0, mask = (1L << 8 * size) - 1;
			for (int i = size - 1; i >= 0; i--)
			{
				a = a << 8 | ram[dst + i];
				b = b << 8 | src[at + i];
			}
			long sa = a << 64 - 8 * size >> 64 - 8 * size, sb = b << 64 - 8 * size >> 64 - 8 * size;
			long r;
			switch (f[1])
			{
				case AND: r = a & b; break;
				case OR: r = a | b; break;
				case ADD: r = a + b; break;
				case SUB: r = a - b; break;
				case MUL: r = sa * sb; break;
				case DIV: r = sb == 0 ? 0 : sa / sb; break;
				default: r = sb == 0 ? 0 : sa % sb; break;
			}
			bool carry = r < 0 || r > mask;
			r &= mask;
			ram[1] = (byte)(ram[1] & ~3 | (r == 0 ? 1 : 0) | (carry ? 2 : 0));
			byte[] result = new byte[size];
			for (int i = 0; i < size; i++) result[i] = (byte)(r >> 8 * i);
			if ((f[2] & NO_STORE) == 0) result.CopyTo(ram, dst);
			Send(f[1], result, 0, size);
		}

		static int Sum(byte[] b, int count)
		{
			int s = 0;
			for (int i = 0; i < count; i++) s += b[i];
			return s & 0xFF;
		}

		static int Word(byte[] m, int a) { return m[a] | m[a + 1] << 8; }
		static int Addr(byte[] f, int i) { return f[i] | f[i + 1] << 8 | f[i + 2] << 16; }
		static void PutWord(byte[] m, int a, int v) { m[a] = (byte)v; m[a + 1] = (byte)(v >> 8); }

		/// <summary>Sends [length, code, payload…, check byte].</summary>
		static void Send(byte code, byte[] payload, int offset, int count)
		{
			byte[] r = Frame(code, payload, offset, count);
			port.Write(r, 0, r.Length);
		}

		static byte[] Frame(byte code, byte[] payload, int offset, int count)
		{
			byte[] r = new byte[count + 3];
			r[0] = (byte)r.Length;
			r[1] = code;
			Array.Copy(payload, offset, r, 2, count);
			r[r.Length - 1] = (byte)Sum(r, r.Length - 1);
			return r;
		}
	}
}
