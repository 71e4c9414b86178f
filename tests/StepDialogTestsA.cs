/*
 * Opens each step dialog on a UI thread, sets its controls as a user would, presses OK and
 * compares the program code lines it stores with lines built by Command. Most tests then reopen a
 * dialog on the stored lines to check that it reads them back into the same code or hint. Some
 * also try a value the dialog must refuse, which has to leave the lines untouched. Dialogs with a
 * branch are given a step with two outgoing lines and must mark the chosen one True and the other
 * False.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Extensions.Collections;
using Extensions.Converter;
using Flowchart;
using Flowchart.Activity;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;
using LanraTro.Rcb4.Ics;
using Xunit;
using static UiTesting;

/// <summary>The dialogs of the stick mixing, timer, text output, compare value, motion jump and loop steps.</summary>
public class StepDialogTestsA
{
	[Fact]
	public void TimerAndMotionJumpStoreTheirOneLineAndReopenWithIt()
	{
		Rcb4 project = new Rcb4();
		project.MotionDataCollection.Add("Walk", new Motion("Walk", 0xB80 + 0x800));
		OnUiThread(() =>
		{
			TimerDialog timer = new TimerDialog { Rcb4Settings = project };
			PressOk(timer, () =>
			{
				Field<ComboBox>(timer, "timerSelectBox").SelectedIndex = 1;
				Field<NumericUpDown>(timer, "timeUpDown").Value = 2.5M;
			});
			// 2.5 is stored as 25, in two little-endian bytes, at the address that timer index 1
			// writes.
			Assert.Equal(new[] { Line(Command.MoveComToRam(0x3E, new byte[] { 25, 0 })) }, timer.ProgramCode.ToStringArray());
			// Reopened, the stored line comes back; a time of 0 is refused and keeps it.
			TimerDialog again = new TimerDialog { Rcb4Settings = project };
			again.ProgramCode.AddRange(timer.ProgramCode);
			PressOk(again, () => Field<NumericUpDown>(again, "timeUpDown").Value = 0);
			Assert.Equal(timer.ProgramCode.ToStringArray(), again.ProgramCode.ToStringArray());
			Assert.Equal("Timer1 = " + 2.5M.ToString(), again.Hint);

			MotionJumpDialog jump = new MotionJumpDialog { Rcb4Settings = project };
			PressOk(jump, () => Field<ComboBox>(jump, "motionSelectBox").SelectedIndex = 0);
			// Walk sits at 0xB80 + 0x800 = 0x1380, so the jump goes there; reopened, the dialog's
			// hint is the motion's name.
			Assert.Equal(new[] { Line(Command.Jump(0x1380)) }, jump.ProgramCode.ToStringArray());
			Assert.Equal("Walk", Reopen(jump, project).Hint);
		});
	}

	[Fact]
	public void StickMixingDialogsWriteTheServoLinesTheStepSends()
	{
		Rcb4 project = new Rcb4();
		ServoItem servo = project.GetServoData("Servo03");
		servo.Mode = ICSBase.Modes.Normal;
		OnUiThread(() =>
		{
			StickMixingDialog mix = new StickMixingDialog { Rcb4Settings = project };
			PressOk(mix, () =>
			{
				Field<ComboBox>(mix, "servoSelectBox").SelectedItem = servo;
				Field<ComboBox>(mix, "stickSelectBox").SelectedIndex = 1;
				Field<NumericUpDown>(mix, "centreUpDown").Value = 7000;
				Field<NumericUpDown>(mix, "rateUpDown").Value = -10;
			});
			// Position = 7000 + (PA2 - 64) x -10 = PA2 x -10 + 7640, in the work register 1162.
			Command.DeviceTypes com = Command.DeviceTypes.COM, ram = Command.DeviceTypes.RAM;
			// Register 1162 is cleared first, so the one-byte copy from 851 leaves its upper byte
			// zero. The value is then multiplied by -10 and 7640 is added (7000 plus 640, the -64
			// x -10 of the formula). The two-byte result is copied to the servo's RAM address + 6.
			Assert.Equal(new[] {
				Line(Command.MoveComToRam(1162, new byte[] { 0, 0 })),
				Line(Command.MoveRamToRam(851, 1162, 1)),
				Line(Command.Multiply(com, ram, Command.SubstitutionTypes.Subst, 0, 1162, 0, 0, 2, ByteConverter.Int16ToByteArray(-10))),
				Line(Command.Add(com, ram, Command.SubstitutionTypes.Subst, 0, 1162, 0, 0, 2, ByteConverter.Int16ToByteArray(7640))),
				Line(Command.MoveRamToRam(1162, servo.RamAddress + 6, 2)) }, mix.ProgramCode.ToStringArray());
			StickMixingDialog again = Reopen(mix, project);
			Assert.Equal(mix.ProgramCode.ToStringArray(), again.ProgramCode.ToStringArray());
			Assert.Equal("Servo03 = 7000 + (PA2 - 64) x -10", again.Hint);

			StickMixing2Dialog source = new StickMixing2Dialog { Rcb4Settings = project };
			PressOk(source, () =>
			{
				Field<ComboBox>(source, "servoSelectBox").SelectedItem = servo;
				Field<ComboBox>(source, "mix1SelectBox").SelectedIndex = 4;
				Field<NumericUpDown>(source, "rate1UpDown").Value = -20;
			});
			// The rate -20 appears as the bytes 0xEC, 0xFF, which is 0xFFEC read as a signed
			// 16-bit little-endian value.
			Assert.Equal(new[] { Line(Command.MoveComToDevice(14, 3, new byte[] { 0x55, 0x43, 0xEC, 0xFF, 0xFF, 0 })) }, source.ProgramCode.ToStringArray());
			Assert.Equal(source.ProgramCode.ToStringArray(), Reopen(source, project).ProgramCode.ToStringArray());
		});
	}

	[Fact]
	public void CompareValueAndLoopCounterStoreSubAndJumpAndMakeTheChosenLineTrue()
	{
		Rcb4 project = new Rcb4();
		ActivityBase step = new ActivityBase(), a = new ActivityBase { Text = "A" }, b = new ActivityBase { Text = "B" };
		Flowchart.Line toA = new Flowchart.Line { From = step, To = a }, toB = new Flowchart.Line { From = step, To = b };
		step.Lines.Add(toA);
		step.Lines.Add(toB);
		OnUiThread(() =>
		{
			CompareValueDialog cmp = new CompareValueDialog { Rcb4Settings = project, ActiveActivity = step };
			PressOk(cmp, () =>
			{
				Field<ComboBox>(cmp, "varSelectBox").SelectedItem = "U02";
				Field<ComboBox>(cmp, "compSelectBox").SelectedItem = ">=";
				Field<NumericUpDown>(cmp, "valueUpDown").Value = -300;
				Field<SelectDestBox>(cmp, "selectDestBox").SelectedItem = "B";
			});
			// What the step's Run reads: SUB at [1], U02 = 1124 at [3..5], -300 at [6..7], >= at [5].
			ByteList sub = new ByteList(), jump = new ByteList();
			sub.CommaText = cmp.ProgramCode[0];
			jump.CommaText = cmp.ProgramCode[1];
			// sub[3, 3] reads three bytes as one integer, and the two bytes of sub[6, 2] (0xFED4)
			// come back as -300 once cast to short.
			Assert.Equal(new[] { 9, 7, 1124, -300 }, new[] { sub.Count, sub[1], sub[3, 3].ByteArrayToInt(), (short)ByteConverter.ByteArrayToInt16(sub[6, 2]) });
			Assert.Equal(new[] { 7, 11, 15 }, new[] { jump.Count, jump[1], jump[5] });
			// B was chosen, so the line to B becomes True and the line to A False.
			Assert.Equal(new[] { Flowchart.Line.ConnectModes.False, Flowchart.Line.ConnectModes.True }, new[] { toA.ConnectMode, toB.ConnectMode });
			Assert.Equal("U02 >= -300", cmp.Hint);
			// A one-byte counter refuses 200 and keeps the stored lines.
			CompareValueDialog refused = new CompareValueDialog { Rcb4Settings = project };
			refused.ProgramCode.AddRange(cmp.ProgramCode);
			PressOk(refused, () =>
			{
				Field<ComboBox>(refused, "varSelectBox").SelectedItem = "C01";
				Field<NumericUpDown>(refused, "valueUpDown").Value = 200;
			});
			Assert.Equal(cmp.ProgramCode.ToStringArray(), refused.ProgramCode.ToStringArray());

			LoopCounterDialog loop = new LoopCounterDialog { Rcb4Settings = project, ActiveActivity = step };
			PressOk(loop, () =>
			{
				Field<ComboBox>(loop, "counterSelectBox").SelectedIndex = 2;
				Field<SelectDestBox>(loop, "selectDestBox").SelectedItem = "A";
			});
			// C03 = 1113 less 1, stored, answered with 4 bytes; the jump is taken on 0.
			Assert.Equal(new[] { "8,7,16,89,4,0,1,125", Line(Command.CompareJump(int.MaxValue, Command.CalcResultTypes.Equals)) }, loop.ProgramCode.ToStringArray());
			// A was chosen this time, so the True and False marks are the reverse of the compare
			// test above.
			Assert.Equal(new[] { Flowchart.Line.ConnectModes.True, Flowchart.Line.ConnectModes.False }, new[] { toA.ConnectMode, toB.ConnectMode });
			Assert.Equal("C03 - 1 == 0", Reopen(loop, project).Hint);
		});
	}

	[Fact]
	public void AnyStringMakesTheComOutputLineRefusesNonAsciiAndShowsWithoutAProject()
	{
		Rcb4 project = new Rcb4();
		OnUiThread(() =>
		{
			AnyStringDialog text = new AnyStringDialog { Rcb4Settings = project };
			PressOk(text, () => Field<TextBox>(text, "textBox").Text = "NE");
			// MOVE COM to COM: length 9, type 0x11, the characters from [6], check byte 173.
			Assert.Equal("9,0,17,0,0,0,78,69,173", text.ByteData.CommaText);
			AnyStringDialog refused = new AnyStringDialog { Rcb4Settings = project, AnyStringData = "NE" };
			// é is outside ASCII, so OK keeps the earlier text.
			PressOk(refused, () => Field<TextBox>(refused, "textBox").Text = "N\u00e9");
			Assert.Equal("NE", refused.AnyStringData);

			AnyStringDialog shown = new AnyStringDialog { AnyStringData = "78,69" };
			// With no project set, the text comes in as byte values and the box is read-only.
			PressOk(shown, () => Assert.True(Field<TextBox>(shown, "textBox").ReadOnly));
		});
	}
}
