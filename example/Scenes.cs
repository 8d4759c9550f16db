using System;
using UnityEngine;
using UnityEngine.UI;
using ch.sycoforge.Decal;
using ch.sycoforge.Decal.Demo;

public static class Scenes {
	public static void Register() {
		var s = EngineHost.scenes; s.Clear();
		s.Add(new("splash", null)); s.Add(new("menu", Menu));
		for (int i = 2; i <= 8; i++) { int n = i; s.Add(new("newlvl" + (i - 1), () => Level(n))); }
	}

	static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);
	static GameObject Obj(string name, GameObject p = null, Vector3? at = null, bool on = true) {
		var g = new GameObject(name);
		if (p != null) g.transform.parent = p.transform;
		g.transform.localPosition = at ?? Vector3.zero;
		if (!on) g.SetActive(false);
		return g;
	}
	static GameObject Off(string name, GameObject p = null) => Obj(name, p, null, false);
	static Text Txt(string name, GameObject p, string s = "") { var t = Obj(name, p).AddComponent<Text>(); t.text = s; return t; }
	static Slider Sld(string name, GameObject p) => Obj(name, p).AddComponent<Slider>();
	static GameObject Btn(string name, GameObject p, Action a = null) {
		var g = Obj(name, p); var b = g.AddComponent<Button>();
		if (a != null) b.onClick.AddListener(a);
		return g;
	}
	// an icon pair: the click calls the handler, hides this icon and shows the other
	static void Swap(GameObject b, Action a, GameObject other) => b.GetComponent<Button>().onClick.AddListener(() => { a(); b.SetActive(false); other.SetActive(true); });
	static AudioClip Clip(string name) => new AudioClip { name = name };
	static void Music(string clip) { var g = Obj("Music"); g.AddComponent<AudioSource>().clip = Clip(clip); g.AddComponent<PlaySound>(); }
	static void Capsule(GameObject g) { var c = g.AddComponent<CapsuleCollider>(); c.center = V(0, 1, 0); c.radius = .5f; c.height = 2; }

	static void Menu() {
		var mg = Obj("MenuControls").AddComponent<MenuGUIEvents>();
		var m = mg.menu = Obj("MainMenu");
		Btn("Play", m, mg.playButton_Click); Btn("Settings", m, mg.settingsBtnClick); Btn("Share", m, mg.shareButton_Click);
		Btn("More", m, mg.moreButton_Click); Btn("Quit", m, () => mg.quitButton_Click(true));
		var sd = mg.soundDialog = Off("SoundDialog");
		GameObject mOn = mg.BMGon = Btn("MusicOn", sd), mOff = mg.BGMoff = Btn("MusicOff", sd), eOn = mg.SFXon = Btn("EffectsOn", sd), eOff = mg.SFXoff = Btn("EffectsOff", sd);
		mOff.SetActive(false); eOff.SetActive(false);
		Swap(mOn, mg.backgroundSoundButton_Click, mOff); Swap(mOff, mg.backgroundSoundButton_Click, mOn);
		Swap(eOn, mg.musicSoundButton_Click, eOff); Swap(eOff, mg.musicSoundButton_Click, eOn);
		Btn("SettingsBack", sd, mg.settingsbtnBackClick);
		var gd = mg.gamepadDlg = Off("GamepadDlg");
		mg.gamepadOffBtn = Btn("GamepadOff", gd, mg.GamePadOff); mg.gamepadOnBtn = Btn("GamepadOn", gd, mg.GamePadOn);
		mg.gamepadOnGyroBtn = Btn("GamepadGyro", gd, mg.GamePadGyroOn); Btn("Continue", gd, mg.playButton_ClickGpad);
		mg.automatictick = Obj("TouchTick", gd); mg.gamepadTick = Off("GamepadTick", gd); mg.gamepadGyroTick = Off("GyroTick", gd);
		mg.gamepadstatusText = new[] { Txt("PadStatus", gd).gameObject, Txt("PadStatus2", gd).gameObject };
		mg.gamepadRecommendedDialog = Off("GamepadRecommended"); mg.gamepadRecommendedDialog2 = Off("GamepadRecommended2");
		var ls = mg.level = Off("LevelSelect"); var lm = ls.AddComponent<LevelsManager>();
		var ts = mg.typewrittersnd = lm.typewritterSnd = Off("TypewriterSnd"); ts.AddComponent<AudioSource>().clip = Clip("typewriter");
		Btn("Next", ls, lm.nextLevelBtnClick); Btn("Previous", ls, lm.previousLevelBtnClick);
		mg.playBtn = Btn("PlayLevel", ls, mg.levelStartButton_Click); Btn("Back", ls, mg.backButton_Click);
		mg.levelWindows = lm.levelWindows = new GameObject[10]; mg.levelWindowsLock = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			var w = mg.levelWindows[i] = Off("LevelWindow" + (i + 1), ls); w.AddComponent<Animator>().enabled = false;
			var mt = w.AddComponent<missionsText>();
			mt.text1 = Txt("Objective", w); mt.text2 = Txt("Info", w); mt.text3 = Txt("Tip", w); mt.typewritterSnd = ts;
			mt.typewritterSndStartTime = .2f; mt.typewritterSndEndTime = 5; mt.text2appearenceTime = 2.5f; mt.text3appearenceTime = 9;
			mg.levelWindowsLock[i] = Obj("Lock" + (i + 1), w);
		}
		var q = mg.quit = Off("QuitDialog"); Btn("QuitYes", q, mg.quitYesButton_Click); Btn("QuitNo", q, mg.quitNoButton_Click);
		var lb = mg.levelSliderObj = Off("LoadingBar"); mg.levelSlider = lb.AddComponent<Slider>();
		var cam = mg.camObj = Obj("MenuCamera"); cam.tag = "MainCamera"; cam.AddComponent<Camera>(); cam.AddComponent<Animator>();
		var ml = cam.AddComponent<MenuLook>(); ml.minimumX = -3; ml.maximumX = 3;
		mg.menuZombies = Obj("MenuZombies");
		Obj("Ads").AddComponent<MediationADS>();
		Music("menu theme");
	}

	static ZombieAI Zombie(string name, GameObject p, Vector3 at, GameObject pl, FPSPlayer fp) {
		var z = Obj(name, p, at); z.tag = "Zombies";
		z.AddComponent<NavMeshAgent>().stoppingDistance = 1.5f; z.AddComponent<Animator>(); z.AddComponent<CharacterDamage>().hitPoints = 100;
		Capsule(z); z.AddComponent<Rigidbody>(); z.AddComponent<AudioSource>();
		var ai = z.AddComponent<ZombieAI>(); ai.target = pl.transform; ai.fpsp = fp; ai.walkSpeed = 1; ai.activationDistance = 15; ai.damage = 10; ai.attackSound = Clip("zombie attack");
		Obj("Head", z, V(0, 1.7f, 0)).AddComponent<BoxCollider>().size = V(.4f, .4f, .4f);
		ai.zombieSnd = Off("Sound", z); ai.zombieSnd.AddComponent<AudioSource>().clip = Clip("groan");
		return ai;
	}
	static GameObject Weapon(string name, GameObject p, bool have, int ammo) {
		var w = Obj(name, p, null, have).AddComponent<WeaponBehavior>(); w.haveWeapon = have; w.ammo = ammo; return w.gameObject;
	}
	// result dialog: child 0 has the kills/headshots/cash Texts from child index at, child 1 has them at 0-2
	static GameObject Result(string name, int at) {
		var d = Off(name); var b = Obj("Board", d); var s = Obj("Summary", d);
		for (int i = 0; i < at; i++) Obj("Image", b);
		foreach (var p in new[] { b, s }) { Txt("Kills", p); Txt("Headshots", p); Txt("Reward", p); }
		return d;
	}
	static GameObject Timer(string name, GameObject p) { var s = Sld(name, p).gameObject; Txt(name + "Text", s); return s; }

	static void Level(int index) {
		var gc = Obj("GameControls"); gc.tag = "GameControls";
		var lc = gc.AddComponent<LevelControl>(); lc.levelCount = index - 1; lc.LevelTime = 120;
		gc.AddComponent<GameScores>(); var hp = gc.AddComponent<PlayerGUIControls>(); gc.AddComponent<AudioSource>();
		var zp = gc.AddComponent<ZombiesAndPropsActivation>(); var tm = gc.AddComponent<TunnelMapStatus>();
		var pu = gc.AddComponent<purchase>(); var pr = gc.AddComponent<ProxyRegister>();
		lc.missionComplete = Clip("mission complete"); lc.missionFail = Clip("mission failed"); pu.levelControl = lc;

		var pl = Obj("Player"); pl.tag = "Player";
		var fp = lc.fpsp = pu.fpsPlayer = pl.AddComponent<FPSPlayer>(); fp.hitPoints = fp.maximumHitPoints = 100;
		pl.AddComponent<Rigidbody>(); Capsule(pl); pl.AddComponent<HorizontalBob>(); pl.AddComponent<VerticalBob>();
		var rig = lc.camObject = Obj("CameraRig", pl, V(0, 1.6f, 0));
		var an = rig.AddComponent<Animator>(); an.enabled = false; an.events = new() { new(2f, "Ended") };
		rig.AddComponent<PlayerDeathAnimation>(); rig.AddComponent<SmoothMouseLook>(); rig.AddComponent<GyroController>();
		var cam = Obj("Camera", rig); cam.tag = "MainCamera"; cam.AddComponent<Camera>(); cam.AddComponent<MotionBlur>().enabled = false;
		cam.AddComponent<BasicBulletHoles>().DecalPrefab = Off("BulletHole").AddComponent<EasyDecal>();
		var wp = Obj("Weapons", pl); wp.tag = "gun";
		var pw = lc.playerWeapons = pu.playerWeapons = wp.AddComponent<PlayerWeapons>();
		pw.weaponOrder = new[] { Weapon("Pistol", wp, true, 12), Weapon("AK47", wp, false, 30) };

		var pc = Obj("PickupCheck"); pc.AddComponent<AudioSource>(); var lp = pc.AddComponent<levelpickups>();
		lp.levelcntrl = gc; lp.pickupSound = Clip("pickup");
		var pk = Obj("LevelPickup", null, V(0, 1, 25)); pk.tag = "levelPickup"; pk.AddComponent<BoxCollider>().size = Vector3.one;
		lp.removeIndicator = Obj("Indicator", pk);

		var zs = lc.zombiesObject = Obj("Zombies");
		Zombie("Zombie1", zs, V(0, 0, 12), pl, fp);
		Zombie("Crawler1", zs, V(-20, 0, 12), pl, fp).isCrawler = true;
		var gz = Zombie("GutterZombie1", zs, V(20, 0, 12), pl, fp); gz.isGutterZombie = true; gz.GetComponent<CapsuleCollider>().enabled = false;
		zp.zombieslayer2 = Off("Wave2"); zp.zombieslayer3 = Off("Wave3"); zp.zombieslayer4 = Off("Wave4");
		var sp = Obj("SafePoint", null, V(5, 0, 10)); var cv = Obj("Civilian", null, V(5, 0, 0));
		var ca = cv.AddComponent<NavMeshAgent>(); ca.speed = 3.5f; ca.stoppingDistance = 0; cv.AddComponent<Animation>();
		var ci = cv.AddComponent<civilianAI>(); ci.target = sp.transform; ci.runAnim = new AnimationClip { name = "run" }; ci.idleAnim = new AnimationClip { name = "idle" };
		var gt = Obj("GutterTrigger", null, V(20, 0, 12)); var gcl = Off("GutterCollider", gt);
		var gb = gcl.AddComponent<BoxCollider>(); gb.size = V(2, .2f, 2); gb.enabled = false;
		gt.AddComponent<GutterZombieColliderActivation>().GutterZombieCollider = gcl;
		Obj("Sparks", null, V(0, 3, 39)).AddComponent<SparksExecutioner>().Lifetime = 1;
		Obj("Watcher", null, V(10, 2, 20)).AddComponent<LookAtTarget>().target = pl.transform;
		Obj("Wall", null, V(0, 2, 40)).AddComponent<BoxCollider>().size = V(20, 4, 1);
		var env = Obj("Env"); env.tag = "tunnelEnv"; pr.ProxyCollection = env.AddComponent<StaticProxyCollection>();
		tm.tunnelMap = Off("TunnelMap"); tm.tunnelMapObjective = Off("TunnelMapObjective");
		Music("level theme");

		var hud = lc.canvasGUIbar = Obj("HUD");
		lc.timerSliderObj = Timer("Timer", hud); lc.timerSliderObj1 = Timer("Timer1", hud); hp.health = new[] { Sld("Health", hud) };
		var bar = lc.guiBar = Off("GUIBar"); Obj("AmmoText", bar).AddComponent<AmmoText>();
		Btn("BuyBullets", bar, pu.BuyBullets); Btn("BuyHealth", bar, pu.BuyHealth); pu.cashText = new[] { Txt("Cash", bar) };
		var pd = lc.playDialog = Obj("PlayDialog");
		// Switch, Jump and Reload drive the FPS kit's input, which is outside code
		Btn("Pause", pd, () => lc.GameStatusChange(GameStatus.Pause)); Btn("Switch", pd); Btn("Jump", pd); Btn("Reload", pd);
		Action restart = () => lc.GameStatusChange(GameStatus.Restart), menu = () => lc.MenuButton_Click(false);
		var ps = lc.pauseDialog = Off("PauseDialog");
		Btn("Resume", ps, () => lc.GameStatusChange(GameStatus.Resume)); Btn("Restart", ps, restart);
		Btn("Menu", ps, menu); Btn("Levels", ps, () => lc.MenuButton_Click(true));
		var cd = lc.clearDialog = Result("ClearDialog", 14); Btn("Next", cd, lc.loadingnextlevel); Btn("Menu", cd, menu);
		var fd = lc.failedDialog = Result("FailedDialog", 12); Btn("Restart", fd, restart); Btn("Menu", fd, menu);
		lc.MissionResponse = Off("MissionResponse");
		var oc = pu.outOfCash = Off("OutOfCash"); Btn("OK", oc, () => { oc.SetActive(false); lc.GameStatusChange(GameStatus.Playing); });
		Sld("Progress", lc.levelSliderObj = Off("LoadingBar"));
		Txt("Loading", lc.levelSliderObj1 = Off("LoadingBar1"), "LOADING..."); Sld("Progress", lc.levelSliderObj1);
		Sld("Progress", lc.levelSliderObjPause = Off("PauseLoadingBar"));
		(lc.fadingObject = Obj("Fade")).AddComponent<LevelLoadFade>();
		(lc.joystick = Obj("Joystick")).AddComponent<joystickControls>();
	}
}
