/*
 * Checks Rcb4 commands against the step dialogs that read them back, a serial exchange with no
 * board answering, and saving and loading a project file. The dialog tests run on a UI thread
 * through OnUiThread, give each dialog a project and some code lines, and check the servo
 * positions, info text or hint the dialog derives once shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Extensions.Collections;
using Extensions.Converter;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Dialogs;
using LanraTro.Rcb4.Ics;
using Xunit;
using static UiTesting;

public class Rcb4Tests
{
	[Fact]
	public void RunConstFrameServoDecodesInPositionDialogToTheSameServos()
	{
		Rcb4 project = new Rcb4();
		ServoItem a = project.GetServoData("Servo03"), b = project.GetServoData("Servo05");
		a.Mode = b.Mode = ICSBase.Modes.Normal;
		// Key -1 carries 30, which the dialog shows as F:30; servos 5 and 3 still get their
		// positions, though their keys are out of order.
		byte[] cmd = Command.RunConstFrameServo(new Dictionary<int, int> { { -1, 30 }, { 5, 8000 }, { 3, 7000 } });
		OnUiThread(() =>
		{
			using (PositionDialog dialog = new PositionDialog())
			{
				dialog.Rcb4Settings = project;
				dialog.ProgramCode.Add(new ByteList(cmd).CommaText);
				dialog.Show();
				Application.DoEvents();
				Assert.Equal(7000, a.Position);
				Assert.Equal(8000, b.Position);
				dialog.Close();
				Assert.Equal("F:30", dialog.InfoText);
				// Showing and closing the dialog leaves its code line as it was given.
				Assert.Equal(new ByteList(cmd).CommaText, dialog.ProgramCode[0]);
			}
		});
	}

	[Fact]
	public void MoveComToRamAndMoveRamToComReadBackInTheDialogs()
	{
		Rcb4 project = new Rcb4();
		OnUiThread(() =>
		{
			using (WaitDialog wait = new WaitDialog())
			{
				wait.Rcb4Settings = project;
				// The timer value 25 goes in two bytes and shows as 2.5 in the hint; the expected
				// text uses the current culture's decimal sign.
				wait.ProgramCode.Add(new ByteList(Command.MoveComToRam(0x40, ByteConverter.Int16ToByteArray(25))).CommaText);
				wait.ProgramCode.Add(new ByteList(Command.Sub(Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Dispose, 0, 0x40, 0, 0, 2, ByteConverter.Int16ToByteArray(0x8000))).CommaText);
				wait.ProgramCode.Add(new ByteList(Command.CompareJump(int.MaxValue, Command.CalcResultTypes.NotEquals)).CommaText);
				wait.Show();
				Application.DoEvents();
				Assert.Equal("Timer2 = " + 2.5M.ToString("0.0"), wait.Hint);
				wait.Close();
			}
			using (GetValueDialog get = new GetValueDialog())
			{
				get.Rcb4Settings = project;
				get.ProgramCode.Add(new ByteList(Command.MoveRamToCom(848, 2)).CommaText);
				get.Show();
				Application.DoEvents();
				Assert.Equal("Button >> COM", get.Hint);
				get.Close();
			}
		});
	}

	[Fact]
	public void SynchronizeGivesFalseWhenTheBoardDoesNotAnswer()
	{
		byte[] reply = new byte[4];
		using (SerialPort port = new SerialPort())
		{
			// The port is never opened, and Synchronize answers false instead of throwing; the
			// reply array keeps its length of 4.
			Assert.False(Command.Synchronize(port, Command.MoveRamToCom(0, 1), ref reply));
		}
		Assert.Equal(4, reply.Length);
	}

	[Fact]
	public void ProjectSavedAndLoadedKeepsNameTitleServosAndMotions()
	{
		Rcb4 project = new Rcb4();
		project.Name = "Walker";
		project.ProjectTitle = "Walk test";
		ServoItem servo = project.GetServoData("Servo07");
		servo.Mode = ICSBase.Modes.Normal;
		servo.Trim = -12;
		Motion motion = new Motion("Walk", 0xB80 + 0x800);
		motion.ButtonData = 0x0010;
		motion.MotionData.Add("3,15,18");
		project.MotionDataCollection.Add(motion.Name, motion);
		string file = Path.GetTempFileName();
		project.Save(file);
		Rcb4 loaded = Rcb4.Load(file);
		// The file is removed before the checks run, so a failing assert leaves no file behind.
		File.Delete(file);

		Assert.Equal("Walker", loaded.Name);
		Assert.Equal("Walk test", loaded.ProjectTitle);
		Assert.Equal(project.ServoConfigParams.AllKeys, loaded.ServoConfigParams.AllKeys);
		ServoItem back = loaded.GetServoData("Servo07");
		Assert.Equal(ICSBase.Modes.Normal, back.Mode);
		Assert.Equal(-12, back.Trim);
		// DeviceNumber 7 comes back for Servo07, and ButtonData 0x0010 reads back as ButtonValue
		// 0x10.
		Assert.Equal(7, back.DeviceNumber);
		Motion m = (Motion)loaded.MotionDataCollection["Walk"];
		Assert.Equal(0xB80 + 0x800, m.Address);
		Assert.Equal(0x10, m.ButtonValue);
		Assert.Equal("3,15,18", m.MotionData[0]);
	}
}
