/*
 * Tests loading step plug-ins into ActivityInfo, and saving and reloading a chart built from them.
 * LoadToolBox walks up from the test's base folder to the folder holding HeartToHeart4.slnx, then
 * loads the folder of the first Wait.dll found under its bin folder. The load tests check that
 * every expected step name is registered, and that a DLL which is not a plug-in is reported and
 * passed over. Join links two steps with a Line that both steps and the canvas's line table
 * record. The chart test saves three linked steps and compares the reloaded steps and lines by
 * GUID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Extensions.Collections;
using Flowchart;
using Flowchart.Activity;
using LanraTro.Rcb4;
using Xunit;

public class PluginTests
{
	/// <summary>Loads the tool-box folder the step projects build into (the one holding Wait.dll under the root bin).</summary>
	private static ActivityInfo LoadToolBox()
	{
		DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
		while (!File.Exists(Path.Combine(root.FullName, "HeartToHeart4.slnx"))) root = root.Parent;
		// Throws if no Wait.dll has been built; when several are found, the first one listed is
		// used.
		string wait = Directory.GetFiles(Path.Combine(root.FullName, "bin"), "Wait.dll", SearchOption.AllDirectories)[0];
		ActivityInfo info = new ActivityInfo();
		info.Load(Path.GetDirectoryName(wait));
		return info;
	}

	[Fact]
	public void ToolBoxLoadRegistersEveryBuiltStep()
	{
		// Calc/UCalc and Remix/URemix are pairs whose names contain one another.
		string[] steps = { "SingleServo", "CmpButton", "Wait", "Pos", "Free", "Hold", "Calc", "UCalc", "URemix", "Remix", "SetValue", "CmpAD" };
		// The loaded keys may hold more names than these, but every listed name must be among
		// them.
		Assert.Superset(new HashSet<string>(steps), new HashSet<string>(LoadToolBox().Items.AllKeys));
	}

	[Fact]
	public void ToolBoxLoadGoesOnPastADllThatIsNoPlugIn()
	{
		string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		// A file with a plug-in's extension whose content is not an assembly the load can use.
		File.WriteAllBytes(Path.Combine(dir, "Native.dll"), new byte[] { 0x7F, 0x45, 0x4C, 0x46, 2, 1, 1, 0 });
		// Copies the built Wait plug-in from its loaded Path, so the folder holds exactly one real
		// plug-in beside the bad file.
		File.Copy(((IActivity)LoadToolBox().Items["Wait"]).Path, Path.Combine(dir, "Wait.dll"));
		ActivityInfo info = new ActivityInfo();
		UiTesting.OnUiThread(() =>
		{
			// The load reports the DLL in a message box, closed here as the user would.
			Timer answer = new Timer { Interval = 10 };
			answer.Tick += (s, e) =>
			{
				foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
					if (open.GetType().Name == "MessageBoxForm") open.Close();
			};
			answer.Start();
			info.Load(dir);
			answer.Stop();
		});
		Directory.Delete(dir, true);
		// Only the real plug-in is registered; the bad file adds no key.
		Assert.Equal(new[] { "Wait" }, info.Items.AllKeys);
	}

	private static void Join(Canvas canvas, ActivityBase from, ActivityBase to, Line.ConnectModes mode)
	{
		// The line runs straight from the centre of one step to the centre of the other.
		Line line = new Line(Guid.NewGuid()) { Path = new[] { from.Center, to.Center }, From = from, To = to, ConnectMode = mode };
		from.Lines.Add(line);
		to.Lines.Add(line);
		canvas.Lines.Add(line.GUID.ToString(), line);
	}

	[Fact]
	public void ChartOfStepsKeepsCodeLinesAndFlagsThroughSaveAndLoad()
	{
		ActivityInfo info = LoadToolBox();
		Canvas canvas = new Canvas { LocalActivityInfo = info, Size = new Size(640, 480) };
		ActivityBase wait = canvas.GenerateActivity("Wait", new Point(10, 10), new ByteList(Command.MoveComToRam(0x3C, new byte[] { 15, 0 })).CommaText, "x", "y");
		ActivityBase pos = canvas.GenerateActivity("Pos", new Point(10, 100), new ByteList(Command.RunConstFrameServo(new Dictionary<int, int> { { -1, 30 }, { 3, 7000 } })).CommaText);
		ActivityBase cmp = canvas.GenerateActivity("CmpButton", new Point(10, 200), "a", "b");
		// Only this step is flagged by hand; its End flag and hint must survive the round trip.
		cmp.MotionFlag = ActivityBase.MotionFlags.End;
		cmp.Hint = "if button";
		Join(canvas, wait, pos, Line.ConnectModes.Normal);
		Join(canvas, pos, cmp, Line.ConnectModes.Normal);
		Join(canvas, cmp, wait, Line.ConnectModes.True);
		string file = Path.GetTempFileName();
		canvas.SaveXml(file);

		Canvas loaded = new Canvas { LocalActivityInfo = info };
		// Another program has the chart open for reading.
		using (File.OpenRead(file))
			Assert.True(loaded.LoadXml(file));
		File.Delete(file);
		Assert.Equal(3, loaded.Activities.Count);
		// The first step is never flagged here, yet on the saved canvas it is expected to carry
		// Start.
		Assert.Equal(ActivityBase.MotionFlags.Start, wait.MotionFlag);
		foreach (ActivityBase a in canvas.Activities.AllValues)
		{
			// The lookup by the original GUID string shows that loading keeps each step's GUID.
			ActivityBase b = (ActivityBase)loaded.Activities[a.GUID.ToString()];
			Assert.Equal(((IActivity)a).BaseName, ((IActivity)b).BaseName);
			Assert.Equal(a.ProgramCode.ToStringArray(), b.ProgramCode.ToStringArray());
			Assert.Equal(a.MotionFlag, b.MotionFlag);
			Assert.Equal(a.Hint, b.Hint);
		}
		Assert.Equal(3, loaded.Lines.Count);
		foreach (Line l in canvas.Lines.AllValues)
		{
			Line m = (Line)loaded.Lines[l.GUID.ToString()];
			// Each reloaded line must join the same two steps in the same direction and keep its
			// connect mode.
			Assert.Equal(new[] { l.From.GUID, l.To.GUID }, new[] { m.From.GUID, m.To.GUID });
			Assert.Equal(l.ConnectMode, m.ConnectMode);
		}
	}
}
