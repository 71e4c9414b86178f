/*
 * Builds a five-step chart on a bare Canvas from the built tool-box steps, joins the steps with
 * Normal, True and False lines, assembles the chart into a Motion, and checks the byte lines and
 * the jump addresses the assembler fills in. Code turns a command into the comma text that
 * GenerateActivity takes, and Join wires one line into both end steps and into the canvas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Extensions.Collections;
using Flowchart;
using Flowchart.Activity;
using LanraTro.Rcb4;
using Xunit;

public class MotionAssembleTests
{
	private static string Code(byte[] b)
	{
		return new ByteList(b).CommaText;
	}

	private static void Join(ActivityBase from, ActivityBase to, Line.ConnectModes mode)
	{
		Line line = new Line(Guid.NewGuid()) { Path = new[] { from.Center, to.Center }, From = from, To = to, ConnectMode = mode };
		from.Lines.Add(line);
		to.Lines.Add(line);
		from.MyCanvas.Lines.Add(line.GUID.ToString(), line);
	}

	[Fact]
	public void CompareJumpsToItsTrueStepAndEachBranchEndsInReturnOrJumpBack()
	{
		DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
		while (!File.Exists(Path.Combine(root.FullName, "HeartToHeart4.slnx"))) root = root.Parent;
		ActivityInfo info = new ActivityInfo();
		info.Load(Path.Combine(root.FullName, "bin", "HeartToHeart4", "ToolBox"));
		Canvas canvas = new Canvas { LocalActivityInfo = info, Size = new Size(640, 480) };
		byte[] pos = Command.RunConstFrameServo(new Dictionary<int, int> { { -1, 30 }, { 3, 7000 } });
		byte[] sub = Command.Sub(Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Dispose, 0, 0x350, 0, 0, 2, 0x10, 0);
		byte[] setTimer = Command.MoveComToRam(0x3C, new byte[] { 15, 0 });
		byte[] subTimer = Command.Sub(Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Dispose, 0, 0x3C, 0, 0, 2, 0, 0x80);
		byte[] hold = Command.LinkHold(new byte[] { 3 });
		byte[] free = Command.LinkFree(new byte[] { 3 });
		ActivityBase start = canvas.GenerateActivity("Pos", new Point(10, 10), Code(pos));
		// The compare jumps carry int.MaxValue here; after assembly the expected lines hold the
		// real targets, yesAddress and waitSub.
		ActivityBase cmp = canvas.GenerateActivity("CmpButton", new Point(10, 100), Code(sub), Code(Command.CompareJump(int.MaxValue, Command.CalcResultTypes.Equals)));
		ActivityBase wait = canvas.GenerateActivity("Wait", new Point(10, 200), Code(setTimer), Code(subTimer), Code(Command.CompareJump(int.MaxValue, Command.CalcResultTypes.NotEquals)));
		ActivityBase no = canvas.GenerateActivity("Hold", new Point(10, 300), Code(hold));
		ActivityBase yes = canvas.GenerateActivity("Free", new Point(100, 200), Code(free));
		Join(start, cmp, Line.ConnectModes.Normal);
		Join(cmp, yes, Line.ConnectModes.True);
		Join(cmp, wait, Line.ConnectModes.False);
		Join(wait, no, Line.ConnectModes.Normal);
		Join(yes, start, Line.ConnectModes.Normal);

		// The slot address is 0xB80 + 0x800 = 0x1380, and the final Jump goes back to it.
		Motion motion = new Motion("Walk", 0xB80 + 0x800);
		motion.Assemble(canvas.Assemble());

		// The False branch follows the compare and ends in a Return, its wait looping on its own
		// Sub; the True branch comes after it and jumps back to the start step, the slot's first byte.
		int waitSub = motion.Address + pos.Length + sub.Length + 7 + setTimer.Length;
		// Going by the expected order below, waitSub is the address of subTimer, where the 7
		// before setTimer counts the first compare-jump line. yesAddress is the address of free,
		// past subTimer, the second 7-byte compare jump, hold and the 3-byte Return.
		int yesAddress = waitSub + subTimer.Length + 7 + hold.Length + 3;
		Assert.Equal(new[] { Code(pos), Code(sub), Code(Command.CompareJump(yesAddress, Command.CalcResultTypes.Equals)),
			Code(setTimer), Code(subTimer), Code(Command.CompareJump(waitSub, Command.CalcResultTypes.NotEquals)), Code(hold), Code(Command.Return()),
			Code(free), Code(Command.Jump(motion.Address)) },
			motion.MotionData.ToStringArray());
	}
}
