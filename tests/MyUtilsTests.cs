using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MyUtilsTests
{
	[Fact]
	public void BoolsAreStoredThroughPlayerPrefs ()
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
		UnityEngine.Engine.Boot();
		MyUtils.SetBool("on", true);
		MyUtils.SetBool("off", false);
		UnityEngine.Engine.Boot();
		Assert.True(MyUtils.GetBool("on"));
		Assert.False(MyUtils.GetBool("off"));
		Assert.False(MyUtils.GetBool("never stored"));
	}
}
