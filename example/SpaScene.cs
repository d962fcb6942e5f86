// Scene SMS_SpaAndMask: the character, the five panels of tools in playing order, the spa manager.
using System;
using UnityEngine;

public static partial class Scenes
{
	static void Set (object target, string field, object value)
	{
		// GetField finds only public fields. A missing field is skipped, so one helper can set
		// fields that only some tool types declare, but a value of the wrong type makes SetValue
		// throw.
		var f = target.GetType().GetField(field);
		if (f != null) f.SetValue(target, value);
	}

	static TweenScale Pulse (GameObject go)
	{
		// No from value is set. The pulse grows to 1.1 over 0.5 s, ping-pongs and starts disabled.
		var pulse = go.AddComponent<TweenScale>();
		pulse.to = new Vector3(1.1f, 1.1f, 1.1f);
		pulse.duration = 0.5f;
		pulse.style = UITweener.Style.PingPong;
		pulse.enabled = false;
		return pulse;
	}

	// a tool at its place in the tray: a box to grab it, the ready pulse, its still and moving looks
	static T Tool<T> (string name, GameObject parent, float x, float y, float size = 0.8f, float offsetX = 0, float offsetY = 0)
		where T : MonoBehaviour, new()
	{
		var go = Obj(name, parent, x, y);
		Box(go, 1.2f, 1.2f);
		T tool = go.AddComponent<T>();
		Set(tool, "_tweenScale", Pulse(go));
		Set(tool, "stationaryGO", Art("Stationary", go));
		Set(tool, "moveableGO", Art("Moveable", go, 0, 0, 0, false));
		Set(tool, "moveableColliderSize", new Vector2(size, size));
		Set(tool, "moveableColliderOffset", new Vector2(offsetX, offsetY));
		return tool;
	}

	static EllipsoidParticleEmitter Emitter (string name, GameObject parent)
	{
		// The emitter goes on a new child named after it, at its parent's origin.
		return Obj(name, parent).AddComponent<EllipsoidParticleEmitter>();
	}

	static GameObject Particle (string name, GameObject parent, float x = 0, float y = 0)
	{
		// Particles start inactive at z 0, and callers switch on the ones they need.
		var go = Obj(name, parent, x, y, 0, false);
		go.AddComponent<ParticleSystem>();
		go.AddComponent<Renderer>();
		return go;
	}

	// a spot on the character that a tool works on: a tagged box, with a hint and what appears there
	static GameObject Spot (string name, GameObject parent, float x, float y, string tag = "Untagged", float size = 0.6f)
	{
		// A spot is a square box with sides of size, untagged unless a tag is given.
		var go = Obj(name, parent, x, y);
		go.tag = tag;
		Box(go, size, size);
		return go;
	}

	static void SpaAndMask ()
	{
		MainCamera();
		var manager = Obj("SpaManager").AddComponent<SMS_SAM_Manager>();
		manager._fade = FadeOverlay();

		var character = Art("Character");
		// The open eyes are both the manager's openEyes and the blink target. The closed eyes sit
		// 0.1 in front of them and start hidden.
		var eyes = manager.openEyes = Art("Eyes", character, 0, 0.8f);
		var blink = eyes.AddComponent<SpriteRendererEyeBlink>();
		blink.eyeFullOpenLocation = "Eyes/Open";
		blink.eyeHalfOpenLocation = "Eyes/HalfOpen";
		blink.eyeFullClosLocation = "Eyes/Closed";
		Art("Sparkle", eyes).AddComponent<SpriteRendererOnOff>();
		manager.closedEyes = Art("ClosedEyes", character, 0, 0.8f, -0.1f, false);
		// The three hair looks share one holder, and only InitialHair starts shown.
		var hair = Obj("Hair", character, 0, 2);
		manager.initialHair = Art("InitialHair", hair);
		manager.wetHair = Art("WetHair", hair, 0, 0, 0, false);
		manager.straightHair = Art("StraightHair", hair, 0, 0, 0, false);
		manager.faceMarks = Art("FaceMarks", character, 0, -0.5f);
		var brows = Art("ExtraEyebrows", character, 0, 1.4f);
		// The extra eyebrows get a tag, a 2 by 0.3 box and a hint child.
		brows.tag = "ExtraEyebrows";
		Box(brows, 2, 0.3f);
		brows.AddComponent<SMS_SAM_ExtraEyebrows>().hint = Art("Hint", brows);
		var masks = Obj("Masks", character).AddComponent<SMS_SAM_MaskToAppear>();
		masks.orangeMask = Art("OrangeMask", masks.gameObject, 0, 0, 0, false);
		masks.strawberryMask = Art("StrawberryMask", masks.gameObject, 0, 0, 0, false);
		masks.grapesMask = Art("GrapesMask", masks.gameObject, 0, 0, 0, false);
		// The honey mask is both the manager's mask and the mask script's honeyMask. It is tagged
		// MaskImage, has a 3 by 3.6 box and sits 0.3 below the other masks.
		var honey = manager.mask = masks.honeyMask = Art("HoneyMask", masks.gameObject, 0, -0.3f, 0, false);
		honey.tag = "MaskImage";
		Box(honey, 3, 3.6f);
		// MaskCircles becomes the mask brush's circleParent.
		var circles = Obj("MaskCircles", character);

		var prefabs = Obj("Prefabs", null, 0, 0, 0, false);
		// The single mask circle is kept under the inactive Prefabs holder, tagged MaskCircle,
		// with a 0.3 box.
		var circle = Art("MaskCircle", prefabs);
		circle.tag = "MaskCircle";
		Box(circle, 0.3f, 0.3f);
		circle.AddComponent<SMS_SAM_MaskCircleFadeOut>();

		var panels = Obj("Panels");
		// Panels and their starting tools share an index from 0 to 4, and only ShampooPanel starts
		// active.
		manager.panels = new GameObject[5];
		manager.panelStartingTools = new GameObject[5];

		// 1. shampoo over 18 spots on the hair, then the shower washes each
		var panel = manager.panels[0] = Obj("ShampooPanel", panels);
		// Each panel's tools stand in a column near x 6.5, top to bottom; the fruit tray is the
		// one item at 6.2.
		var shampoo = Tool<SMS_SAM_ShampooTool>("ShampooTool", panel, 6.5f, 2);
		// The shower's moving collider is 0.8 and offset 2.45 right and 2.51 up.
		var shower = Tool<SMS_SAM_ShowerForShampooTool>("ShowerTool", panel, 6.5f, -1, 0.8f, 2.45f, 2.51f);
		manager.panelStartingTools[0] = shampoo.gameObject;
		shampoo.manager = manager.gameObject;
		shampoo.nextTool = shower.gameObject;
		shampoo.shampooHintParent = Art("ShampooHint", panel, 0, 2.5f, 0, false);
		shampoo.epeSoapBubble = Emitter("Bubbles", shampoo.gameObject);
		// The shower keeps the spots' holder, and every spot keeps the shower.
		var spots = shower.parentCollidersForShower = Obj("ShampooSpots", panel);
		for (int i = 0; i < 18; i++)
		{
			// Spots run 6 to a row: x = -2.5 + i % 6 and y = 1.5 + i / 6, with integer division.
			// Spot8 (i 7) lands at -1.5, 2.5 and Spot18 at 2.5, 3.5.
			var bubbles = Spot("Spot" + (i + 1), spots, -2.5f + i % 6, 1.5f + i / 6, "ShampooBubblesCollider").AddComponent<SMS_SAM_ShampooBubbles>();
			bubbles.hintShampooBubble = Art("Hint", bubbles.gameObject);
			bubbles.shampooBubbles = Art("Bubbles", bubbles.gameObject, 0, 0, 0, false);
			bubbles.shower = shower.gameObject;
		}
		// The last tool of every panel points its nextTool at the manager.
		shower.nextTool = manager.gameObject;
		shower.epeWaterFall = Emitter("WaterFall", shower.gameObject);

		// 2. the steamer on the face, the pimple remover pulls 5 pimples, the cotton stick rubs each splash away
		panel = manager.panels[1] = Obj("SteamerPanel", panels, 0, 0, 0, false);
		// This is an untagged 2 by 2 box at the centre.
		Spot("SteamerCollider", panel, 0, 0, "Untagged", 2);
		var steamer = Tool<SMS_SAM_SteamerTool>("SteamerTool", panel, 6.5f, 2);
		var remover = Tool<SMS_SAM_PimpleRemoverTool>("PimpleRemoverTool", panel, 6.5f, 0, 0.6f);
		var cotton = Tool<SMS_SAM_CottonStickTool>("CottonStickTool", panel, 6.5f, -2, 0.6f);
		manager.panelStartingTools[1] = steamer.gameObject;
		steamer.wantToChangeHair = false;
		steamer.manager = manager.gameObject;
		steamer.nextTool = remover.gameObject;
		steamer.particleEmitter = Emitter("Steam", steamer.gameObject);
		steamer.finishParticle = Particle("FinishParticle", panel);
		// The remover uses the panel as its stationaryParent, and the steamer, remover and cotton
		// stick share one finish particle.
		remover.stationaryParent = panel;
		remover.nextTool = cotton.gameObject;
		remover.finishParticle = steamer.finishParticle;
		cotton.nextTool = manager.gameObject;
		cotton.finishParticle = steamer.finishParticle;
		// The five pimple positions are paired by index: two at y 0.5, one at -0.8 and two at
		// -1.8.
		float[] pimpleX = { 1.5f, -1.5f, 0, 1.2f, -1.2f }, pimpleY = { 0.5f, 0.5f, -0.8f, -1.8f, -1.8f };
		var pimples = Obj("Pimples", panel);
		for (int i = 0; i < 5; i++)
		{
			var pimple = Spot("Pimple" + (i + 1), pimples, pimpleX[i], pimpleY[i], "PimpleCollider", 0.5f).AddComponent<SMS_SAM_PimpleCollider>();
			pimple.pimpleGO = Art("Pimple", pimple.gameObject);
			pimple.pimpleSplashGO = Art("Splash", pimple.gameObject, 0, 0, 0, false);
			// The splash's SpriteRenderer is handed over along with its object.
			pimple.srOfPimpleSplash = pimple.pimpleSplashGO.GetComponent<SpriteRenderer>();
			pimple.cottonStickTool = cotton.gameObject;
		}

		// 3. soap over 8 spots, the sponge rubs the lather, the shower takes it off
		panel = manager.panels[2] = Obj("SoapPanel", panels, 0, 0, 0, false);
		var soap = Tool<SMS_SAM_SoapTool>("SoapTool", panel, 6.5f, 2);
		var sponge = Tool<SMS_SAM_SpongeTool>("SpongeTool", panel, 6.5f, 0);
		var soapShower = Tool<SMS_SAM_ShowerForSoapTool>("ShowerTool", panel, 6.5f, -2);
		manager.panelStartingTools[2] = soap.gameObject;
		soap.manager = manager.gameObject;
		soap.nextTool = sponge.gameObject;
		soap.shampooHintParent = Art("SoapHint", panel, 0, -0.5f, 0, false);
		soap.epeSoapBubble = Emitter("Bubbles", soap.gameObject);
		// One inactive holder serves as both the soap's faceSoapColliders and the soap shower's
		// parentCollidersForShower.
		spots = soap.faceSoapColliders = soapShower.parentCollidersForShower = Obj("SoapSpots", panel, 0, 0, 0, false);
		for (int i = 0; i < 8; i++)
		{
			// Spots run four to a row: x = -1.5 + i % 4 and y = -1.2 * (i / 4). Spot1 to Spot4 sit
			// at y 0 and Spot5 to Spot8 at -1.2.
			var bubbles = Spot("Spot" + (i + 1), spots, -1.5f + i % 4, -1.2f * (i / 4), "SoapBubblesCollider").AddComponent<SMS_SAM_SoapBubbles>();
			bubbles.hintShampooBubble = Art("Hint", bubbles.gameObject);
			bubbles.shampooBubbles = Art("Bubbles", bubbles.gameObject, 0, 0, 0, false);
			bubbles.shower = soapShower.gameObject;
			bubbles.sponge = sponge.gameObject;
		}
		sponge.nextTool = soapShower.gameObject;
		sponge.epeSoapBubbles = Emitter("Lather", sponge.gameObject);
		// The soap shower's grab box starts switched off.
		soapShower.GetComponent<BoxCollider2D>().enabled = false;
		soapShower.nextTool = manager.gameObject;
		soapShower.epeWaterFall = Emitter("WaterFall", soapShower.gameObject);

		// 4. honey mask: brush, fruit slices and eye pads, mask shower, glow puff, rose water
		panel = manager.panels[3] = Obj("MaskPanel", panels, 0, 0, 0, false);
		// The mask brush has a 0.5 moving collider and the mask shower a 1.2 one.
		var brush = Tool<SMS_SAM_MaskBrush>("MaskBrush", panel, 6.5f, 3.5f, 0.5f);
		var maskShower = Tool<SMS_SAM_MaskShowerTool>("MaskShower", panel, 6.5f, 2, 1.2f);
		var tray = Obj("FruitTray", panel, 6.2f, -0.2f).AddComponent<SMS_SAM_FruitTrayParent>();
		// The tray is scaled to 0.8 before the loop below reads its scale; moved after that loop,
		// the pulses would be computed from scale one.
		tray.transform.localScale = new Vector3(0.8f, 0.8f, 1);
		var puff = Tool<SMS_SAM_GlowPuffTool>("GlowPuffTool", panel, 6.5f, -2, 0.6f);
		var rose = Tool<SMS_SAM_RoseWaterTool>("RoseWaterTool", panel, 6.5f, -3.8f, 0.6f);
		manager.panelStartingTools[3] = brush.gameObject;
		brush.manager = manager.gameObject;
		brush.maskToAppear = masks.gameObject;
		brush.requiredMaskToAppear = "AppearHoneyMask";
		brush.circleGO = circle;
		brush.circleParent = circles;
		// Tip is a child at the brush's origin.
		brush.circleToAppearPos = Obj("Tip", brush.gameObject);
		brush.nextTool = tray.gameObject;
		maskShower.nextTool = tray.gameObject;
		string[] eyeSpots = { "LeftSideEye", "RightSideEye", "LeftSideEyepad", "RightSideEyepad" };
		// Even indexes go left at x -1 and odd ones right at x 1. The first two spots are the eyes
		// at y 0.8, and the pads sit at y 0.
		for (int i = 0; i < 4; i++) Spot(eyeSpots[i], panel, i % 2 == 0 ? -1 : 1, i < 2 ? 0.8f : 0);
		var leftHint = Art("LeftHint", panel, -1, 0.4f, 0, false);
		var rightHint = Art("RightHint", panel, 1, 0.4f, 0, false);
		var leftFruit = Tool<SMS_SAM_FruitForEye>("LeftFruit", tray.gameObject, -0.6f, 0.5f, 0.6f);
		var rightFruit = Tool<SMS_SAM_FruitForEye>("RightFruit", tray.gameObject, 0.6f, 0.5f, 0.6f);
		var topPad = Tool<SMS_SAM_EyepadForEye>("TopEyepad", tray.gameObject, 0, -0.6f, 0.6f);
		var lowerPad = Tool<SMS_SAM_EyepadForEye>("LowerEyepad", tray.gameObject, 0, -0.6f, 0.6f);
		// Both pads are built at the same place, so the top pad gets z -0.1, 0.1 ahead of its
		// twin.
		topPad.transform.localPosition = new Vector3(0, -0.6f, -0.1f);
		// Only the top pad's grab box starts enabled, and each pad names the other as siblingGO.
		lowerPad.GetComponent<BoxCollider2D>().enabled = false;
		topPad.siblingGO = lowerPad.gameObject;
		lowerPad.siblingGO = topPad.gameObject;
		foreach (var fruit in new[] { leftFruit, rightFruit }) { fruit.fruitTrayParent = tray.gameObject; fruit.leftHint = leftHint; fruit.rightHint = rightHint; fruit.showHint = true; }
		foreach (var pad in new[] { topPad, lowerPad }) { pad.fruitTrayParent = tray.gameObject; pad.leftHint = leftHint; pad.rightHint = rightHint; pad.showHint = true; }
		tray.fruits = new[] { leftFruit.gameObject, rightFruit.gameObject, topPad.gameObject, lowerPad.gameObject };
		foreach (var item in tray.fruits)
		{
			// Each item's pulse from Tool is reset to the tray's scale: from 0.8, 0.8, 1 to 0.88,
			// 0.88, 1.1.
			var pulse = item.GetComponent<TweenScale>();
			pulse.from = tray.transform.localScale;
			pulse.to = tray.transform.localScale * 1.1f;
		}
		tray.showerTool = maskShower.gameObject;
		tray.nextTool = puff.gameObject;
		// The tray's next tool is the glow puff, with the method name CanMove.
		tray.nextToolMethod = "CanMove";
		var trayScale = tray.gameObject.AddComponent<SMS_SAM_PanelScaleAndPos>();
		trayScale.tray = tray.transform;
		// ConvertAll keeps the order of tray.fruits: left fruit, right fruit, top pad, lower pad.
		trayScale.child = Array.ConvertAll(tray.fruits, f => f.transform);
		spots = puff.glowParticlesParent = Obj("GlowSpots", panel, 0, 0, 0, false);
		for (int i = 0; i < 8; i++)
		{
			// This uses the same four-wide grid with integer division: y is -0.3 for Spot1 to
			// Spot4 and -1.3 for Spot5 to Spot8.
			var glow = Spot("Spot" + (i + 1), spots, -1.5f + i % 4, -0.3f - i / 4, "GlowParticle", 0.5f).AddComponent<SMS_SAM_GlowParticles>();
			glow.hint = Art("Hint", glow.gameObject);
			glow.particle = Particle("Particle", glow.gameObject);
		}
		puff.nextTool = rose.gameObject;
		spots = rose.roseWaterCollidersParent = Obj("RoseSpots", panel, 0, 0, 0, false);
		float[] roseX = { -1.2f, 1.2f, 0 }, roseY = { 1.5f, 1.5f, -1.5f };
		// Each rose water spot is built and given a Hint child in one line. Two spots sit at y 1.5
		// and one at -1.5.
		for (int i = 0; i < 3; i++) Art("Hint", Spot("Spot" + (i + 1), spots, roseX[i], roseY[i], "RoseWaterCollider"));
		rose.stationaryParent = panel;
		rose.nextTool = manager.gameObject;
		// The rose water tool is the only tool here that names a method for the manager.
		rose.sendMessageMethodToCall = "EndHoneyMaskPanel";
		// The spray is 1 above the tool and starts inactive, as every Particle does.
		rose.roseWaterParticles = Particle("Spray", rose.gameObject, 0, 1);
		rose.tapHint = Art("TapHint", rose.gameObject, 0.8f, 0, 0, false);

		// 5. the blower straightens the hair, the towel wraps it and comes off
		panel = manager.panels[4] = Obj("TowelPanel", panels, 0, 0, 0, false);
		// These are two untagged boxes: one 2 wide at y 1.5 and one 1.5 wide at y 2.2.
		Spot("SteamerCollider", panel, 0, 1.5f, "Untagged", 2);
		Spot("TowelCollider", panel, 0, 2.2f, "Untagged", 1.5f);
		// The blower is an SMS_SAM_SteamerTool with blower set to true.
		var blower = Tool<SMS_SAM_SteamerTool>("BlowerTool", panel, 6.5f, 2);
		var towel = Tool<SMS_SAM_TowelTool>("TowelTool", panel, 6.5f, -1);
		manager.panelStartingTools[4] = blower.gameObject;
		manager.towel = towel.gameObject;
		blower.blower = true;
		blower.manager = manager.gameObject;
		blower.nextTool = towel.gameObject;
		blower.particleEmitter = Emitter("Air", blower.gameObject);
		blower.finishParticle = Particle("FinishParticle", panel);
		towel.nextTool = manager.gameObject;
		towel.hintForDetach = Art("DetachHint", towel.gameObject, 0, 1, 0, false);

		// beside the panels: a plain shower to play with, a tool that a rewarded video unlocks
		var extras = Obj("Extras");
		// The plain shower is chained to no panel, and canMove is set from the start.
		Tool<SMS_SAM_ShowerTool>("PlainShower", extras, -7, -3).canMove = true;
		var lockedTool = Tool<TemplateTool>("LockedTool", extras, -7, 3).gameObject;
		// The video lock stands at the same place as the tool it unlocks, -7, 3.
		var videoLock = Obj("VideoLock", extras, -7, 3).AddComponent<VideoLockManager>();
		videoLock.videoIcon = Art("VideoIcon", videoLock.gameObject, 0.5f, 0.5f);
		videoLock.toolToUnlock = lockedTool;
		videoLock.canPlayVideo = true;

		// This scene's canvas is made only to hold the settings menu.
		Settings(Obj("Canvas"));
	}
}
