using System.IO;
using Flowchart.Activity;
using Xunit;

public class FlowchartTests
{
	[Fact]
	public void LoadOfEmptyFolderRegistersOnlyTheDefaultIcon()
	{
		string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		ActivityInfo info = new ActivityInfo();
		info.Load(dir);
		Assert.Empty(info.ActivityList);
		// Even with no steps, each image list holds one image, the default icon.
		Assert.Single(info.SmallImageList.Images);
		Assert.Single(info.LargeImageList.Images);
		Directory.Delete(dir);
	}
}
