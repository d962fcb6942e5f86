// First launch, main menu, selection, settings menus, sound, rate pop-up.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void FirstLaunchStoresTheFreeItemsAndASecondKeepsTheUnlocks ()
	{
		Run("wait 1");
		Assert.Equal("SMS_Mainmenu", Scene);
		foreach (string key in new[] { "Eye5", "Hair1", "EyeLiner5", "EyeShade3", "EyeLashes2", "Lipstick4", "Dress5", "BlushOn3",
			"Crown11", "Earring16", "Necklace14", "Shoes13", "SunGlasses13", "HandBag13", "Socks13", "EarMufs13", "keysound", "SfxKeySound" })
			Assert.True(MyUtils.GetBool(key), key);
		foreach (string key in new[] { "Eye6", "Crown4", "Earring6", "Necklace6", "MakeUp", "DressUp", "Studio", "MiniGame1" })
			Assert.False(MyUtils.GetBool(key), key);
		Assert.Equal(1, MyUtils.GetInt(MyConstants.SELECTED_LEVEL));

		MyUtils.SetBool(MyConstants.MAKE_UP, true);
		MyUtils.SetBool(MyConstants.KEY_SOUND, false);
		// Host.Start runs start-up again over the stored values set on the two lines above.
		Host.Start();
		Run("wait 1");
		Assert.True(MyUtils.GetBool(MyConstants.MAKE_UP));
		Assert.True(MyUtils.GetBool(MyConstants.KEY_SOUND));
		Assert.Equal("SMS_Mainmenu", Scene);
	}

	[Fact]
	public void MainMenuPlaysMusicPopsPlayOpensItsPagesAndPlayGoesToSelection ()
	{
		Run("wait 2.2");
		Assert.Contains("play: bgMusic", Output);
		// A scale above 1.05 at 2.2 s shows the Play button is in the middle of a pulse.
		Assert.True(Find("Canvas/PlayBtn").transform.localScale.x > 1.05f);
		Run("call MainmenuManager RateUsButtonMethod", "call MainmenuManager MoreGamesButtonMethod", "call MainmenuManager PrivacyPolicy", "wait 2.17");
		Assert.Contains("open URL: " + MyConstants.RATE_URL, Output);
		Assert.Contains("open URL: https://play.google.com/store/apps/developer?id=Example+Studio", Output);
		Assert.Contains("open URL: http://examplestudio.example/privacy.html", Output);
		// The count must reach at least three, so one cache line for each of the three page
		// buttons would satisfy it.
		Assert.True(Output.Split('\n').Count(l => l.StartsWith("chartboost: cache interstitial")) >= 3);

		// Play is pressed as the button's second pulse begins: the pulse stops, the button settles after its own tap
		Run("call MainmenuManager PlayButtonMethod", "wait 0.3");
		// Each of the four readings must equal 1 to two decimals, which shows the pulse no longer
		// moves the button.
		Assert.All(Sample(4, () => Find("Canvas/PlayBtn").transform.localScale.x), x => Assert.Equal(1, x, 2));
		Run("wait 1");
		// One second after Play the particles are hidden and the fade is over 0.3 alpha, but the
		// scene has not changed yet. The selection screen appears by 2.4 s after the press.
		Assert.False(Shown("Particle"));
		Assert.True(Find("Fade").GetComponent<SpriteRenderer>().color.a > 0.3f);
		Assert.Equal("SMS_Mainmenu", Scene);
		Run("wait 1.1");
		Assert.Equal("SMS_SelectionScreen", Scene);
	}

	[Fact]
	public void SelectionOpensUnlockedModesWithTheLoadingScreenAndLockedOnesDoNothing ()
	{
		Run("wait 1");
		MyUtils.SetBool(MyConstants.DRESS_UP, true);
		Run("call MainmenuManager PlayButtonMethod", "wait 3");
		Assert.False(Shown("Modes/DressUp/Gray"));
		Assert.True(Shown("Modes/Makeup/Gray"));
		Assert.True(Shown("Modes/Studio/Gray"));
		// Each of the 20 samples must show exactly one of Flag1 to Flag4. Seeing all four values
		// across the samples shows the flags cycle rather than stay fixed.
		var flags = Sample(20, () => Assert.Single(Enumerable.Range(1, 4).Select(n => "Flags/Flag" + n), Shown));
		Assert.Equal(4, flags.Distinct().Count());

		// Makeup is grayed, so tapping it shows no loading screen and leaves SELECTED_SCENE empty.
		Run("tap Modes/Makeup", "wait 2");
		Assert.False(Shown("Canvas/LoadingScreen"));
		Assert.Equal("", MyUtils.GetString(MyConstants.SELECTED_SCENE));

		// Two modes are tapped, yet only one interstitial line appears and the scene reached is
		// SpaAndMask, so the first tap decides and the second starts nothing.
		Run("tap Modes/SpaAndMask", "wait 0.5", "tap Modes/DressUp", "wait 1.5");
		Assert.Single(Output.Split('\n'), l => l.StartsWith("ads: AdMob interstitial"));
		Assert.True(Shown("Canvas/LoadingScreen"));
		Assert.True(Find("Canvas/LoadingScreen/FillBar").GetComponent<Image>().fillAmount > 0);
		Run("wait 3.5");
		Assert.Equal("SMS_SpaAndMask", Scene);
		Assert.Equal(MyConstants.SPA, MyUtils.GetString(MyConstants.SELECTED_SCENE));
	}

	[Fact]
	public void SettingsMenusOpenAndCloseAndRememberTheMusic ()
	{
		ToSelection();
		// A second click 0.1 s after the first is rejected while the menu is still animating.
		Run("call Canvas/Settings settingBtnClick", "wait 0.1", "call Canvas/Settings settingBtnClick");
		Assert.Contains("error: call Canvas/Settings settingBtnClick: SettingsBtn is not interactable", Output);
		Run("wait 0.5");
		// When open, the buttons drop below the toggle in steps of about 105, with Home at -107
		// and Music at -212.
		Assert.Equal(-107, Find("Canvas/Settings/HomeBtn").transform.localPosition.y, 2);
		Assert.Equal(-212, Find("Canvas/Settings/MusicBtn").transform.localPosition.y, 2);

		Run("call Canvas/Settings MusicBtnClick");
		Assert.False(MyUtils.GetBool(MyConstants.KEY_SOUND));
		Assert.Equal("UI/MusicOff", Find("Canvas/Settings/MusicBtn").GetComponent<Image>().sprite.name);
		Run("call Canvas/Settings settingBtnClick", "wait 0.7");
		Assert.Equal(0, Find("Canvas/Settings/MusicBtn").transform.localPosition.y, 2);

		// The music-off state and its sprite carry into the main menu. With music off, arriving
		// there does not play bgMusic again.
		Run("call Canvas/Settings HomeButtonClick SMS_Mainmenu", "wait 0.5");
		Assert.Equal("SMS_Mainmenu", Scene);
		Assert.Equal("UI/MusicOff", Find("Canvas/Settings/MusicBtn").GetComponent<Image>().sprite.name);
		Assert.Single(Output.Split('\n'), l => l == "play: bgMusic");
		Run("call Canvas/Settings settingBtnClick", "wait 0.3");
		// On the main menu the settings open sideways, putting RateBtn at x 123.
		Assert.Equal(123, Find("Canvas/Settings/RateBtn").transform.localPosition.x, 2);
		Run("call Canvas/Settings MusicBtnClick", "call Canvas/Settings RateButtonClick");
		Assert.True(MyUtils.GetBool(MyConstants.KEY_SOUND));
		// Switching music back on plays bgMusic a second time.
		Assert.Equal(2, Output.Split('\n').Count(l => l == "play: bgMusic"));
		Assert.Contains("open URL: " + MyConstants.RATE_URL, Output);
	}

	[Fact]
	public void SoundsPlayOnlyWhenTheirSettingIsOnAndLiveAcrossScenes ()
	{
		Run("wait 1");
		var sound = Object.FindObjectOfType<SoundController>();
		// The test expects S and D to switch the key sound off and on, and A to play the tap sound
		// only while it is on.
		Run("key S", "key A");
		Assert.DoesNotContain("play: BtnButtonTap", Output);
		Run("key D", "key A");
		Assert.Contains("play: BtnButtonTap", Output);
		Run("call MainmenuManager PlayButtonMethod", "wait 3");
		Assert.Equal("SMS_SelectionScreen", Scene);
		// The same SoundController instance is found after loading the new scene.
		Assert.Same(sound, Object.FindObjectOfType<SoundController>());
	}

	[Fact]
	public void RatePopUpComesUnlessRatedAndLaterBringsItBack ()
	{
		// The pop-up is still hidden at 50 s and shown by 92 s. After Later, it hides within 1.5 s
		// and returns after another 92 s.
		Run("wait 50");
		Transform panel = Find("Canvas/RatePopUp/Panel").transform;
		Assert.Equal(-1200, panel.localPosition.y, 2);
		Run("wait 42");
		Assert.Equal(0, panel.localPosition.y, 2);
		Run("call Canvas/RatePopUp Later", "wait 1.5");
		Assert.Equal(-1200, panel.localPosition.y, 2);
		Run("wait 92");
		Assert.Equal(0, panel.localPosition.y, 2);

		// Rate hides the pop-up, stores RATE_CLICKED and opens the rate URL. After a relaunch the
		// pop-up stays hidden for 100 s.
		Run("call Canvas/RatePopUp Rate", "wait 1.5");
		Assert.Equal(-1200, panel.localPosition.y, 2);
		Assert.True(MyUtils.GetBool(MyConstants.RATE_CLICKED));
		Assert.Contains("open URL: " + MyConstants.RATE_URL, Output);
		Host.Start();
		Run("wait 100");
		Assert.Equal(-1200, Find("Canvas/RatePopUp/Panel").transform.localPosition.y, 2);
	}
}
