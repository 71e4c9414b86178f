/*
 * Drives the step dialogs on an STA thread through OnUiThread and reaches their private controls
 * by reflection with Field. Most tests open a dialog with PressOk, which shows it, pumps events,
 * runs the given control changes, clicks OK and closes it. They then compare ProgramCode with
 * command lines built by Line. A second dialog of the same kind is then loaded with those lines
 * and OK pressed unchanged, so each check proves the lines read back into the same controls, code
 * and hint. Each test builds its own Rcb4 project and sets servo modes or the PIO port on it
 * before any dialog opens.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Extensions.Collections;
using Extensions.Converter;
using LanraTro.Rcb4;
using LanraTro.Rcb4.CustomControls;
using LanraTro.Rcb4.Dialogs;
using LanraTro.Rcb4.Ics;
using Xunit;
using static UiTesting;

/// <summary>The dialogs of the servo parameter, PIO, sound, return, anchor and timer steps.</summary>
public class StepDialogTestsB
{
	[Fact]
	public void ServoParameterAndSoundWriteTheDeviceSlotAndReopenWithIt()
	{
		Rcb4 project = new Rcb4();
		// Both items come from the project the dialogs read, so the modes set next are what the
		// dialogs see when they open.
		ServoItem servo = project.GetServoData("Servo03"), sound = project.GetServoData("Servo05");
		servo.Mode = ICSBase.Modes.Normal;
		sound.Mode = ICSBase.Modes.Extern;
		OnUiThread(() =>
		{
			SetServoParamsDialog param = new SetServoParamsDialog { Rcb4Settings = project };
			PressOk(param, () =>
			{
				Field<ComboBox>(param, "servoSelectBox").SelectedItem = servo;
				Field<ComboBox>(param, "modeSelectBox").SelectedIndex = 1;
				Field<NumericUpDown>(param, "valueUpDown").Value = 60;
			});
			// Slot 3 matches Servo03 and 60 is the single data byte; the dialog stores exactly one
			// line.
			Assert.Equal(new[] { Line(Command.MoveComToDevice(11, 3, new byte[] { 60 })) }, param.ProgramCode.ToStringArray());
			// Reopened, the stored line comes back; a value of 0 is refused and keeps it.
			SetServoParamsDialog again = new SetServoParamsDialog { Rcb4Settings = project };
			again.ProgramCode.Add(param.ProgramCode[0]);
			// Setting the value to 0 before OK must leave the stored line untouched, so the code
			// still equals the first dialog's.
			PressOk(again, () => Field<NumericUpDown>(again, "valueUpDown").Value = 0);
			Assert.Equal(param.ProgramCode.ToStringArray(), again.ProgramCode.ToStringArray());
			// The hint is rebuilt from the reloaded line, which shows mode index 1 reads back as
			// speed mode.
			Assert.Equal("Servo03 Speed mode = 60", again.Hint);

			PlaySoundDialog play = new PlaySoundDialog { Rcb4Settings = project };
			PressOk(play, () =>
			{
				Field<ComboBox>(play, "deviceSelectBox").SelectedItem = sound;
				Field<NumericUpDown>(play, "trackUpDown").Value = 300;
				Field<NumericUpDown>(play, "volumeUpDown").Value = 100;
			});
			// Two lines, volume before track, both on slot 5: track 300 is 0x012C, stored low byte
			// first as 0x2C, 0x01.
			Assert.Equal(new[] { Line(Command.MoveComToDevice(10, 5, new byte[] { 100 })), Line(Command.MoveComToDevice(4, 5, new byte[] { 0x2C, 0x01 })) },
				play.ProgramCode.ToStringArray());
			PlaySoundDialog replay = new PlaySoundDialog { Rcb4Settings = project };
			replay.ProgramCode.AddRange(play.ProgramCode);
			PressOk(replay, () => { });
			Assert.Equal(play.ProgramCode.ToStringArray(), replay.ProgramCode.ToStringArray());
			// The hint comes only from the copied lines, since nothing was changed before OK.
			Assert.Equal("Servo05: Track 300, Volume 100", replay.Hint);
		});
	}

	[Fact]
	public void CompareTimerStoresTheTimerSubAndTheCompareJump()
	{
		Rcb4 project = new Rcb4();
		OnUiThread(() =>
		{
			CompareTimerDialog dialog = new CompareTimerDialog { Rcb4Settings = project };
			PressOk(dialog, () =>
			{
				// Index 2 comes back as Timer2 in the hint, and 2.5 seconds is stored as 25
				// tenths.
				Field<ComboBox>(dialog, "timerSelectBox").SelectedIndex = 2;
				Field<ComboBox>(dialog, "compSelectBox").SelectedItem = ">=";
				Field<NumericUpDown>(dialog, "timeUpDown").Value = 2.5M;
			});
			// Each stored line is parsed back into bytes through CommaText so single positions can
			// be checked.
			ByteList sub = new ByteList(), jump = new ByteList();
			sub.CommaText = dialog.ProgramCode[0];
			jump.CommaText = dialog.ProgramCode[1];
			// What the step's Run reads: SUB at [1], timer 0x40 at [3..5], 25 tenths at [6..7], >= at [5].
			Assert.Equal(new[] { 9, 7, 0x40, 25 }, new[] { sub.Count, sub[1], sub[3, 3].ByteArrayToInt(), sub[6, 2].ByteArrayToInt() });
			Assert.Equal(new[] { 7, 11, 15 }, new[] { jump.Count, jump[1], jump[5] });
			CompareTimerDialog again = new CompareTimerDialog { Rcb4Settings = project };
			again.ProgramCode.AddRange(dialog.ProgramCode);
			PressOk(again, () => { });
			Assert.Equal(dialog.ProgramCode.ToStringArray(), again.ProgramCode.ToStringArray());
			Assert.Equal("Timer2 >= " + 2.5M.ToString(), again.Hint);
		});
	}

	[Fact]
	public void PioConfigWritesTheDirectionsIntoThePioPortOnOkOnly()
	{
		Rcb4 project = new Rcb4();
		// Pin 0 starts set, so the dialog must open with its first box checked.
		project.PioPort.Bytes = new byte[] { 0x01, 0x00 };
		OnUiThread(() =>
		{
			PioConfigDialog cancelled = new PioConfigDialog { Rcb4Settings = project };
			cancelled.Show();
			Application.DoEvents();
			// A box checked and then cancelled must not reach the project.
			Field<CheckBox[]>(cancelled, "pioCheckBoxes")[5].Checked = true;
			Field<Button>(cancelled, "cancelButton").PerformClick();
			cancelled.Close();
			Assert.Equal(new byte[] { 0x01, 0x00 }, project.PioPort.Bytes);

			PioConfigDialog dialog = new PioConfigDialog { Rcb4Settings = project };
			PressOk(dialog, () =>
			{
				CheckBox[] pins = Field<CheckBox[]>(dialog, "pioCheckBoxes");
				Assert.True(pins[0].Checked);
				pins[0].Checked = false;
				pins[1].Checked = pins[9].Checked = true;
			});
			// Eight pins per byte: pin 1 sets bit 1 of the first byte (0x02), pin 9 sets bit 1 of
			// the second byte (0x02), and clearing pin 0 drops the old 0x01.
			Assert.Equal(new byte[] { 0x02, 0x02 }, project.PioPort.Bytes);
			Assert.Equal("-2-------0", dialog.Hint);
		});
	}

	[Fact]
	public void AnchorTakesTheTrimmedNameAndRetClosesAsOkWhenTheExitButtonMeansOk()
	{
		Rcb4 project = new Rcb4();
		OnUiThread(() =>
		{
			// AnchorName seeds the text box, and OK writes the text back with its spaces trimmed.
			AnchorDialog anchor = new AnchorDialog { Rcb4Settings = project, AnchorName = "Old" };
			PressOk(anchor, () =>
			{
				Assert.Equal("Old", Field<TextBox>(anchor, "nameTextBox").Text);
				Field<TextBox>(anchor, "nameTextBox").Text = " Loop1 ";
			});
			Assert.Equal("Loop1", anchor.AnchorName);

			// With the exit button meaning OK, closing the return dialog without clicking anything
			// still yields DialogResult.OK.
			project.UseExitButtonAsOkButton = true;
			RetDialog ret = new RetDialog { Rcb4Settings = project };
			ret.Show();
			Application.DoEvents();
			ret.Close();
			Assert.Equal(DialogResult.OK, ret.DialogResult);
		});
	}

	[Fact]
	public void UserRemixReopensASourceSetToOffAndKeepsBothLines()
	{
		Rcb4 project = new Rcb4();
		project.GetServoData("Servo00").Mode = project.GetServoData("Servo01").Mode = ICSBase.Modes.Normal;
		string[] stored = { "13,0,19,14,0,0,100,68,10,255,255,1,223", "13,0,19,14,1,0,106,68,251,255,255,1,215" };
		// Finds the one row with the given name across both list views; Single fails if the name
		// is missing or shown twice.
		Func<UserRemixDialog, string, ListViewItem> row = (remix, name) => Field<ListView>(remix, "mixSettingListView1").Items.Cast<ListViewItem>()
			.Concat(Field<ListView>(remix, "mixSettingListView2").Items.Cast<ListViewItem>()).Single(i => i.Text == name);
		OnUiThread(() =>
		{
			UserRemixDialog dialog = new UserRemixDialog { Rcb4Settings = project };
			foreach (string line in stored)
				dialog.ProgramCode.Add(line);
			PressOk(dialog, () =>
			{
				ListViewItem servo = row(dialog, "Servo01");
				Assert.Equal(new[] { "U05", "-5", "OFF" }, new[] { servo.SubItems[2].Text, servo.SubItems[3].Text, servo.SubItems[4].Text });
			});
			// Lines come back exactly as stored, including the one set to OFF.
			Assert.Equal(stored, dialog.ProgramCode.ToStringArray());

			// Two lines for one device number: the list loads with the later one.
			UserRemixDialog shared = new UserRemixDialog { Rcb4Settings = project };
			// Replace moves the second line from device 1 onto device 0, so both lines name
			// Servo00.
			shared.ProgramCode.AddRange(new[] { stored[0], stored[1].Replace("13,0,19,14,1,", "13,0,19,14,0,") });
			PressOk(shared, () => Assert.Equal("U05", row(shared, "Servo00").SubItems[2].Text));
		});
	}

	[Fact]
	public void ServoPanelKeepsItsPositionAndRescalesWhenTheDisplayRateChanges()
	{
		OnUiThread(() =>
		{
			// Position is set before Ratio, so the change of scale must keep the stored 8500 and
			// alter only the number in posUpDown.
			ServoConfigPanel panel = new ServoConfigPanel { Position = 8500 };
			panel.Ratio = 0.01m;
			Assert.Equal(8500, panel.Position);
			Assert.Equal(10, Field<NumericUpDown>(panel, "posUpDown").Value);
		});
	}

	[Fact]
	public void UserCalcToAPaTakesACounterAndBuildsNothingUntilAPaIsChosen()
	{
		Rcb4 project = new Rcb4();
		OnUiThread(() =>
		{
			UserCalcDialog calc = new UserCalcDialog { Rcb4Settings = project };
			PressOk(calc, () =>
			{
				// Choosing PA as the target switches the source to a counter by itself.
				Field<RadioButton>(calc, "calcParamRadioButton").Checked = true;
				Field<RadioButton>(calc, "paRadioButton").Checked = true;
				Assert.True(Field<RadioButton>(calc, "calcCounterRadioButton").Checked);
				Field<ComboBox>(calc, "counterComboBox").SelectedIndex = 0;
				Field<ComboBox>(calc, "operatorSelectBox").SelectedIndex = 0;
				// Counter and operator alone build no line; picking a PA, index 1 being PA2,
				// completes it.
				Assert.Empty(calc.ProgramCode);
				Field<ComboBox>(calc, "paSelectBox").SelectedIndex = 1;
			});
			Assert.Single(calc.ProgramCode);
			Assert.StartsWith("PA2: PA2 ", calc.Hint);
		});
	}
}
