// The Spa and Mask level played panel by panel with the pointer, its manager, the video lock, and the small behaviours placed there.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SpaTests : GameTest
{
	const string Shampoo = "Panels/ShampooPanel/", Steamer = "Panels/SteamerPanel/", Soap = "Panels/SoapPanel/";
	const string Mask = "Panels/MaskPanel/", Towel = "Panels/TowelPanel/";

	/// <summary>
	/// Every test starts in the SpaAndMask scene, reached from the selection screen as a player
	/// would.
	/// </summary>
	public SpaTests () { ToScene("SpaAndMask"); }

	static T Tool<T> (string path) { return Find(path).GetComponent<T>(); }

	/// <summary>
	/// The eyes' sprite name, such as "Eyes/Closed" during a blink.
	/// </summary>
	static string EyeSprite () { return Find("Character/Eyes").GetComponent<SpriteRenderer>().sprite.name; }

	// the panels before the one under test end as their last tool ends them
	static void SkipTo (params string[] endMessages) { foreach (string end in endMessages) Run("call SpaManager " + end); }

	/// <summary>
	/// Each rub is a move by (dx, dy) and straight back, so the pointer ends on the spot again;
	/// Rub(path, 8, 0.8, 0) makes 16 moves.
	/// </summary>
	static void Rub (string path, int times, float dx, float dy)
	{
		Run("moveto " + path);
		for (int i = 0; i < times; i++) Run("moveby " + dx + " " + dy + " 3", "moveby " + -dx + " " + -dy + " 3");
	}

	[Fact]
	public void ShampooThenShowerWetsTheHairWashesEveryBubbleAndStartsTheSteamer ()
	{
		Run("press " + Shampoo + "ShampooTool");
		// Six spots are enough: once the shampoo is let go all 18 spots show bubbles and the eyes
		// are closed.
		foreach (int spot in new[] { 1, 6, 12, 7, 13, 18 }) Run("moveto " + Shampoo + "ShampooSpots/Spot" + spot);
		Run("release", "wait 1");
		Assert.True(Shown("Character/ClosedEyes"));
		Assert.All(Enumerable.Range(1, 18), i => Assert.True(Shown(Shampoo + "ShampooSpots/Spot" + i + "/Bubbles")));

		// the shower leaves a bubble and is back at once: the bubble fades at the one pace
		Run("press " + Shampoo + "ShowerTool", "moveto " + Shampoo + "ShampooSpots/Spot1", "moveby -2.45 -2.51", "wait 0.03", "moveby 2 0 1", "moveby -2 0 1", "wait 0.3");
		// A brief pass leaves the bubble more than half opaque.
		Assert.True(Find(Shampoo + "ShampooSpots/Spot1/Bubbles").GetComponent<SpriteRenderer>().color.a > 0.5f);
		// Each spot gets 1.2 s with the shower at offset (-2.45, -2.51), 21.6 s for all 18, after
		// which every bubble object is gone, the hair is wet and the steamer may move.
		for (int i = 1; i <= 18; i++) Run("moveto " + Shampoo + "ShampooSpots/Spot" + i, "moveby -2.45 -2.51", "wait 1.2");
		Run("release", "wait 1");
		Assert.True(Shown("Character/Hair/WetHair"));
		Assert.False(Shown("Character/Hair/InitialHair"));
		Assert.All(Enumerable.Range(1, 18), i => Assert.Null(Find(Shampoo + "ShampooSpots/Spot" + i + "/Bubbles")));
		Assert.False(Shown("Panels/ShampooPanel"));
		Assert.True(Shown("Character/Eyes"));
		Assert.True(Tool<SMS_SAM_SteamerTool>(Steamer + "SteamerTool").canMove);
	}

	[Fact]
	public void ToolsWaitForTheOneBeforeThem ()
	{
		// While no spot has bubbles the shower stays put, still in its place after 1.5 s of
		// dragging.
		Vector3 place = Find(Shampoo + "ShowerTool").transform.position;
		Run("press " + Shampoo + "ShowerTool", "moveto " + Shampoo + "ShampooSpots/Spot1", "moveby -2.45 -2.51", "wait 1.5");
		Assert.Equal(place, Find(Shampoo + "ShowerTool").transform.position);
		// Shampoo on one spot bubbles Spot1 only, and the shower stays unable to move.
		Run("release", "press " + Shampoo + "ShampooTool", "moveto " + Shampoo + "ShampooSpots/Spot1", "release", "wait 1");
		Assert.True(Shown(Shampoo + "ShampooSpots/Spot1/Bubbles"));
		Assert.False(Shown(Shampoo + "ShampooSpots/Spot18/Bubbles"));
		Assert.False(Tool<SMS_SAM_ShowerForShampooTool>(Shampoo + "ShowerTool").canMove);
	}

	[Fact]
	public void SteamerThenRemoverPullsEachPimpleAndCottonStickRubsEachSplashAway ()
	{
		SkipTo("EndShampooAndShowerPanel");
		// Dropping the steamer on its collider brings back InitialHair within 3 s.
		Run("drag " + Steamer + "SteamerTool " + Steamer + "SteamerCollider", "wait 3");
		Assert.True(Shown("Character/Hair/InitialHair"));
		for (int i = 1; i <= 5; i++)
		{
			// Each pimple needs the remover held 0.5 s, moved 0.3, held 1 s more and let go; then
			// its Splash shows and the Pimple sprite hides.
			Run("press " + Steamer + "PimpleRemoverTool", "moveto " + Steamer + "Pimples/Pimple" + i, "wait 0.5", "moveby 0.3 0", "wait 1", "release", "wait 0.5");
			Assert.True(Shown(Steamer + "Pimples/Pimple" + i + "/Splash"));
			Assert.False(Shown(Steamer + "Pimples/Pimple" + i + "/Pimple"));
		}
		Run("press " + Steamer + "CottonStickTool");
		// Eight rubs of 0.8 on each pimple remove every Pimple object, end the panel and let the
		// soap tool move.
		for (int i = 1; i <= 5; i++) Rub(Steamer + "Pimples/Pimple" + i, 8, 0.8f, 0);
		Run("release", "wait 1");
		Assert.All(Enumerable.Range(1, 5), i => Assert.Null(Find(Steamer + "Pimples/Pimple" + i)));
		Assert.False(Shown("Panels/SteamerPanel"));
		Assert.True(Tool<SMS_SAM_SoapTool>(Soap + "SoapTool").canMove);
	}

	[Fact]
	public void SoapSpongeAndShowerTakeTheFaceMarksAwayAndStartTheMask ()
	{
		SkipTo("EndShampooAndShowerPanel", "EndSteamerAndPimplePanel");
		Run("press " + Soap + "SoapTool");
		// Soaping four spots gives bubbles on Spot8 too.
		foreach (int spot in new[] { 1, 4, 8, 5 }) Run("moveto " + Soap + "SoapSpots/Spot" + spot);
		Run("release", "wait 1", "press " + Soap + "SpongeTool");
		Assert.True(Shown(Soap + "SoapSpots/Spot8/Bubbles"));
		// Eleven vertical rubs per spot leave Spot3's bubbles under half alpha and hide the face
		// marks.
		for (int i = 1; i <= 8; i++) Rub(Soap + "SoapSpots/Spot" + i, 11, 0, 0.8f);
		Run("release", "wait 1");
		Assert.True(Find(Soap + "SoapSpots/Spot3/Bubbles").GetComponent<SpriteRenderer>().color.a < 0.5f);
		Assert.False(Shown("Character/FaceMarks"));

		// the shower leaves a spot and is back at once: the bubbles fade at the one pace
		Run("press " + Soap + "ShowerTool", "moveto " + Soap + "SoapSpots/Spot1", "wait 0.3");
		float alpha = Find(Soap + "SoapSpots/Spot1/Bubbles").GetComponent<SpriteRenderer>().color.a;
		Run("moveby 0 2 1", "moveby 0 -2 1", "wait 1");
		Assert.True(alpha - Find(Soap + "SoapSpots/Spot1/Bubbles").GetComponent<SpriteRenderer>().color.a < 0.1f);
		// 4 s on each of spots 1 to 4 and quick passes on 3 and 4 still leave the panel open; only
		// after spots 5 to 8 get 4 s each are all bubbles gone.
		foreach (int spot in new[] { 1, 2, 3, 4 }) Run("moveto " + Soap + "SoapSpots/Spot" + spot, "wait 4");
		foreach (int spot in new[] { 3, 4, 3, 4 }) Run("moveto " + Soap + "SoapSpots/Spot" + spot, "wait 0.2");
		Assert.True(Shown("Panels/SoapPanel"));
		foreach (int spot in new[] { 8, 7, 6, 5 }) Run("moveto " + Soap + "SoapSpots/Spot" + spot, "wait 4");
		Run("release", "wait 1");
		Assert.All(Enumerable.Range(1, 8), i => Assert.Null(Find(Soap + "SoapSpots/Spot" + i + "/Bubbles")));
		Assert.False(Shown("Panels/SoapPanel"));
		Assert.True(Tool<SMS_SAM_MaskBrush>(Mask + "MaskBrush").canMove);
	}

	[Fact]
	public void HoneyMaskIsPaintedCoveredWashedOffAndFollowedByGlowAndRoseWater ()
	{
		SkipTo("EndShampooAndShowerPanel", "EndSteamerAndPimplePanel", "EndSoapSpongeAndShowerPanel");
		// The brush starts at (-1.2, 1.5) from the mask and sweeps six rows of 2.4, stepping 0.6
		// down, laying over 200 circles.
		Run("press " + Mask + "MaskBrush", "moveto Character/Masks/HoneyMask", "moveby -1.2 1.5 5");
		for (int row = 0; row < 6; row++) Run("moveby " + (row % 2 == 0 ? 2.4 : -2.4) + " 0 40", "moveby 0 -0.6 5");
		Run("release", "wait 1");
		Assert.True(Shown("Character/Masks/HoneyMask"));
		Assert.True(Shown("Character/ClosedEyes"));
		Assert.True(Find("Character/MaskCircles/ParentOfChilds").transform.childCount > 200);

		// Each tray item dragged to its spot becomes that spot's child.
		foreach (var (item, eye) in new[] { ("RightFruit", "RightSideEye"), ("LeftFruit", "LeftSideEye"), ("TopEyepad", "RightSideEyepad"), ("LowerEyepad", "LeftSideEyepad") })
		{
			Run("drag " + Mask + "FruitTray/" + item + " " + Mask + eye, "wait 0.6");
			Assert.NotNull(Find(Mask + eye + "/" + item));
		}
		Run("press " + Mask + "MaskShower", "moveto Character/Masks/HoneyMask", "moveby -1 1.5 5");
		// Four rows of 2, stepping 1 down, wash every circle away within 2 s and show the left
		// hint.
		for (int row = 0; row < 4; row++) Run("moveby " + (row % 2 == 0 ? 2 : -2) + " 0 20", "moveby 0 -1 5");
		Run("release", "wait 2");
		Assert.Equal(0, Find("Character/MaskCircles/ParentOfChilds").transform.childCount);
		Assert.True(Shown(Mask + "LeftHint"));

		// Each item pulled (2, -2) off its spot goes away; 1.5 s later LeftFruit no longer exists.
		foreach (string item in new[] { "RightSideEye/RightFruit", "LeftSideEye/LeftFruit", "RightSideEyepad/TopEyepad", "LeftSideEyepad/LowerEyepad" })
			Run("press " + Mask + item, "moveby 2 -2", "release", "wait 0.3");
		Run("wait 1.5");
		Assert.Null(Find(Mask + "LeftSideEye/LeftFruit"));
		Run("press " + Mask + "GlowPuffTool");
		// The puff passes spots 1 to 4 and then 8 down to 5, showing Spot5's particle and hiding
		// the honey mask.
		foreach (int spot in new[] { 1, 2, 3, 4, 8, 7, 6, 5 }) Run("moveto " + Mask + "GlowSpots/Spot" + spot);
		Run("release", "wait 1");
		Assert.True(Shown(Mask + "GlowSpots/Spot5/Particle"));
		Assert.False(Shown("Character/Masks/HoneyMask"));

		for (int spot = 1; spot <= 3; spot++)
		{
			// Placing the rose water on a spot removes its hint and leaves the tool under that
			// spot, where it is tapped three times.
			Run("press " + Mask + "RoseWaterTool", "moveto " + Mask + "RoseSpots/Spot" + spot, "release", "wait 0.5");
			Assert.Null(Find(Mask + "RoseSpots/Spot" + spot + "/Hint"));
			for (int spray = 0; spray < 3; spray++) Run("tap " + Mask + "RoseSpots/Spot" + spot + "/RoseWaterTool", "wait 0.5");
			Run("wait 1");
		}
		Assert.False(Shown("Panels/MaskPanel"));
		// The blower is of the steamer's class, so its canMove tells that the towel panel has
		// started.
		Assert.True(Tool<SMS_SAM_SteamerTool>(Towel + "BlowerTool").canMove);
	}

	[Fact]
	public void BlowerStraightensTheHairAndTheTowelComesOffEndingTheLevelWithMakeUpUnlocked ()
	{
		SkipTo("EndShampooAndShowerPanel", "EndSteamerAndPimplePanel", "EndSoapSpongeAndShowerPanel", "EndHoneyMaskPanel");
		// Dropping the blower on the towel panel's collider straightens the hair within 2.5 s.
		Run("drag " + Towel + "BlowerTool " + Towel + "SteamerCollider", "wait 2.5");
		Assert.True(Shown("Character/Hair/StraightHair"));
		// Placing the towel hides the straight hair and shows a detach hint without unlocking
		// MakeUp yet.
		Run("press " + Towel + "TowelTool", "moveto " + Towel + "TowelCollider 5", "release", "wait 1");
		Assert.False(Shown("Character/Hair/StraightHair"));
		Assert.True(Shown(Towel + "TowelCollider/TowelTool/DetachHint"));
		Assert.False(MyUtils.GetBool(MyConstants.MAKE_UP));

		// Pulling the towel (3, -3) off shows the hair and stores MAKE_UP at once; 1.5 s later the
		// selection screen shows Makeup no longer grey.
		Run("press " + Towel + "TowelCollider/TowelTool", "moveby 3 -3", "release");
		Assert.True(Shown("Character/Hair/StraightHair"));
		Assert.True(MyUtils.GetBool(MyConstants.MAKE_UP));
		Run("wait 1.5");
		Assert.Equal("SMS_SelectionScreen", Scene);
		Assert.False(Shown("Modes/Makeup/Gray"));
	}

	[Fact]
	public void ManagerShowsOnePanelAtATimeAndHandsOnAtEachEnd ()
	{
		string[] panels = { "ShampooPanel", "SteamerPanel", "SoapPanel", "MaskPanel", "TowelPanel" };
		string[] ends = { "EndShampooAndShowerPanel", "EndSteamerAndPimplePanel", "EndSoapSpongeAndShowerPanel", "EndHoneyMaskPanel" };
		string[] starters = { Steamer + "SteamerTool", Soap + "SoapTool", Mask + "MaskBrush", Towel + "BlowerTool" };
		// At start only the shampoo panel is shown and the shampoo tool may move.
		Assert.Equal(new[] { true, false, false, false, false }, panels.Select(p => Shown("Panels/" + p)));
		Assert.True(Tool<SMS_SAM_ShampooTool>(Shampoo + "ShampooTool").canMove);
		for (int i = 0; i < 4; i++)
		{
			// EyeClose comes first so each end is seen to open the eyes again; for i = 0 only
			// panels[1], SteamerPanel, is shown and the steamer tool's TweenScale is on.
			Run("call SpaManager EyeClose", "call SpaManager " + ends[i]);
			Assert.Equal(panels.Select((p, j) => j == i + 1), panels.Select(p => Shown("Panels/" + p)));
			Assert.True(Find(starters[i]).GetComponent<TweenScale>().enabled);
			Assert.True(Shown("Character/Eyes"));
			Assert.False(Shown("Character/ClosedEyes"));
		}
		// 80 samples span 4 s, long enough for the eyes to blink shut at least once.
		Assert.Contains("Eyes/Closed", Sample(80, EyeSprite));
		Run("call SpaManager EndBlowerAndTowelPanel");
		Assert.True(Shown(Towel + "TowelTool/DetachHint"));
	}

	[Fact]
	public void VideoLockedToolStaysLockedWhileNoVideoIsShown ()
	{
		Vector3 place = Find("Extras/LockedTool").transform.position;
		// With no video result set the icon stays after 2 s and the locked tool does not follow
		// the pointer.
		Run("call Extras/VideoLock VideoIconPointerDown", "wait 2");
		Assert.Contains("ads: rewarded video", Output);
		Assert.True(Shown("Extras/VideoLock/VideoIcon"));
		Run("press Extras/LockedTool", "moveby 2 0", "release");
		Assert.Equal(place, Find("Extras/LockedTool").transform.position);
	}

	[Fact]
	public void VideoLockedToolCanBeTriedAgainAfterASkippedVideoIsUnlockedOnceOneWasShownAndThenReturnsWhenLetGo ()
	{
		Vector3 place = Find("Extras/LockedTool").transform.position;
		Run("call Extras/VideoLock VideoIconPointerDown");
		// The result is set after the request, during the 2 s wait: Skipped keeps the icon, Shown
		// on a second try removes it and frees the tool, which follows the pointer by 2 and is
		// back 0.5 s after release.
		AdsController.videoResult = "Skipped";
		Run("wait 2");
		Assert.True(Shown("Extras/VideoLock/VideoIcon"));
		Run("call Extras/VideoLock VideoIconPointerDown");
		AdsController.videoResult = "Shown";
		Run("wait 2");
		Assert.False(Shown("Extras/VideoLock/VideoIcon"));
		Run("press Extras/LockedTool", "moveby 2 0");
		Assert.Equal(place.x + 2, Find("Extras/LockedTool").transform.position.x, 2);
		Run("release", "wait 0.5");
		Assert.Equal(place, Find("Extras/LockedTool").transform.position);
	}

	[Fact]
	public void EyesBlinkTrayItemsTakeTheTrayScaleExtraEyebrowsArePluckedAndThePlainShowerReturns ()
	{
		// 120 samples span 6 s: all three eye sprites turn up and the sparkle is seen both on and
		// off.
		var seen = Sample(120, () => (eye: EyeSprite(), sparkle: Find("Character/Eyes/Sparkle").GetComponent<SpriteRenderer>().enabled));
		Assert.Superset(new HashSet<string> { "Eyes/Open", "Eyes/HalfOpen", "Eyes/Closed" }, seen.Select(s => s.eye).ToHashSet());
		Assert.Equal(2, seen.Select(s => s.sparkle).Distinct().Count());

		// Collided plucks the extra eyebrows: the hint goes, the tag becomes Untagged and the
		// collider is disabled.
		Run("call Character/ExtraEyebrows Collided", "wait 0.1");
		Assert.Null(Find("Character/ExtraEyebrows/Hint"));
		Assert.Equal("Untagged", Find("Character/ExtraEyebrows").tag);
		Assert.False(Find("Character/ExtraEyebrows").GetComponent<BoxCollider2D>().enabled);

		Vector3 place = Find("Extras/PlainShower").transform.position;
		// The plain shower follows the pointer exactly and is back in place 0.3 s after release.
		Run("press Extras/PlainShower", "moveby 2 1");
		Assert.Equal(place + new Vector3(2, 1, 0), Find("Extras/PlainShower").transform.position);
		Run("release", "wait 0.3");
		Assert.Equal(place, Find("Extras/PlainShower").transform.position);

		SkipTo("EndShampooAndShowerPanel", "EndSteamerAndPimplePanel", "EndSoapSpongeAndShowerPanel");
		// The fruit keeps scale 1 until CanMove; then over 1 s, 20 samples, its scale swings
		// between about 0.8 and 0.88.
		Assert.Equal(1, Find(Mask + "FruitTray/LeftFruit").transform.localScale.x, 2);
		Run("wait 0.5", "call " + Mask + "FruitTray/LeftFruit CanMove");
		var scales = Sample(20, () => Find(Mask + "FruitTray/LeftFruit").transform.localScale.x);
		Assert.InRange(scales.Min(), 0.799f, 0.82f);
		Assert.InRange(scales.Max(), 0.86f, 0.881f);
	}

	[Fact]
	public void ErrorsArePrintedAndTheGameGoesOn ()
	{
		// Each bad command prints an error line and the rest still run; the unknown scene name
		// leaves SpaAndMask loaded.
		Run("call SpaManager NoSuchMessage", "bogus", "show Nowhere", "call Canvas/Settings HomeButtonClick NoSuchScene", "tap", "wait 0.1");
		Assert.Contains("error: SendMessage NoSuchMessage has no receiver! (SpaManager)", Output);
		Assert.Contains("error: tap: missing argument", Output);
		Assert.Contains("error: bogus: unknown command bogus", Output);
		Assert.Contains("error: show Nowhere: no object at Nowhere", Output);
		Assert.Contains("error: Level 'NoSuchScene' couldn't be loaded", Output);
		Assert.Equal("SMS_SpaAndMask", Scene);

		// A second EndHoneyMaskPanel prints an IndexOutOfRangeException, and the ad request after
		// it shows commands are still carried out.
		SkipTo("EndShampooAndShowerPanel", "EndSteamerAndPimplePanel", "EndSoapSpongeAndShowerPanel", "EndHoneyMaskPanel", "EndHoneyMaskPanel");
		Assert.Contains("error: IndexOutOfRangeException", Output);
		Run("call Extras/VideoLock VideoIconPointerDown");
		Assert.Contains("ads: rewarded video", Output);
	}
}
