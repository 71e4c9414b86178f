/*
 * Tests the flowchart canvas without a board: loading an empty step folder, painting steps that
 * have no registered icon, and a repeated play. PassStep supports the play test by adding the
 * current stack frame count to a shared list on every run. For its first 49 runs it returns Empty;
 * on the 50th it calls MyCanvas.MotionStop and returns itself. The play test then checks that all
 * 50 depths are equal, so passes run one after another and do not nest.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Flowchart;
using Flowchart.Activity;
using Xunit;

/// <summary>A step that ends each pass of a play, noting the stack depth, and stops the play at its 50th run.</summary>
public class PassStep : ActivityBase, IActivity
{
	public static List<int> Depths = new List<int>();
	public string BaseName { get { return "PassStep"; } }
	public string Description { get { return "pass"; } }
	public string Group { get { return "Other"; } }
	public object Clone() { return new PassStep(); }
	public DialogResult ShowDialog() { return DialogResult.OK; }

	public override ActivityBase Run()
	{
		// Depths is static and never cleared here, so a test must clear it before a play.
		Depths.Add(new StackTrace().FrameCount);
		if (Depths.Count < 50)
			return Empty;
		// Reached when Add has just made Count 50, so the play stops after exactly 50 runs.
		MyCanvas.MotionStop();
		return this;
	}
}

public class FlowchartTests
{
	[Fact]
	public void LoadOfEmptyFolderRegistersOnlyTheDefaultIcon()
	{
		string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		ActivityInfo info = new ActivityInfo();
		info.Load(dir);
		// An empty folder gives no steps, yet each image list still holds exactly one image.
		Assert.Empty(info.ActivityList);
		Assert.Single(info.SmallImageList.Images);
		Assert.Single(info.LargeImageList.Images);
		Directory.Delete(dir);
	}

	[Fact]
	public void StepsWhoseIconWasNotFoundAreDrawnWithoutOne()
	{
		// No image index is registered for the step, so each box gets no image.
		Canvas canvas = new Canvas { LocalActivityInfo = new ActivityInfo(), Size = new Size(640, 480) };
		canvas.LocalActivityInfo.Items.Add("CodedStep", new CodedStep());
		canvas.GenerateActivity("CodedStep", new Point(10, 10));
		canvas.GenerateActivity("CodedStep", new Point(10, 100));
		// Checking the third box makes the paint also draw a checked box without an icon.
		canvas.GenerateActivity("CodedStep", new Point(10, 200)).Checked = true;
		using (Bitmap bitmap = new Bitmap(640, 480))
		using (Graphics g = Graphics.FromImage(bitmap))
			typeof(Canvas).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(canvas, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 640, 480)) });
	}

	[Fact]
	public void RepeatedPlayRunsEachPassAtTheSameStackDepthUntilStopped()
	{
		Canvas canvas = new Canvas { LocalActivityInfo = new ActivityInfo() };
		canvas.LocalActivityInfo.Items.Add("PassStep", new PassStep());
		canvas.GenerateActivity("PassStep", new Point(10, 10));
		PassStep.Depths.Clear();
		canvas.MotionPlay(true, true);
		Assert.Equal(50, PassStep.Depths.Count);
		// A set of one value means all 50 passes ran at the same depth.
		Assert.Single(new HashSet<int>(PassStep.Depths));
	}
}
