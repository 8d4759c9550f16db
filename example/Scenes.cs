/*
 * Builds every scene in code. Register fills EngineHost.scenes with nine entries: 0 is a splash
 * that builds nothing, 1 the menu and 2 to 8 the levels newlvl1 to newlvl7, and the engine runs an
 * entry's builder when it loads that scene. Menu and Level create GameObjects through small
 * helpers, add the game's components and fill their fields and button listeners, leaving most
 * dialogs inactive. Objects that fill one role are shared, such as the typewriter sound or the
 * FPSPlayer held by both LevelControl and the shop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ch.sycoforge.Decal;
using ch.sycoforge.Decal.Demo;

// The build's scenes, with the objects and fields that a scene file would hold.
public static class Scenes
{
	public static void Register()
	{
		// Clearing first keeps a repeated call from appending a second copy of each scene.
		EngineHost.scenes.Clear();
		EngineHost.scenes.Add(new KeyValuePair<string, Action>("splash", null));
		EngineHost.scenes.Add(new KeyValuePair<string, Action>("menu", Menu));
		for (int i = 2; i <= 8; i++)
		{
			// A copy per iteration: the lambdas would otherwise share i and all call Level(9) once
			// the loop ends. Scene index 4, newlvl3, calls Level(4).
			int index = i;
			EngineHost.scenes.Add(new KeyValuePair<string, Action>("newlvl" + (i - 1), () => Level(index)));
		}
	}

	static Vector3 V(float x, float y, float z)
	{
		return new Vector3(x, y, z);
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		// Set after parenting, so the coordinates are relative to the parent; with no parent they
		// are world coordinates.
		g.transform.localPosition = V(x, y, z);
		return g;
	}

	static GameObject Off(string name, GameObject parent = null)
	{
		GameObject g = Obj(name, parent);
		g.SetActive(false);
		return g;
	}

	static Text Txt(string name, GameObject parent, string text = "")
	{
		Text t = Obj(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	static Slider Sld(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<Slider>();
	}

	static GameObject Btn(string name, GameObject parent, Action onClick = null)
	{
		GameObject g = Obj(name, parent);
		Button b = g.AddComponent<Button>();
		if (onClick != null)
			b.onClick.AddListener(onClick);
		return g;
	}

	// An icon pair: the click calls the handler, hides this icon and shows the other.
	static void Swap(GameObject icon, Action onClick, GameObject other)
	{
		// The handler runs before the swap, so it still sees this icon active.
		icon.GetComponent<Button>().onClick.AddListener(() => { onClick(); icon.SetActive(false); other.SetActive(true); });
	}

	static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	static void Music(string clip)
	{
		// PlaySound finds its music with GetComponent<AudioSource> on this same object.
		GameObject g = Obj("Music");
		g.AddComponent<AudioSource>().clip = Clip(clip);
		g.AddComponent<PlaySound>();
	}

	static void Capsule(GameObject g)
	{
		CapsuleCollider c = g.AddComponent<CapsuleCollider>();
		// Centre 1 and height 2 put the capsule from 0 to 2 above the object's origin, with radius
		// 0.5.
		c.center = V(0, 1, 0);
		c.radius = 0.5f;
		c.height = 2;
	}

	static void Menu()
	{
		MenuGUIEvents mg = Obj("MenuControls").AddComponent<MenuGUIEvents>();
		GameObject m = mg.menu = Obj("MainMenu");
		Btn("Play", m, mg.playButton_Click);
		Btn("Settings", m, mg.settingsBtnClick);
		Btn("Share", m, mg.shareButton_Click);
		Btn("More", m, mg.moreButton_Click);
		Btn("Quit", m, () => mg.quitButton_Click(true));

		// Both sound switches start with the On icon showing and the Off icon hidden.
		GameObject sd = mg.soundDialog = Off("SoundDialog");
		GameObject musicOn = mg.BMGon = Btn("MusicOn", sd);
		GameObject musicOff = mg.BGMoff = Off("MusicOff", sd);
		GameObject effectsOn = mg.SFXon = Btn("EffectsOn", sd);
		GameObject effectsOff = mg.SFXoff = Off("EffectsOff", sd);
		// Off adds no Button, and Swap reads one with GetComponent, so these two need it before
		// the swaps.
		musicOff.AddComponent<Button>();
		effectsOff.AddComponent<Button>();
		// Each pair calls the same handler from either icon, so every click toggles once and flips
		// which icon shows.
		Swap(musicOn, mg.backgroundSoundButton_Click, musicOff);
		Swap(musicOff, mg.backgroundSoundButton_Click, musicOn);
		Swap(effectsOn, mg.musicSoundButton_Click, effectsOff);
		Swap(effectsOff, mg.musicSoundButton_Click, effectsOn);
		Btn("SettingsBack", sd, mg.settingsbtnBackClick);

		GameObject gd = mg.gamepadDlg = Off("GamepadDlg");
		mg.gamepadOffBtn = Btn("GamepadOff", gd, mg.GamePadOff);
		mg.gamepadOnBtn = Btn("GamepadOn", gd, mg.GamePadOn);
		mg.gamepadOnGyroBtn = Btn("GamepadGyro", gd, mg.GamePadGyroOn);
		Btn("Continue", gd, mg.playButton_ClickGpad);
		mg.automatictick = Obj("TouchTick", gd);
		// Of the three ticks, only TouchTick starts active.
		mg.gamepadTick = Off("GamepadTick", gd);
		mg.gamepadGyroTick = Off("GyroTick", gd);
		mg.gamepadstatusText = new GameObject[] { Txt("PadStatus", gd).gameObject, Txt("PadStatus2", gd).gameObject };
		mg.gamepadRecommendedDialog = Off("GamepadRecommended");
		mg.gamepadRecommendedDialog2 = Off("GamepadRecommended2");

		GameObject ls = mg.level = Off("LevelSelect");
		LevelsManager lm = ls.AddComponent<LevelsManager>();
		// One typewriter object serves MenuGUIEvents, LevelsManager and every level window's
		// missionsText.
		GameObject typewriter = mg.typewrittersnd = lm.typewritterSnd = Off("TypewriterSnd");
		typewriter.AddComponent<AudioSource>().clip = Clip("typewriter");
		Btn("Next", ls, lm.nextLevelBtnClick);
		Btn("Previous", ls, lm.previousLevelBtnClick);
		mg.playBtn = Btn("PlayLevel", ls, mg.levelStartButton_Click);
		Btn("Back", ls, mg.backButton_Click);
		// Both components hold the same ten-element array, so a window stored here is seen by
		// both.
		mg.levelWindows = lm.levelWindows = new GameObject[10];
		mg.levelWindowsLock = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			GameObject w = mg.levelWindows[i] = Off("LevelWindow" + (i + 1), ls);
			w.AddComponent<Animator>().enabled = false;
			missionsText mt = w.AddComponent<missionsText>();
			mt.text1 = Txt("Objective", w);
			mt.text2 = Txt("Info", w);
			mt.text3 = Txt("Tip", w);
			mt.typewritterSnd = typewriter;
			mt.typewritterSndStartTime = 0.2f;
			mt.typewritterSndEndTime = 5;
			mt.text2appearenceTime = 2.5f;
			mt.text3appearenceTime = 9;
			// Lock children start active, so they show whenever their window does.
			mg.levelWindowsLock[i] = Obj("Lock" + (i + 1), w);
		}

		GameObject q = mg.quit = Off("QuitDialog");
		Btn("QuitYes", q, mg.quitYesButton_Click);
		Btn("QuitNo", q, mg.quitNoButton_Click);
		// The Slider sits on the bar object itself, unlike the level's loading bars, which keep it
		// in a Progress child.
		GameObject bar = mg.levelSliderObj = Off("LoadingBar");
		mg.levelSlider = bar.AddComponent<Slider>();
		GameObject cam = mg.camObj = Obj("MenuCamera");
		// Camera.main returns only an active, enabled camera on an object tagged MainCamera.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<Animator>();
		MenuLook look = cam.AddComponent<MenuLook>();
		look.minimumX = -3;
		look.maximumX = 3;
		mg.menuZombies = Obj("MenuZombies");
		Obj("Ads").AddComponent<MediationADS>();
		Music("menu theme");
	}

	static ZombieAI Zombie(string name, GameObject parent, float x, GameObject player, FPSPlayer fpsp)
	{
		GameObject z = Obj(name, parent, x, 0, 12);
		z.tag = "Zombies";
		// The agent stops moving once within 1.5 of its destination.
		z.AddComponent<NavMeshAgent>().stoppingDistance = 1.5f;
		z.AddComponent<Animator>();
		z.AddComponent<CharacterDamage>().hitPoints = 100;
		Capsule(z);
		z.AddComponent<Rigidbody>();
		z.AddComponent<AudioSource>();
		ZombieAI ai = z.AddComponent<ZombieAI>();
		ai.target = player.transform;
		ai.fpsp = fpsp;
		ai.walkSpeed = 1;
		ai.activationDistance = 15;
		ai.damage = 10;
		ai.attackSound = Clip("zombie attack");
		// The head is a child collider 1.7 above the feet; CharacterDamage turns off the colliders
		// of the object and its direct children on death, the head included.
		Obj("Head", z, 0, 1.7f, 0).AddComponent<BoxCollider>().size = V(0.4f, 0.4f, 0.4f);
		ai.zombieSnd = Off("Sound", z);
		ai.zombieSnd.AddComponent<AudioSource>().clip = Clip("groan");
		return ai;
	}

	static GameObject Weapon(string name, GameObject parent, bool have, int ammo)
	{
		GameObject g = Obj(name, parent);
		WeaponBehavior w = g.AddComponent<WeaponBehavior>();
		w.haveWeapon = have;
		w.ammo = ammo;
		g.SetActive(have);
		return g;
	}

	// A result dialog: child 0 has the kills, headshots and cash Texts from child index first, child 1 has them at 0-2.
	static GameObject Result(string name, int first)
	{
		GameObject d = Off(name);
		GameObject board = Obj("Board", d);
		GameObject summary = Obj("Summary", d);
		// The placeholder Images push the Texts down: with first 14, Kills, Headshots and Reward
		// are children 14, 15 and 16 of Board.
		for (int i = 0; i < first; i++)
			Obj("Image", board);
		foreach (GameObject p in new GameObject[] { board, summary })
		{
			Txt("Kills", p);
			Txt("Headshots", p);
			Txt("Reward", p);
		}
		return d;
	}

	static GameObject Timer(string name, GameObject parent)
	{
		GameObject g = Sld(name, parent).gameObject;
		// The text is a child named after the slider, such as TimerText.
		Txt(name + "Text", g);
		return g;
	}

	static void Level(int index)
	{
		GameObject gc = Obj("GameControls");
		// CharacterDamage and FPSPlayer find this object by its tag, for the kill count and the
		// death message, so the tag and GameScores must stay on it.
		gc.tag = "GameControls";
		LevelControl lc = gc.AddComponent<LevelControl>();
		// index is the scene index 2 to 8, so levelCount runs 1 to 7 and matches newlvlN.
		lc.levelCount = index - 1;
		lc.LevelTime = 120;
		lc.missionComplete = Clip("mission complete");
		lc.missionFail = Clip("mission failed");
		gc.AddComponent<GameScores>();
		PlayerGUIControls gui = gc.AddComponent<PlayerGUIControls>();
		gc.AddComponent<AudioSource>();
		ZombiesAndPropsActivation waves = gc.AddComponent<ZombiesAndPropsActivation>();
		TunnelMapStatus map = gc.AddComponent<TunnelMapStatus>();
		purchase shop = gc.AddComponent<purchase>();
		shop.levelControl = lc;
		ProxyRegister proxies = gc.AddComponent<ProxyRegister>();

		GameObject player = Obj("Player");
		player.tag = "Player";
		FPSPlayer fpsp = lc.fpsp = shop.fpsPlayer = player.AddComponent<FPSPlayer>();
		// Full health at start, so the health slider reads 100 / 100 = 1.
		fpsp.hitPoints = fpsp.maximumHitPoints = 100;
		player.AddComponent<Rigidbody>();
		Capsule(player);
		player.AddComponent<HorizontalBob>();
		player.AddComponent<VerticalBob>();
		// The rig sits at eye height, 1.6 above the player's origin.
		GameObject rig = lc.camObject = Obj("CameraRig", player, 0, 1.6f, 0);
		Animator death = rig.AddComponent<Animator>();
		death.enabled = false;
		// Once enabled, this Animator sends Ended to the rig's components after 2 seconds, near
		// the 40th frame of 0.05 s at normal time scale.
		death.events.Add(new KeyValuePair<float, string>(2, "Ended"));
		rig.AddComponent<PlayerDeathAnimation>();
		rig.AddComponent<SmoothMouseLook>();
		rig.AddComponent<GyroController>();
		GameObject cam = Obj("Camera", rig);
		// The menu camera is destroyed when the level loads, so this is the only MainCamera left.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<MotionBlur>().enabled = false;
		cam.AddComponent<BasicBulletHoles>().DecalPrefab = Off("BulletHole").AddComponent<EasyDecal>();
		GameObject weapons = Obj("Weapons", player);
		weapons.tag = "gun";
		PlayerWeapons pw = lc.playerWeapons = shop.playerWeapons = weapons.AddComponent<PlayerWeapons>();
		// Pistol, owned with 12 rounds, is index 0 and active; AK47, not owned with 30, is index 1
		// and hidden.
		pw.weaponOrder = new GameObject[] { Weapon("Pistol", weapons, true, 12), Weapon("AK47", weapons, false, 30) };

		GameObject check = Obj("PickupCheck");
		check.AddComponent<AudioSource>();
		levelpickups pickups = check.AddComponent<levelpickups>();
		pickups.levelcntrl = gc;
		pickups.pickupSound = Clip("pickup");
		// The pickup stands 25 ahead on z, tagged levelPickup, with an Indicator child.
		GameObject pickup = Obj("LevelPickup", null, 0, 1, 25);
		pickup.tag = "levelPickup";
		pickup.AddComponent<BoxCollider>();
		pickups.removeIndicator = Obj("Indicator", pickup);

		GameObject zombies = lc.zombiesObject = Obj("Zombies");
		Zombie("Zombie1", zombies, 0, player, fpsp);
		Zombie("Crawler1", zombies, -20, player, fpsp).isCrawler = true;
		// The gutter zombie starts with its body capsule off; its head box stays on.
		ZombieAI gutter = Zombie("GutterZombie1", zombies, 20, player, fpsp);
		gutter.isGutterZombie = true;
		gutter.GetComponent<CapsuleCollider>().enabled = false;
		waves.zombieslayer2 = Off("Wave2");
		waves.zombieslayer3 = Off("Wave3");
		waves.zombieslayer4 = Off("Wave4");
		// SafePoint is 10 ahead of the civilian on z; the agent moves at 3.5 per second.
		GameObject safePoint = Obj("SafePoint", null, 5, 0, 10);
		GameObject civilian = Obj("Civilian", null, 5, 0, 0);
		NavMeshAgent agent = civilian.AddComponent<NavMeshAgent>();
		agent.speed = 3.5f;
		civilian.AddComponent<Animation>();
		civilianAI ci = civilian.AddComponent<civilianAI>();
		ci.target = safePoint.transform;
		ci.runAnim = new AnimationClip();
		ci.runAnim.name = "run";
		ci.idleAnim = new AnimationClip();
		ci.idleAnim.name = "idle";
		// The trigger stands at the gutter zombie's spot, x 20 and z 12; its collider is off twice
		// over, the object inactive and the box disabled.
		GameObject trigger = Obj("GutterTrigger", null, 20, 0, 12);
		GameObject gutterCollider = Off("GutterCollider", trigger);
		BoxCollider box = gutterCollider.AddComponent<BoxCollider>();
		box.size = V(2, 0.2f, 2);
		box.enabled = false;
		trigger.AddComponent<GutterZombieColliderActivation>().GutterZombieCollider = gutterCollider;
		Obj("Sparks", null, 0, 3, 39).AddComponent<SparksExecutioner>().Lifetime = 1;
		Obj("Watcher", null, 10, 2, 20).AddComponent<LookAtTarget>().target = player.transform;
		Obj("Wall", null, 0, 2, 40).AddComponent<BoxCollider>().size = V(20, 4, 1);
		GameObject env = Obj("Env");
		env.tag = "tunnelEnv";
		proxies.ProxyCollection = env.AddComponent<StaticProxyCollection>();
		map.tunnelMap = Off("TunnelMap");
		map.tunnelMapObjective = Off("TunnelMapObjective");
		Music("level theme");

		GameObject hud = lc.canvasGUIbar = Obj("HUD");
		lc.timerSliderObj = Timer("Timer", hud);
		lc.timerSliderObj1 = Timer("Timer1", hud);
		// One health slider, at index 0, which PlayerGUIControls writes each frame.
		gui.health = new Slider[] { Sld("Health", hud) };
		GameObject bar = lc.guiBar = Off("GUIBar");
		Obj("AmmoText", bar).AddComponent<AmmoText>();
		Btn("BuyBullets", bar, shop.BuyBullets);
		Btn("BuyHealth", bar, shop.BuyHealth);
		shop.cashText = new Text[] { Txt("Cash", bar) };
		GameObject play = lc.playDialog = Obj("PlayDialog");
		Btn("Pause", play, () => lc.GameStatusChange(GameStatus.Pause));
		// Switch, Jump and Reload drive the FPS kit's input, which is outside code.
		Btn("Switch", play);
		Btn("Jump", play);
		Btn("Reload", play);
		// Shared by the pause, clear and failed dialogs, so their Restart and Menu buttons act
		// alike.
		Action restart = () => lc.GameStatusChange(GameStatus.Restart);
		Action menu = () => lc.MenuButton_Click(false);
		GameObject pause = lc.pauseDialog = Off("PauseDialog");
		Btn("Resume", pause, () => lc.GameStatusChange(GameStatus.Resume));
		Btn("Restart", pause, restart);
		Btn("Menu", pause, menu);
		// Levels passes true and Menu false to the same handler.
		Btn("Levels", pause, () => lc.MenuButton_Click(true));
		// The clear and failed dialogs differ in where Board's Texts start: 14 against 12.
		GameObject clear = lc.clearDialog = Result("ClearDialog", 14);
		Btn("Next", clear, lc.loadingnextlevel);
		Btn("Menu", clear, menu);
		GameObject failed = lc.failedDialog = Result("FailedDialog", 12);
		Btn("Restart", failed, restart);
		Btn("Menu", failed, menu);
		lc.MissionResponse = Off("MissionResponse");
		GameObject outOfCash = shop.outOfCash = Off("OutOfCash");
		Btn("OK", outOfCash, () => { outOfCash.SetActive(false); lc.GameStatusChange(GameStatus.Playing); });
		lc.levelSliderObj = Off("LoadingBar");
		Sld("Progress", lc.levelSliderObj);
		lc.levelSliderObj1 = Off("LoadingBar1");
		// The text comes before the slider, so here Progress is child 1, not 0 as in the other two
		// bars.
		Txt("Loading", lc.levelSliderObj1, "LOADING...");
		Sld("Progress", lc.levelSliderObj1);
		lc.levelSliderObjPause = Off("PauseLoadingBar");
		Sld("Progress", lc.levelSliderObjPause);
		lc.fadingObject = Obj("Fade");
		lc.fadingObject.AddComponent<LevelLoadFade>();
		lc.joystick = Obj("Joystick");
		lc.joystick.AddComponent<joystickControls>();
	}
}
