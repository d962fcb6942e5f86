// The Makeup scene: its modes, tools, side bars and studio, and the small behaviours placed there.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MakeupTests : GameTest
{
	/// <summary>
	/// Page1 of the bottom bar is in view at first and each ScrollRight moves one page on, so
	/// Scroll(3) reaches Page4, Scroll(6) Page7 and Scroll(7) Page8.
	/// </summary>
	const string Pages = "Bars/MakeupBottomBar/Scroll/", Bars = "Canvas/SideBars/MakeupSideBar/";
	const string DressBars = "Canvas/SideBars/DressupSideBar/", StudioBars = "Canvas/SideBars/StudioSideBar/";

	// MakeUp is open once the spa level was played; the other modes once the Makeup scene showed them
	static void Open (string mode, params string[] unlocked)
	{
		Run("wait 1");
		// MAKE_UP is always appended, so Open("Makeup") unlocks only Makeup, while Open("DressUp",
		// MyConstants.DRESS_UP) sets DRESS_UP and MAKE_UP.
		foreach (string key in unlocked.Append(MyConstants.MAKE_UP)) MyUtils.SetBool(key, true);
		Run("call MainmenuManager PlayButtonMethod", "wait 3", "tap Modes/" + mode, "wait 6");
		// Every mode button leads to the same SMS_Makeup scene, and the stored mode decides what
		// it shows.
		Assert.Equal("SMS_Makeup", Scene);
	}

	static void Scroll (int pages) { for (int i = 0; i < pages; i++) Run("call MakeupManager ScrollRight", "wait 0.6"); }

	/// <summary>
	/// The stroke sweeps 0.4 right and 0.8 left, ending 0.4 left of the area's centre, which lays
	/// more than five circles in the lipstick test.
	/// </summary>
	static void Paint (string tool, string area) { Run("press " + tool, "moveto " + area, "moveby 0.4 0", "moveby -0.8 0", "release"); }

	[Fact]
	public void LipstickPaintsItsPickedColourOnTheLipsReturnsWhenLetGoAndKeyAClears ()
	{
		Open("Makeup");
		Run("wait 1");
		Vector3 place = Find(Pages + "Page1/LipstickTool").transform.position;
		// Picking colour 3 swaps the tool's tip to Colour3 and hides Colour1 before anything is
		// painted.
		Run("call " + Bars + "SideBarLipstick ChangeMaskImage 3");
		Assert.True(Shown(Pages + "Page1/LipstickTool/Colour3"));
		Assert.False(Shown(Pages + "Page1/LipstickTool/Colour1"));
		Paint(Pages + "Page1/LipstickTool", "Character/Face/Lips");
		Transform circles = Find("Character/Face/Lips/LipstickToolCircles/ParentOfChilds").transform;
		Assert.True(circles.childCount > 5);
		// Circles are cloned from the picked colour's prefab, so the first child's name tells
		// which colour was painted.
		Assert.Equal("LipstickToolCircle3(Clone)", circles.GetChild(0).name);
		Assert.True(Shown("Character/Face/Lips/Colour3"));
		Run("wait 0.3");
		Assert.Equal(place, Find(Pages + "Page1/LipstickTool").transform.position);
		Assert.False(Shown(Pages + "Page1/LipstickTool/Moveable"));
		// Key A removes ParentOfChilds itself, not just its children; the 0.1 s wait gives the
		// game a frame to carry it out.
		Run("key A", "wait 0.1");
		Assert.Null(Find("Character/Face/Lips/LipstickToolCircles/ParentOfChilds"));
	}

	[Fact]
	public void EyeLinerStylePickedOnItsPageShowsItsHintAndClearsTheLastDrawing ()
	{
		Open("Makeup");
		Scroll(3);
		Assert.True(Shown(Bars + "SideBarEyeLiner"));
		Assert.False(Shown(Bars + "SideBarLipstick"));
		// The hint shows only while the tool is held over the eye liner; letting go hides it and
		// the moveable tip.
		Run("press " + Pages + "Page4/EyeLinerTool", "moveto Character/Face/EyeLiner", "moveby 0.5 0");
		Assert.True(Shown(Pages + "Page4/EyeLinerTool/Hint"));
		Run("release");
		Assert.False(Shown(Pages + "Page4/EyeLinerTool/Hint"));
		Assert.False(Shown(Pages + "Page4/EyeLinerTool/Moveable"));
		Assert.True(Find("Character/Face/EyeLiner/EyeLinerToolCircles/ParentOfChilds").transform.childCount > 0);

		// Picking style 2 shows Style2 and its hint, hides Style1 and throws away the drawing made
		// before.
		Run("call " + Bars + "SideBarEyeLiner ChangeMaskImage 2");
		Assert.True(Shown("Character/Face/EyeLiner/Style2"));
		Assert.False(Shown("Character/Face/EyeLiner/Style1"));
		Assert.True(Shown("Canvas/Hints/EyeLinerHint2"));
		Assert.Null(Find("Character/Face/EyeLiner/EyeLinerToolCircles/ParentOfChilds"));
		Run("wait 1");
		Assert.False(Shown("Canvas/Hints"));
		// On the next page the eye lashes hint replaces the eye liner one, and the eyebrow bar's
		// Item2 carries no Lock.
		Run("call MakeupManager ScrollRight", "wait 0.6", "call " + Bars + "SideBarEyeLashes ChangeMaskImage 3");
		Assert.True(Shown("Canvas/LashesHints/EyeLashesHint3"));
		Assert.False(Shown("Canvas/Hints/EyeLinerHint2"));
		Assert.Null(Find(Bars + "SideBarEyebrows/Scroll/Content/Item2/Lock"));
	}

	[Fact]
	public void RemoverTakesTheLipstickOffAndTheMaskBrushesPaintTheFace ()
	{
		Open("Makeup");
		Run("wait 1");
		Paint(Pages + "Page1/LipstickTool", "Character/Face/Lips");
		Scroll(6);
		Paint(Pages + "Page7/RemoverTool", "Character/Face/Lips");
		Run("wait 0.1");
		// Unlike key A, the remover keeps ParentOfChilds and empties it, so the count is 0 rather
		// than Find giving null.
		Assert.Equal(0, Find("Character/Face/Lips/LipstickToolCircles/ParentOfChilds").transform.childCount);

		Paint(Pages + "Page7/MaskBrush", "Character/Face/FaceMask");
		Assert.True(Find("Character/Face/FaceMask/MaskBrushCircles/ParentOfChilds").transform.childCount > 5);
		// After key W the second brush paints with clones of its colour-2 prefab.
		Run("key W");
		Paint(Pages + "Page7/MaskBrush2", "Character/Face/FaceMask");
		Assert.Equal("MaskBrush2Circle2(Clone)", Find("Character/Face/FaceMask/MaskBrush2Circles/ParentOfChilds").transform.GetChild(0).name);
	}

	[Fact]
	public void FaceItemSideBarSlidesInAndAFreeItemCrossFadesIn ()
	{
		Open("Makeup");
		Scroll(7);
		// The Page8 tool slides its face-item side bar in to local x = 0 within 0.8 s.
		Run("tap " + Pages + "Page8/EyesTool", "wait 0.8");
		Assert.Equal(0, Find(Bars + "FaceItems/SideBarEyes").transform.localPosition.x, 2);
		Assert.True(Shown(Bars + "FaceItems/SideBarEyes"));
		// A free item plays the finish particle at once and cross-fades in: 3.7 s later Eye5 is at
		// full alpha and Eye1 is hidden.
		Run("call " + Bars + "FaceItems/SideBarEyes ChangeEye 5", "wait 0.2");
		Assert.True(Shown("Character/Face/Eyes/FinishParticle"));
		Run("wait 3.5");
		Assert.True(Shown("Character/Face/Eyes/Eye5"));
		Assert.Equal(1, Find("Character/Face/Eyes/Eye5").GetComponent<SpriteRenderer>().color.a, 2);
		Assert.False(Shown("Character/Face/Eyes/Eye1"));
	}

	[Fact]
	public void LockedItemAsksForAVideoAndOpensOnlyOnceTheVideoWasShown ()
	{
		Open("Makeup");
		Scroll(7);
		// With no video result the locked item 7 only prints the rewarded video line; the lock,
		// the stored flag and the worn crown stay unchanged.
		Run("tap " + Pages + "Page8/CrownsTool", "wait 0.8", "call " + Bars + "FaceItems/SideBarCrowns ChangeCrowns 7", "wait 3");
		Assert.Contains("ads: rewarded video", Output);
		Assert.True(Shown(Bars + "FaceItems/SideBarCrowns/Scroll/Content/Item7/Lock"));
		Assert.False(MyUtils.GetBool("Crown7"));
		Assert.False(Shown("Character/Face/Crowns/Crown7"));

		// With the result "Shown", the second pick removes the lock and stores Crown7 without
		// wearing it; only the third pick puts Crown7 on and hides Crown1.
		AdsController.videoResult = "Shown";
		Run("call " + Bars + "FaceItems/SideBarCrowns ChangeCrowns 7", "wait 3");
		Assert.False(Shown(Bars + "FaceItems/SideBarCrowns/Scroll/Content/Item7/Lock"));
		Assert.True(MyUtils.GetBool("Crown7"));
		Run("call " + Bars + "FaceItems/SideBarCrowns ChangeCrowns 7", "wait 3.5");
		Assert.True(Shown("Character/Face/Crowns/Crown7"));
		Assert.False(Shown("Character/Face/Crowns/Crown1"));
	}

	[Theory]
	[InlineData("Makeup", "MakeupBg", 1)]
	[InlineData("DressUp", "DressUpBg", 0.2f)]
	[InlineData("Studio", "StudioBg", 0.17f)]
	public void SceneOpensInTheStoredMode (string mode, string background, float zoom)
	{
		// Both other modes are unlocked so that any of the three buttons may be tapped.
		Open(mode, MyConstants.DRESS_UP, MyConstants.STUDIO);
		Run("wait 1");
		// Exactly one background is shown, and the character's scale x gives each mode's zoom: 1,
		// 0.2 or 0.17.
		Assert.Equal(new[] { background }, new[] { "MakeupBg", "DressUpBg", "StudioBg" }.Where(Shown));
		Assert.Equal(zoom, Find("Character").transform.localScale.x, 2);
	}

	[Fact]
	public void ModeButtonsSwitchBarsAndZoomAndStoreTheModeAndTheScrollMovesBetweenSideBars ()
	{
		Open("Makeup");
		// After key C the pages sit one page left, at x = -6, with the eye shade bar shown; key V
		// brings the lipstick bar back.
		Run("wait 2", "key C", "wait 0.6");
		Assert.Equal(-6, Find(Pages.TrimEnd('/')).transform.localPosition.x, 2);
		Assert.True(Shown(Bars + "SideBarEyeShade"));
		Assert.False(Shown(Bars + "SideBarLipstick"));
		Run("key V", "wait 0.6");
		Assert.True(Shown(Bars + "SideBarLipstick"));

		// The zoom out stores the DressUp flag and within 1.6 s swaps the bottom bars (dress-up to
		// y = 0, makeup to y = -6) and shrinks the character to 0.2.
		Run("call MakeupManager DressupZoomOut", "wait 1.6");
		Assert.True(MyUtils.GetBool(MyConstants.DRESS_UP));
		Assert.True(Shown("DressUpBg"));
		Assert.False(Shown(Bars.TrimEnd('/')));
		Assert.Equal(0, Find(DressBars.TrimEnd('/')).transform.localPosition.x, 2);
		Assert.Equal(0, Find("Bars/DressupBottomBar").transform.localPosition.y, 2);
		Assert.Equal(-6, Find("Bars/MakeupBottomBar").transform.localPosition.y, 2);
		Assert.Equal(0.2f, Find("Character").transform.localScale.x, 2);

		// SwitchToStudio stores its flag too and slides the camera icon to local x = 0;
		// MakeupZoomIn restores scale 1 and key Z leaves for the selection screen.
		Run("call MakeupManager SwitchToStudio", "wait 1.6");
		Assert.True(MyUtils.GetBool(MyConstants.STUDIO));
		Assert.True(Shown("StudioBg"));
		Assert.Equal(0, Find("CameraAnchor/CameraIcon").transform.localPosition.x, 2);
		Run("call MakeupManager MakeupZoomIn", "wait 1.2");
		Assert.True(Shown("MakeupBg"));
		Assert.Equal(1, Find("Character").transform.localScale.x, 2);
		Run("key Z", "wait 0.1");
		Assert.Equal("SMS_SelectionScreen", Scene);
	}

	[Fact]
	public void DressUpSideBarSlidesInAndAnItemFliesInFromThePointerToReplaceTheOldOne ()
	{
		Open("DressUp", MyConstants.DRESS_UP);
		// Tapping a tool must leave this Stationary scale unchanged.
		Vector3 still = Find("Bars/DressupBottomBar/SunGlassesTool/Stationary").transform.localScale;
		Run("wait 2", "tap Bars/DressupBottomBar/SunGlassesTool", "wait 0.8");
		Assert.Equal(0, Find(DressBars + "SideBarSunGlasses").transform.localPosition.x, 2);
		Assert.Equal(still, Find("Bars/DressupBottomBar/SunGlassesTool/Stationary").transform.localScale);
		// At 0.3 s the item is mid-flight: a Flying copy at scale x between 0.2 and 0.8 while the
		// item's own renderer is off; 0.6 s later the copy is gone and the renderer on.
		Run("call " + DressBars + "SideBarSunGlasses ChangeObject 4", "wait 0.3");
		Transform flying = Find("Character/SunGlasses/SunGlasses4/Flying").transform;
		Assert.True(flying.gameObject.activeInHierarchy);
		Assert.InRange(flying.localScale.x, 0.2f, 0.8f);
		Assert.False(Find("Character/SunGlasses/SunGlasses4").GetComponent<SpriteRenderer>().enabled);
		Run("wait 0.6");
		Assert.False(flying.gameObject.activeInHierarchy);
		Assert.True(Find("Character/SunGlasses/SunGlasses4").GetComponent<SpriteRenderer>().enabled);
		Assert.False(Shown("Character/SunGlasses/SunGlasses1"));
	}

	[Fact]
	public void StudioChangesItsLooksAndTheCameraSavesAPhotoBeforeDoneGoesBack ()
	{
		Open("Studio", MyConstants.STUDIO);
		Vector3 still = Find("Bars/StudioBottomBar/BackgroundsTool/Stationary").transform.localScale;
		Run("wait 2", "tap Bars/StudioBottomBar/BackgroundsTool", "wait 0.8", "call " + StudioBars + "SideBarBg ChangeItems 3", "wait 3.5");
		Assert.Equal(still, Find("Bars/StudioBottomBar/BackgroundsTool/Stationary").transform.localScale);
		Assert.All(new[] { "SideBarBg", "SideBarWing", "SideBarParticles" }, bar => Assert.Null(Find(StudioBars + bar + "/Scroll/Content/Item2/Lock")));
		Assert.True(Shown("StudioBg/Bg3"));
		Assert.False(Shown("StudioBg/Bg1"));
		Run("tap Bars/StudioBottomBar/WingsTool", "wait 0.8", "call " + StudioBars + "SideBarWing ChangeItems 2", "wait 3.5");
		Assert.True(Shown("Character/Wings/Wing2"));
		Run("tap Bars/StudioBottomBar/ParticlesTool", "wait 0.8", "call " + StudioBars + "SideBarParticles ChangeItems 4");
		Assert.True(Shown("StudioParticles/Particle4"));
		Assert.False(Shown("StudioParticles/Particle1"));

		// The Makeup button starts at x = -560 and after the camera tap lies beyond -640, half of
		// the stub's 1280-pixel screen width.
		Assert.Equal(-560, Find("Canvas/LeftEdge/SwitchScreen/MakeupBtn").transform.position.x, 2);
		Run("tap CameraAnchor/CameraIcon", "wait 1.1");
		Assert.True(Find("Canvas/LeftEdge/SwitchScreen/MakeupBtn").transform.position.x < -640);
		// At 1.1 s after the tap no photo is written yet, by 1.3 s exactly one file besides
		// PlayerPrefs.txt is there.
		Assert.DoesNotContain(Directory.GetFiles(Folder), f => !f.EndsWith("PlayerPrefs.txt"));
		Run("wait 0.2");
		Assert.Single(Directory.GetFiles(Folder), f => !f.EndsWith("PlayerPrefs.txt"));
		Assert.Contains("play: cameraCaptureSound", Output);
		Run("wait 1");
		Assert.True(Shown("FinalPopup"));
		// The final popup's camera button writes the same path again at once, so it is checked
		// with no wait.
		string photo = Directory.GetFiles(Folder).Single(f => !f.EndsWith("PlayerPrefs.txt"));
		File.Delete(photo);
		Run("tap FinalPopup/FinalCamera");
		Assert.True(File.Exists(photo));
		// Fade raises alpha by 0.05 every 0.05 s, so more than 0.3 at 0.5 s means the fade began
		// within about 0.2 s of Done.
		Run("call MakeupManager DoneHomeButton", "wait 0.5");
		Assert.Contains("ads: Unity interstitial", Output);
		Assert.True(Find("Fade").GetComponent<SpriteRenderer>().color.a > 0.3f);
		Run("wait 1");
		Assert.Equal("SMS_SelectionScreen", Scene);
	}

	[Fact]
	public void AnchorsWidthsSortLayersSideBarsAndTheCharacterTweenFollowTheirSettings ()
	{
		Open("Makeup");
		// The hair side bar is shown on opening and hidden again within 2 s.
		Assert.True(Shown(Bars + "FaceItems/SideBarHairs"));
		Run("wait 2");
		Assert.False(Shown(Bars + "FaceItems/SideBarHairs"));
		Assert.True(Shown("Canvas/ScrollTray/ScrollButtons"));
		// CameraAnchor at x = -8.89 and MakeupBg at 17.78 match the view width 2 × 5 × 1280 / 720
		// for the stub camera's default orthographic size 5.
		Assert.Equal(new Vector3(0, -5, 0), Find("Bars").transform.position);
		Assert.Equal(-8.89f, Find("CameraAnchor").transform.position.x, 2);
		Assert.Equal(17.78f, Find("MakeupBg").transform.localScale.x, 2);
		Find("Bars").transform.position = Vector3.zero;
		// Key R runs the anchoring again, so Bars, moved by hand, is put back at (0, -5, 0).
		Run("key R");
		Assert.Equal(new Vector3(0, -5, 0), Find("Bars").transform.position);
		Assert.Equal("Foreground", Find("StudioParticles/Particle1").GetComponent<Renderer>().sortingLayerName);

		Transform body = Find("Character/Body").transform;
		Run("key I", "wait 0.5");
		Assert.True(body.localScale.x > 1.01f);
		Run("key O");
		Vector3 stopped = body.localScale;
		Run("wait 0.3");
		Assert.Equal(stopped, body.localScale);
	}
}
