// Scene SMS_Makeup: the character with her face areas and looks, the bottom bars of the three modes with
// their tools, the side bars (items under Scroll/Content; where the bar checks a key, each item's lock as its
// first child), the manager.
using UnityEngine;

public static partial class Scenes
{
	// a side bar of items, off screen at x 350 until shown; with locks, its script hides those of unlocked items
	static GameObject SideBar (string name, GameObject parent, int items, float x = 350, bool locks = false)
	{
		// The bar sits at x on its parent and at y 0; the makeup colour bars pass x 0, while the
		// dress-up, face-item and studio bars keep 350.
		var bar = Obj(name, parent, x);
		// Scroll and Content are nested at the bar's origin, so the items hang from
		// bar/Scroll/Content.
		var content = Obj("Content", Obj("Scroll", bar));
		for (int i = 1; i <= items; i++)
		{
			// Items are numbered from 1 and step 60 down from y 300: Item1 is at 240 and Item13 at
			// -480. With items 0 the loop makes none and Content stays empty, as it does for
			// SideBarMasks.
			var item = UIButton("Item" + i, content, 0, 300 - 60 * i);
			// The lock is created right after its item and is its only child, at the item's
			// origin.
			if (locks) UIButton("Lock", item);
		}
		return bar;
	}

	static T ItemBar<T> (string name, GameObject parent, int items, string key, float x = 350) where T : MonoBehaviour, new()
	{
		// ItemBar always asks for locks. totalObjects and keyToCheck go through Set, which skips a
		// field the bar type lacks instead of failing.
		T bar = SideBar(name, parent, items, x, true).AddComponent<T>();
		Set(bar, "totalObjects", items);
		Set(bar, "keyToCheck", key);
		return bar;
	}

	// the looks of one part of the character, the first one worn
	static GameObject[] Looks (string name, GameObject parent, int count, bool flying = false)
	{
		var looks = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// Children are named after the part with a 1-based index, so Looks("Eye", ..., 13)
			// gives Eye1 to Eye13. Only index 0 starts active, and a count of 0 returns an empty
			// array.
			looks[i] = Art(name + (i + 1), parent, 0, 0, 0, i == 0);
			// Each wear look gets an inactive Flying child at its own origin.
			if (flying) Art("Flying", looks[i], 0, 0, 0, false);
		}
		return looks;
	}

	static GameObject FinishParticle (GameObject parent)
	{
		var particle = Particle("FinishParticle", parent);
		// Particle already put a ParticleSystem on the object, so the sort script is handed that
		// one. Like every Particle, this one starts inactive.
		particle.AddComponent<ParticleSortLayerScript>().particle = particle.GetComponent<ParticleSystem>();
		return particle;
	}

	static GameObject Area (string name, GameObject face, float y, float width, float height)
	{
		var area = Obj(name, face, 0, y);
		// The tag is the name plus Collider, so Lips gives LipsCollider. Painter hands this tag to
		// its tool as strColliderTag, so renaming an area changes the tag its tool is given.
		area.tag = name + "Collider";
		// The box is centred on the area and measures width by height in the face's local units.
		Box(area, width, height);
		return area;
	}

	// a make-up tool on a page of the bottom scroll: it paints copies of its colour's circle where it touches its area
	static T Painter<T> (string name, GameObject page, float x, GameObject area, GameObject prefabs, string circleTag, int colours)
		where T : MonoBehaviour, new()
	{
		T tool = Tool<T>(name, page, x, 1, 0.3f);
		var circles = new GameObject[colours];
		for (int i = 0; i < colours; i++)
		{
			// The circles sit under the inactive Prefabs object, so they stay hidden. Their names
			// run from the tool name plus Circle1 upward, for example LipstickToolCircle1 to
			// LipstickToolCircle13.
			circles[i] = Art(name + "Circle" + (i + 1), prefabs);
			// All circles of one tool share one tag, and MaskBrush and MaskBrush2 share
			// FaceMaskCircle.
			circles[i].tag = circleTag;
			// After the loop the tool gets the whole array when its circleGO field is an array,
			// and circles[0] otherwise. GetField is read straight off T, so every painter type
			// must declare a public circleGO field or that call throws.
			Box(circles[i], 0.3f, 0.3f);
		}
		var parent = Obj(name + "Circles", area);
		Set(tool, "circleGO", typeof(T).GetField("circleGO").FieldType.IsArray ? (object)circles : circles[0]);
		Set(tool, "circleParent", parent);
		Set(tool, "parentOfChildsGO", Obj("ParentOfChilds", parent));
		Set(tool, "strColliderTag", area.tag);
		Set(tool, "circleGeneratePos", Obj("Tip", tool.gameObject).transform);
		Set(tool, "canMove", true);
		return tool;
	}

	static T Switcher<T> (string name, GameObject bar, float x, GameObject sideBar, GameObject sideBarManager) where T : MonoBehaviour, new()
	{
		// Switchers stand at y 1 with the default 0.8 moving collider from Tool.
		T tool = Tool<T>(name, bar, x, 1);
		Set(tool, "canMove", true);
		// sideBarToAppear is this tool's own bar. clickableSideBarManagerGO is the object holding
		// its group's clickable side bar manager: faceItems, dressupSideBar or studioSideBar.
		Set(tool, "sideBarToAppear", sideBar);
		Set(tool, "clickableSideBarManagerGO", sideBarManager);
		return tool;
	}

	static void Makeup ()
	{
		MainCamera();
		// This inactive holder keeps the painter circles that Painter makes below.
		var prefabs = Obj("Prefabs", null, 0, 0, 0, false);
		var canvas = Obj("Canvas");
		var manager = Obj("MakeupManager").AddComponent<SMS_MakeupManager>();
		manager._fade = FadeOverlay();

		// The three backgrounds sit at z 5, behind the character at z 0, and all three start
		// hidden.
		manager.makeupBg = Art("MakeupBg", null, 0, 0, 5, false);
		manager.dressUpBg = Art("DressUpBg", null, 0, 0, 5, false);
		manager.studioBg = Art("StudioBg", null, 0, 0, 5, false);
		foreach (var bg in new[] { manager.makeupBg, manager.dressUpBg, manager.studioBg }) bg.AddComponent<ScaleWidthToScreenWidth>();
		// The studio background also holds its six looks, Bg1 to Bg6, with Bg1 shown. bgBar later
		// points at this same object.
		manager.studioBg.AddComponent<SMS_Studio_WingsBgManager>().itemsGO = Looks("Bg", manager.studioBg, 6);

		// the character: her face areas for the make-up, her looks and what she wears
		var character = manager.characterParent = Obj("Character", null, 0, -11);
		// Body carries both tweens, while the character parent carries the tween script that
		// refers to them.
		var body = Art("Body", character);
		body.AddComponent<ChangeMaterialProperty>();
		var characterTween = character.AddComponent<CharacterParentTween>();
		characterTween.tweenPos = body.AddComponent<TweenPosition>();
		characterTween.tweenPos.to = new Vector3(0, 0.3f, 0);
		characterTween.tweenScale = body.AddComponent<TweenScale>();
		characterTween.tweenScale.to = new Vector3(1.05f, 1.05f, 1);
		// Neither tween sets a from value. Both ping-pong and both start disabled.
		foreach (UITweener tween in new UITweener[] { characterTween.tweenPos, characterTween.tweenScale })
		{
			tween.style = UITweener.Style.PingPong;
			tween.enabled = false;
		}
		// Wings sit at y 5 and z 1, behind the character's sprites at z 0. wingBar later points at
		// this object.
		var wings = Obj("Wings", character, 0, 5, 1).AddComponent<SMS_Studio_WingsBgManager>();
		wings.itemsGO = Looks("Wing", wings.gameObject, 6);
		// The character is at y -11 and the face at local y 11, so the face lands at y 0 of the
		// scene. All face items and areas below are offsets from the face.
		var face = Art("Face", character, 0, 11);
		// Each face part follows one pattern: a holder at its height on the face, its looks (13,
		// or 16 for earrings) and a finish particle. The face-item side bars get these holders.
		var eyes = Obj("Eyes", face, 0, 0.7f).AddComponent<SMS_Makeup_EyesManager>();
		eyes.eyesGO = Looks("Eye", eyes.gameObject, 13);
		eyes.finishParticle = FinishParticle(eyes.gameObject);
		var hairs = Obj("Hairs", face, 0, 2).AddComponent<SMS_Makeup_HairsManager>();
		hairs.hairsGO = Looks("Hair", hairs.gameObject, 13);
		hairs.finishParticle = FinishParticle(hairs.gameObject);
		var earrings = Obj("Earrings", face, 0, -0.8f).AddComponent<SMS_Makeup_EarringsManager>();
		earrings.earringsGO = Looks("Earring", earrings.gameObject, 16);
		earrings.finishParticle = FinishParticle(earrings.gameObject);
		var crowns = Obj("Crowns", face, 0, 3.2f).AddComponent<SMS_Makeup_CrownManager>();
		crowns.crownsGO = Looks("Crown", crowns.gameObject, 13);
		crowns.finishParticle = FinishParticle(crowns.gameObject);
		// Each area is centred at its y on the face: Lips at -1.5, EyeLiner at 0.6 and Eyebrows at
		// 1.5. FaceMask is a 3 by 3.5 box at the face's centre, and both mask brushes share it.
		var lips = Area("Lips", face, -1.5f, 1.2f, 0.5f);
		var shade = Area("EyeShade", face, 0.9f, 3, 0.5f);
		var cheeks = Area("Cheeks", face, -0.6f, 3.5f, 0.6f);
		var liner = Area("EyeLiner", face, 0.6f, 3, 0.3f);
		var lashes = Area("EyeLashes", face, 0.75f, 3, 0.3f);
		var brows = Area("Eyebrows", face, 1.5f, 3, 0.4f);
		var faceMask = Area("FaceMask", face, 0, 3, 3.5f);
		// These arrays run in parallel by index with wearManagers, wearBarTypes and zooms. The
		// loops hard-code 7, so a new wear needs an entry at the same index in each array.
		string[] wear = { "Dress", "HandBag", "Shoes", "SunGlasses", "Necklace", "EarMufs", "Socks" };
		int[] wearCount = { 12, 15, 14, 14, 14, 13, 13 };
		// These are offsets from the character's origin. Shoes at -28 and Socks at -26 are lowest,
		// and SunGlasses at 11.3 sits 0.3 above the face's 11.
		float[] wearY = { -8, -10, -28, 11.3f, 8.5f, 11, -26 };
		var wearManagers = new SMS_Makeup_DressManager[7];
		for (int i = 0; i < 7; i++)
		{
			wearManagers[i] = Obj(wear[i], character, 0, wearY[i]).AddComponent<SMS_Makeup_DressManager>();
			// Wear looks are built with their inactive Flying children.
			wearManagers[i].itemGO = Looks(wear[i], wearManagers[i].gameObject, wearCount[i], true);
			wearManagers[i].finishParticle = FinishParticle(wearManagers[i].gameObject);
		}

		// the side bars of the three modes
		var sideBars = Obj("SideBars", canvas, 500);
		// The makeup bar sits at the SideBars origin, while the dress-up and studio bars start 350
		// further out.
		var makeupSideBar = manager.makeupSideBar = Obj("MakeupSideBar", sideBars);
		var dressupSideBar = manager.dressupSideBar = Obj("DressupSideBar", sideBars, 350);
		var studioSideBar = manager.studioSideBar = Obj("StudioSideBar", sideBars, 350);
		// The five colour bars sit at x 0 inside the makeup bar, each with locks and its own key.
		// Their 13 items match the 13 circles of their tools.
		var lipstickBar = ItemBar<SMS_Makeup_SidebarLipstick>("SideBarLipstick", makeupSideBar, 13, "Lipstick", 0);
		var shadeBar = ItemBar<SMS_Makeup_SidebarEyeShade>("SideBarEyeShade", makeupSideBar, 13, "EyeShade", 0);
		var blushBar = ItemBar<SMS_Makeup_SidebarBlushOn>("SideBarBlushOn", makeupSideBar, 13, "BlushOn", 0);
		var linerBar = ItemBar<SMS_Makeup_SidebarEyeLiner>("SideBarEyeLiner", makeupSideBar, 13, "EyeLiner", 0);
		var lashesBar = ItemBar<SMS_Makeup_SidebarEyeLashes>("SideBarEyeLashes", makeupSideBar, 13, "EyeLashes", 0);
		// The eyebrows bar has 5 items without locks, matching the 5 eyebrow circles. SideBarMasks
		// has no items.
		var browsBar = SideBar("SideBarEyebrows", makeupSideBar, 5, 0).AddComponent<SMS_Makeup_SidebarEyebrows>();
		var masksBar = SideBar("SideBarMasks", makeupSideBar, 0, 0);
		var faceItems = Obj("FaceItems", makeupSideBar).AddComponent<SMS_Makeup_ClickableSideBarManager>();
		// The array holds eight children in this order: the six colour bars, the empty masks bar
		// and the face-item group.
		manager.childsOfMakeUpSideBar = new[] { lipstickBar.gameObject, shadeBar.gameObject, blushBar.gameObject, linerBar.gameObject,
			lashesBar.gameObject, browsBar.gameObject, masksBar, faceItems.gameObject };
		// Face-item bars keep the default x 350 inside faceItems. Each one gets the holder of the
		// looks it switches, with the same count that Looks made for that holder.
		var eyesBar = ItemBar<SMS_Makeup_SideBarEyes>("SideBarEyes", faceItems.gameObject, 13, "Eye");
		eyesBar.eyesGO = eyes.gameObject;
		var hairsBar = ItemBar<SMS_Makeup_SideBarHairs>("SideBarHairs", faceItems.gameObject, 13, "Hair");
		hairsBar.hairsGO = hairs.gameObject;
		var earringsBar = ItemBar<SMS_Makeup_SideBarEarrings>("SideBarEarrings", faceItems.gameObject, 16, "Earring");
		earringsBar.earringsGO = earrings.gameObject;
		var crownsBar = ItemBar<SMS_Makeup_SideBarCrowns>("SideBarCrowns", faceItems.gameObject, 13, "Crown");
		crownsBar.crownsGO = crowns.gameObject;
		faceItems.eyeSideBar = eyesBar.gameObject;
		faceItems.hairsSideBar = hairsBar.gameObject;
		faceItems.earringsSideBar = earringsBar.gameObject;
		faceItems.crownsSideBar = crownsBar.gameObject;
		var wearBars = new GameObject[7];
		// The bar types are listed in the same order as wear.
		System.Type[] wearBarTypes = { typeof(SMS_Makeup_SideBarDress), typeof(SMS_Makeup_SideBarHandBags), typeof(SMS_Makeup_SideBarShoes),
			typeof(SMS_Makeup_SideBarSunglasses), typeof(SMS_Makeup_SideBarNecklace), typeof(SMS_Makeup_SideBarEarMufs), typeof(SMS_Makeup_SideBarSocks) };
		for (int i = 0; i < 7; i++)
		{
			// Dress-up bars have locks and as many items as their wear has looks, for example 15
			// for HandBag.
			wearBars[i] = SideBar("SideBar" + wear[i], dressupSideBar, wearCount[i], 350, true);
			// The bar type is known here only as a System.Type, so AddComponent<T> is built for it
			// by reflection and the result is cast to MonoBehaviour.
			var bar = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(wearBarTypes[i]).Invoke(wearBars[i], null);
			// Set reaches these fields by name on whichever type was added. GO ties the bar to the
			// holder of that wear's looks.
			Set(bar, "GO", wearManagers[i].gameObject);
			Set(bar, "totalObjects", wearCount[i]);
			Set(bar, "keyToCheck", wear[i]);
		}
		var dressBars = dressupSideBar.AddComponent<SMS_Makeup_Dressup_ClickableSideBarManager>();
		// The dress-up manager gets each bar by its index in wear.
		dressBars.dressSideBar = wearBars[0];
		dressBars.bagsSideBar = wearBars[1];
		dressBars.shoesSideBar = wearBars[2];
		dressBars.sunglassesSideBar = wearBars[3];
		dressBars.necklaceSideBar = wearBars[4];
		dressBars.earMufsSideBar = wearBars[5];
		dressBars.socksSideBar = wearBars[6];
		var studioBars = studioSideBar.AddComponent<SMS_Makeup_Studio_ClickableSideBarManager>();
		var bgBar = SideBar("SideBarBg", studioSideBar, 6).AddComponent<SMS_Studio_SideBarBg>();
		bgBar.itemsGO = manager.studioBg;
		var wingBar = SideBar("SideBarWing", studioSideBar, 6).AddComponent<SMS_Studio_SideBarWing>();
		wingBar.itemsGO = wings.gameObject;
		var particleBar = SideBar("SideBarParticles", studioSideBar, 4).AddComponent<SMS_Studio_SideBarParticles>();
		// StudioParticles is a root object, and both the particles bar and the SMS_Studio_Particle
		// on it refer to it.
		var particles = particleBar.itemsGO = Obj("StudioParticles");
		particles.AddComponent<SMS_Studio_Particle>().itemsGO = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// One chained assignment stores the particle in its array slot and keeps it in a
			// local.
			var particle = particles.GetComponent<SMS_Studio_Particle>().itemsGO[i] = Particle("Particle" + (i + 1), particles);
			// Particle makes every particle inactive, so only Particle1 is switched on here.
			particle.SetActive(i == 0);
			particle.AddComponent<ParticleSortLayerScript>().particle = particle.GetComponent<ParticleSystem>();
		}
		studioBars.bgSideBar = bgBar.gameObject;
		studioBars.wingsSideBar = wingBar.gameObject;
		studioBars.particlesSideBar = particleBar.gameObject;

		// the bottom bars: the make-up scroll of eight pages, the dress-up and studio tools
		var bars = Obj("Bars");
		// The bottom bars are anchored to the bottom centre.
		bars.AddComponent<MySetAnchor>()._MyAnchorPoint = MySetAnchor.MyAnchorPoint.CenterBottom;
		// Each of the three bottom bars starts at y -6 under Bars.
		var makeupBar = manager.makeupBottomBar = Obj("MakeupBottomBar", bars, 0, -6);
		manager.tweenPosMakeUpBottomTray = makeupBar.AddComponent<TweenPosition>();
		// The tween starts from the bar's own place at y -6. It lasts 0.5 s, starts disabled, and
		// no to value is set here.
		manager.tweenPosMakeUpBottomTray.from = new Vector3(0, -6, 0);
		manager.tweenPosMakeUpBottomTray.duration = 0.5f;
		manager.tweenPosMakeUpBottomTray.enabled = false;
		var scroll = manager.makeupBottomScroll = Obj("Scroll", makeupBar);
		var pages = new GameObject[8];
		// Pages stand 6 apart on the scroll, so Page1 is at 0 and Page8 at 42.
		for (int i = 0; i < 8; i++) pages[i] = Obj("Page" + (i + 1), scroll, 6 * i);
		// Each painter pairs a page, a face area, a circle tag and a count of colours. The Looks
		// of Colour or Icon children made for a tool match that count.
		var lipstick = Painter<SMS_Makeup_LipstickTool>("LipstickTool", pages[0], 0, lips, prefabs, "LipsMaskCircle", 13);
		lipstick.lipstickImages = Looks("Colour", lipstick.gameObject, 13);
		var eyeShade = Painter<SMS_Makeup_EyeShadeTool>("EyeShadeTool", pages[1], 0, shade, prefabs, "EyeShadeMaskCircle", 13);
		eyeShade.eyeShadeBrushImages = Looks("Colour", eyeShade.gameObject, 13);
		var blush = Painter<SMS_Makeup_BlushOnBrush>("BlushOnBrush", pages[2], 0, cheeks, prefabs, "CheeksMaskCircle", 13);
		blush.blushImages = Looks("Colour", blush.gameObject, 13);
		blush.blushIconImages = Looks("Icon", blush.gameObject, 13);
		var eyeLiner = Painter<SMS_Makeup_EyeLinerTool>("EyeLinerTool", pages[3], 0, liner, prefabs, "EyeLinerMaskCircle", 13);
		var eyeLashes = Painter<SMS_Makeup_EyeLashesTool>("EyeLashesTool", pages[4], 0, lashes, prefabs, "EyeLashesMaskCircle", 13);
		var eyebrows = Painter<SMS_Makeup_EyebrowsTool>("EyebrowsTool", pages[5], 0, brows, prefabs, "EyebrowsMaskCircle", 5);
		// The remover is a plain Tool at x -2 on page 7, so it gets no circles, and its fields are
		// set directly below.
		var remover = Tool<SMS_Makeup_RemoverTool>("RemoverTool", pages[6], -2, 1);
		// Both mask brushes work on the FaceMask area, and each Painter call adds its own holder
		// there: MaskBrushCircles and MaskBrush2Circles. MaskBrush has 1 circle and MaskBrush2 has
		// 2.
		var maskBrush = Painter<SMS_Makeup_MaskBrush>("MaskBrush", pages[6], 0, faceMask, prefabs, "FaceMaskCircle", 1);
		var maskBrush2 = Painter<SMS_Makeup_MaskBrush2>("MaskBrush2", pages[6], 2, faceMask, prefabs, "FaceMaskCircle", 2);
		remover.canMove = true;
		remover.strColliderTag = "LipsMaskCircle";
		lipstick.lipstickSideBar = lipstickBar.gameObject;
		eyeShade.lipstickSideBar = shadeBar.gameObject;
		blush.blushOnSideBar = blushBar.gameObject;
		eyebrows.lipstickSideBar = browsBar.gameObject;
		// Both hints are inactive and sit 1 above their tool's origin.
		eyeLiner.eyeLashesHint = Art("Hint", eyeLiner.gameObject, 0, 1, 0, false);
		eyeLashes.eyeLashesHint = Art("Hint", eyeLashes.gameObject, 0, 1, 0, false);
		lipstickBar.maskTool = lipstick.gameObject;
		// Each face area also gets its own Colour or Style looks, under the same object as the
		// painter circles, and the first one starts shown.
		lipstickBar.blushOnMaskedImage = Looks("Colour", lips, 13);
		shadeBar.blushOnBrushGO = eyeShade.gameObject;
		shadeBar.blushOnMaskedImage = Looks("Colour", shade, 13);
		blushBar.blushOnBrushGO = blush.gameObject;
		blushBar.blushOnMaskedImage = Looks("Colour", cheeks, 13);
		linerBar.maskTool = eyeLiner.gameObject;
		linerBar.eyeLinerMaskedImage = Looks("Style", liner, 13);
		// The liner hints and the lashes hints each get a separate inactive holder on the canvas
		// at y 250.
		linerBar.hintParent = Obj("Hints", canvas, 0, 250, 0, false);
		linerBar.hintEyeLiner = Looks("EyeLinerHint", linerBar.hintParent, 13);
		lashesBar.maskTool = eyeLashes.gameObject;
		lashesBar.eyeLashesMaskedImage = Looks("Style", lashes, 13);
		lashesBar.hintParent = Obj("LashesHints", canvas, 0, 250, 0, false);
		lashesBar.hintEyeLashes = Looks("EyeLashesHint", lashesBar.hintParent, 13);
		browsBar.maskTool = eyebrows.gameObject;
		browsBar.blushOnMaskedImage = Looks("Style", brows, 5);
		string[] faceItemNames = { "EyesTool", "HairsTool", "EarringsTool", "CrownsTool" };
		GameObject[] faceItemBars = { eyesBar.gameObject, hairsBar.gameObject, earringsBar.gameObject, crownsBar.gameObject };
		// The face-item switchers stand on page 8 at x -3, -1, 1 and 3, and all four report to
		// faceItems.
		for (int i = 0; i < 4; i++) Switcher<ClickToChangeTool>(faceItemNames[i], pages[7], -3 + 2 * i, faceItemBars[i], faceItems.gameObject);

		var dressupBar = manager.dressupBottomBar = Obj("DressupBottomBar", bars, 0, -6);
		// Zoom method names are indexed like wear. Dress, HandBag, Shoes and Socks share one, and
		// Necklace and EarMufs share another.
		string[] zooms = { "ShoesBagsDressZoom", "ShoesBagsDressZoom", "ShoesBagsDressZoom", "SunglassesZoom", "NecklaceZoom", "NecklaceZoom", "ShoesBagsDressZoom" };
		for (int i = 0; i < 7; i++)
		{
			// The dress-up tools run from x -6 for Dress to 6 for Socks.
			var tool = Switcher<DressupClickToChangeTool>(wear[i] + "Tool", dressupBar, -6 + 2 * i, wearBars[i], dressupSideBar);
			tool.makeupManager = manager.gameObject;
			tool.managerMethodToCall = zooms[i];
			// Tool set stationaryGO, so the still look can be shrunk here. The studio tools below
			// use a different scale.
			tool.stationaryGO.transform.localScale = Vector3.one * 0.660505f;
		}
		var studioBar = manager.studioBottomBar = Obj("StudioBottomBar", bars, 0, -6);
		string[] studioTools = { "BackgroundsTool", "WingsTool", "ParticlesTool" };
		GameObject[] studioToolBars = { bgBar.gameObject, wingBar.gameObject, particleBar.gameObject };
		for (int i = 0; i < 3; i++)
		{
			// The studio tools stand at x -2, 0 and 2.
			var tool = Switcher<SMS_Studio_ClickToChangeTool>(studioTools[i], studioBar, -2 + 2 * i, studioToolBars[i], studioSideBar);
			tool.makeupManager = manager.gameObject;
			tool.stationaryGO.transform.localScale = Vector3.one * 0.7987101f;
		}

		// the camera icon, the mode buttons, the scroll buttons, the final pop-up
		var cameraAnchor = Obj("CameraAnchor");
		cameraAnchor.AddComponent<MySetAnchor>()._MyAnchorPoint = MySetAnchor.MyAnchorPoint.TopLeft;
		// The camera icon sits 6 to the left of its top-left anchor.
		var cameraIcon = manager.cameraIcon = Tool<SMS_Studio_CameraClick>("CameraIcon", cameraAnchor, -6, 0).gameObject;
		// the mode buttons 80 px in from the canvas's left edge, local x -400 takes them off it
		var switchScreen = manager.switchScreenParent = Obj("SwitchScreen", Obj("LeftEdge", canvas, -640), 80, 0);
		manager.makeupBtn = UIButton("MakeupBtn", switchScreen, 0, 100);
		// DressBtn is both the dress-up button and the manager's btnToPop.
		manager.btnToPop = manager.dressBtn = UIButton("DressBtn", switchScreen);
		manager.studioBtn = UIButton("StudioBtn", switchScreen, 0, -100);
		var scrollTray = Obj("ScrollTray", canvas, 0, -450);
		manager.tweenPosMakeUpScrollTray = scrollTray.AddComponent<TweenPosition>();
		// The tray tween runs from y -450, where the tray is built, up to -300.
		manager.tweenPosMakeUpScrollTray.from = new Vector3(0, -450, 0);
		manager.tweenPosMakeUpScrollTray.to = new Vector3(0, -300, 0);
		manager.tweenPosMakeUpScrollTray.enabled = false;
		// The left and right buttons sit 500 to either side, under an inactive holder.
		manager.scrollButton = Obj("ScrollButtons", scrollTray, 0, 0, 0, false);
		UIButton("LeftBtn", manager.scrollButton, -500);
		UIButton("RightBtn", manager.scrollButton, 500);
		// The final pop-up is a root sprite at z -5, in front of the scene, and it starts hidden.
		var popup = manager.finalDonePopup = Art("FinalPopup", null, 0, 0, -5, false);
		var finalCamera = Tool<SMS_Studio_CameraClick>("FinalCamera", popup, 0, -1);
		// Only the camera inside the pop-up is marked as the final capture. The loop below gives
		// both cameras canMove and the same manager.
		finalCamera.isFinalCapture = true;
		UIButton("DoneBtn", popup, 0, -3);
		foreach (var camera in new[] { cameraIcon.GetComponent<SMS_Studio_CameraClick>(), finalCamera })
		{
			camera.canMove = true;
			camera.makeupManager = manager.gameObject;
		}
		// The settings menu goes on this scene's canvas, as it does on the selection screen.
		Settings(canvas);
	}
}
