/*
 * Checks that MyUtils bools survive a restart and that a never-stored key reads as false.
 */
using Xunit;

public class MyUtilsTests : GameTest
{
	[Fact]
	public void BoolsAreStoredThroughPlayerPrefsAndKeptOverARestart ()
	{
		MyUtils.SetBool("on", true);
		MyUtils.SetBool("off", false);
		Host.Start();
		Assert.True(MyUtils.GetBool("on"));
		Assert.False(MyUtils.GetBool("off"));
		Assert.False(MyUtils.GetBool("never stored"));
	}
}
