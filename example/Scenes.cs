// The scenes of the build, as Unity's scene files would hold them: each builder creates the objects, puts
// the scripts on them and sets their fields. A sprite is a blank placeholder named after its art.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static bool added;

	public static void AddAll ()
	{
		// Registration runs once, and later calls return at once, so the five scenes are never
		// added twice.
		if (added) return;
		added = true;
		// Each scene name is paired with the builder that creates its objects when the scene is
		// loaded.
		Engine.AddScene("SMS_Splash", Splash);
		Engine.AddScene("SMS_Mainmenu", Mainmenu);
		Engine.AddScene("SMS_SelectionScreen", Selection);
		Engine.AddScene("SMS_SpaAndMask", SpaAndMask);
		Engine.AddScene("SMS_Makeup", Makeup);
	}

	static GameObject Obj (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		var go = new GameObject(name);
		// Parenting comes before the local position, so x, y and z are offsets from the parent.
		// Without a parent they are world coordinates.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		// Scale is reset to one, and the active state is set last, once the object is placed.
		go.transform.localScale = Vector3.one;
		go.SetActive(active);
		return go;
	}

	static GameObject Art (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		var go = Obj(name, parent, x, y, z, active);
		// The sprite is looked up by the object's own name, so objects that share a name, such as
		// Hint or Stationary, share one sprite.
		go.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(name);
		return go;
	}

	static BoxCollider2D Box (GameObject go, float width, float height, float offsetX = 0, float offsetY = 0)
	{
		var box = go.AddComponent<BoxCollider2D>();
		// Size and offset are in the object's local units, and the offset defaults to the centre.
		box.size = new Vector2(width, height);
		box.offset = new Vector2(offsetX, offsetY);
		return box;
	}

	static GameObject UIButton (string name, GameObject parent, float x = 0, float y = 0)
	{
		var go = Obj(name, parent, x, y);
		// The Image's sprite is loaded by name as in Art, and then a Button is added.
		go.AddComponent<Image>().sprite = Resources.Load<Sprite>(name);
		go.AddComponent<Button>();
		return go;
	}

	static void MainCamera ()
	{
		var camera = Obj("Main Camera", null, 0, 0, -10);
		// The camera sits at z -10. The fade at -9 and the final pop-up at -5 lie between it and
		// the scene.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
	}

	static Fade FadeOverlay ()
	{
		var go = Art("Fade", null, 0, 0, -9);
		// The overlay starts as fully transparent black, scaled 18 by 10.
		go.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
		go.transform.localScale = new Vector3(18, 10, 1);
		return go.AddComponent<Fade>();
	}

	static void Splash ()
	{
		MainCamera();
		Obj("SplashManager").AddComponent<SplashManager>();
		var sound = Obj("SoundController");
		var soundController = sound.AddComponent<SoundController>();
		// Each public field of SoundController gets a child named after it, with leading
		// underscores dropped, that holds a new AudioSource. A field _music, for example, would
		// give a child named music. Every such field must accept an AudioSource, or SetValue
		// throws.
		foreach (FieldInfo f in typeof(SoundController).GetFields())
			f.SetValue(soundController, Obj(f.Name.TrimStart('_'), sound).AddComponent<AudioSource>());
		Obj("AdsController").AddComponent<AdsController>();
	}

	static void Mainmenu ()
	{
		MainCamera();
		var canvas = Obj("Canvas");
		var manager = Obj("MainmenuManager").AddComponent<SMS_MainmenuManager>();
		manager.playBtnGO = UIButton("PlayBtn", canvas, 0, -150);
		manager.moreGameBtnGO = UIButton("MoreGamesBtn", canvas, -300, -250);
		manager.rateUsBtnGO = UIButton("RateUsBtn", canvas, 300, -250);
		manager.particle = Obj("Particle");
		manager.particle.AddComponent<ParticleSystem>();
		// The main menu uses SettingButtonsScript2 and also gives it a rate button, unlike the
		// Settings helper.
		var settings = Obj("Settings", canvas, -560, 300).AddComponent<SettingButtonsScript2>();
		settings.homeBtn = UIButton("HomeBtn", settings.gameObject);
		settings.musicBtn = UIButton("MusicBtn", settings.gameObject);
		settings.rateBtn = UIButton("RateBtn", settings.gameObject);
		settings.settingBtn = UIButton("SettingsBtn", settings.gameObject);
		settings.musicOnLocation = "UI/MusicOn";
		settings.musicOffLocation = "UI/MusicOff";
		var rate = Obj("RatePopUp", canvas).AddComponent<RatePopuUp>();
		// The rate panel starts 1200 below its holder.
		rate.parent = Art("Panel", rate.gameObject, 0, -1200);
		UIButton("RateBtn", rate.parent, -150, -100);
		UIButton("LaterBtn", rate.parent, 150, -100);
		FadeOverlay();
	}

	static void Selection ()
	{
		MainCamera();
		var canvas = Obj("Canvas");
		var manager = Obj("SelectionManager").AddComponent<SMS_SelectionManager>();
		manager._fade = FadeOverlay();
		var modes = Obj("Modes");
		string[] names = { "SpaAndMask", "Makeup", "DressUp", "Studio" };
		string[] methods = { "SpaAndMask", "Makeup", "DressUp", "StudioAndPhotoshoot" };
		// names gives each mode's object and sprite, and methods gives the manager call at the
		// same index. The modes stand at x -6, -2, 2 and 6.
		for (int i = 0; i < names.Length; i++)
		{
			var mode = Art(names[i], modes, -6 + 4 * i, 0);
			Box(mode, 3.5f, 5);
			var clicked = mode.AddComponent<SMS_Selection_LevelClicked>();
			clicked.manager = manager.gameObject;
			clicked.managerMethodToCall = methods[i];
		}
		// GetChild relies on the loop's order: children 1 to 3 are Makeup, DressUp and Studio.
		// SpaAndMask, child 0, gets no gray cover, and the covers sit at z -1, in front of their
		// mode.
		manager.makeupGray = Art("Gray", modes.transform.GetChild(1).gameObject, 0, 0, -1);
		manager.dressupGray = Art("Gray", modes.transform.GetChild(2).gameObject, 0, 0, -1);
		manager.studioGray = Art("Gray", modes.transform.GetChild(3).gameObject, 0, 0, -1);
		var loading = manager.loadingScreen = Art("LoadingScreen", canvas, 0, 0, 0, false);
		var fill = loading.AddComponent<SMS_Loading>();
		fill.imgOfFillBar = Obj("FillBar", loading, 0, -250).AddComponent<Image>();
		var flags = Obj("Flags", null, 0, 4).AddComponent<SMS_FlagAnimation>();
		flags.flag = new GameObject[4];
		// Only Flag1 starts shown.
		for (int i = 0; i < 4; i++) flags.flag[i] = Art("Flag" + (i + 1), flags.gameObject, 0, 0, 0, i == 0);
		flags.time = 0.15f;
		flags.delayStart = 0.5f;
		Settings(canvas);
	}

	// the settings menu of the selection screen and the levels: home and music buttons behind the settings button
	static void Settings (GameObject canvas)
	{
		var settings = Obj("Settings", canvas, -560, 300).AddComponent<SettingButtonsScript>();
		settings.homeBtn = UIButton("HomeBtn", settings.gameObject);
		settings.musicBtn = UIButton("MusicBtn", settings.gameObject);
		settings.settingBtn = UIButton("SettingsBtn", settings.gameObject);
		settings.musicOnLocation = "UI/MusicOn";
		settings.musicOffLocation = "UI/MusicOff";
	}
}
