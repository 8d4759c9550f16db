using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ch.sycoforge.Decal;
using ch.sycoforge.Decal.Demo;
using Xunit;

public class LevelTests
{
	static LevelControl Level(int scene, params string[] commands)
	{
		Play.Load(scene);
		Play.Do(commands);
		return Play.Get<LevelControl>("GameControls");
	}

	static float Anim(string zombie, string name)
	{
		return Play.Get<Animator>("Zombies/" + zombie).GetFloat(name);
	}

	static Vector3 At(string path)
	{
		return Play.Obj(path).transform.position;
	}

	[Fact]
	public void StartRunsTimerShowsGuiBarSetsGyroAndMusic()
	{
		for (int scheme = 0; scheme < 3; scheme++)
		{
			Play.Load(2);
			PlayerPrefs.SetInt("playwithgamepad", scheme > 0 ? 1 : 0);
			PlayerPrefs.SetInt("playwithgamepadandgyro", scheme == 2 ? 1 : 0);
			Play.Do("wait 0.5");
			Assert.Equal(scheme == 1, Play.Get<GyroController>("Player/CameraRig").enabled);
		}
		Assert.Equal("01:59", Play.Text("HUD/Timer/TimerText"));
		Assert.True(Play.Get<AudioSource>("Music").isPlaying);
		Play.Do("wait 2.2");
		Assert.Equal("01:57", Play.Text("HUD/Timer1/Timer1Text"));
		Assert.Equal(1 - 2.7 / 120, Play.Get<Slider>("HUD/Timer").value, 3);
		Assert.False(Play.On("GUIBar"));
		Play.Do("wait 0.1");
		Assert.True(Play.On("GUIBar"));
	}

	[Fact]
	public void TimeOutClears()
	{
		LevelControl lc = Level(2);
		lc.LevelTime = 0.5f;
		Play.Do("wait 0.6");
		Assert.Equal(GameStatus.Clear, lc.gameStatus);
		Assert.True(Play.On("MissionResponse"));
		Assert.False(Play.On("PlayDialog"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsCleared"));
		Play.Do("wait 2.9");
		Assert.False(Play.On("ClearDialog"));
		Play.Do("wait 0.2");
		Assert.True(Play.On("ClearDialog"));
	}

	[Fact]
	public void PauseResumeRestartAndMenu()
	{
		LevelControl lc = Level(2, "wait 1", "click Pause", "wait 0.6");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Play.On("PauseDialog"));
		Assert.Contains("Ads: banner shown", Play.output.ToString());
		Play.Do("wait 0.1");
		string frozen = Play.Text("HUD/Timer/TimerText");
		Play.Do("wait 2");
		Assert.True(Time.timeScale < 0.1f);
		Assert.Equal(frozen, Play.Text("HUD/Timer/TimerText"));
		Play.Do("click Resume", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Play.On("PlayDialog"));
		Assert.NotEqual(frozen, Play.Text("HUD/Timer/TimerText"));
		Play.Do("click Pause", "wait 0.3", "click Resume", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Play.Do("click Pause", "wait 1", "click Restart", "wait 0.3");
		Assert.True(Play.On("LoadingBar"));
		float progress = Play.Get<Slider>("LoadingBar/Progress").value;
		Play.Do("wait 0.3");
		Assert.InRange(Play.Get<Slider>("LoadingBar/Progress").value, progress + 0.1f, 1);
		Play.Do("wait 0.5");
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotSame(lc, Play.Get<LevelControl>("GameControls"));
		Assert.Equal("01:59", Play.Text("HUD/Timer/TimerText"));
		foreach (string button in new[] { "Menu", "Levels" })
		{
			Level(2, "wait 0.1", "click Pause", "click " + button);
			Assert.Equal(button == "Menu" ? "Home" : "Level", PlayerPrefs.GetString("MenuWindow"));
			Assert.True(Play.On("PauseLoadingBar"));
			Play.Do("wait 1.1");
			Assert.Equal(1, Application.loadedLevel);
		}
	}

	[Fact]
	public void PickupClearsAndNextLoadsTheNextScene()
	{
		LevelControl lc = Level(2);
		PlayerPrefs.SetInt("GameCash", 50);
		GameScores scores = Play.Get<GameScores>("GameControls");
		scores.kills = 4;
		scores.headshots = 2;
		Play.Do("wait 0.1", "move Player 0 0 23", "wait 0.05");
		Assert.Equal(GameStatus.Clear, lc.gameStatus);
		Assert.Equal(150, PlayerPrefs.GetInt("GameCash"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsCleared"));
		Assert.Equal(1, PlayerPrefs.GetInt("isfirstTymStartGame"));
		Play.Do("wait 3.2");
		Assert.True(Play.On("ClearDialog"));
		Assert.Equal("x\t4", Play.Text("ClearDialog/Board/Kills"));
		Assert.Equal("x\t2", Play.Text("ClearDialog/Summary/Headshots"));
		Assert.Equal("$100", Play.Text("ClearDialog/Board/Reward"));
		Play.Do("click Next", "wait 0.05");
		Assert.Equal(3, Application.loadedLevel);
		Level(8).loadingnextlevel();
		Play.Do("wait 0.05");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ZombieHitsEvery1_5sAndKillsThePlayer()
	{
		FPSPlayer player = Level(2, "move Zombie1 0 0 3", "wait 1").fpsp;
		Play.Get<GameScores>("GameControls").kills = 2;
		Assert.InRange(At("Zombies/Zombie1").z, 1.6f, 2.9f);
		Play.Do("wait 1.5");
		Assert.Equal(0.3f, Anim("Zombie1", "Attack"));
		Assert.Equal(100, player.hitPoints);
		Play.Do("wait 0.2");
		float hit = player.hitPoints;
		Assert.InRange(hit, 85, 95);
		Play.Do("wait 1.3");
		Assert.Equal(hit, player.hitPoints);
		Play.Do("wait 0.2");
		Assert.True(player.hitPoints < hit);
		player.hitPoints = 1;
		Play.Do("wait 1.5");
		Assert.True(Play.On("MissionResponse"));
		Assert.Equal(20, PlayerPrefs.GetInt("GameCash"));
		Assert.True(Play.Get<Animator>("Camera Parent/CameraRig").enabled);
		MotionBlur blur = Play.Get<MotionBlur>("Camera Parent/CameraRig/Camera");
		Assert.True(blur.enabled && !blur.extraBlur);
		Play.Do("wait 2");
		Assert.True(blur.extraBlur);
		Assert.Equal(0.92f, blur.blurAmount);
		Play.Do("wait 1.1");
		Assert.True(Play.On("FailedDialog"));
		Assert.Equal("$20", Play.Text("FailedDialog/Summary/Reward"));
	}

	[Fact]
	public void ZombieVariantsAndCalls()
	{
		Play.Load(2);
		ZombieAI walker = Play.Get<ZombieAI>("Zombies/Zombie1");
		walker.isGroundLayingZombie = walker.isDeadBodyZombie = true;
		walker.GetComponent<Animator>().enabled = walker.GetComponent<NavMeshAgent>().enabled = false;
		Play.Do("move Zombie1 0 0 20", "move Crawler1 -3 0 0", "move GutterZombie1 0 0 -5", "wait 2");
		Assert.False(walker.GetComponent<NavMeshAgent>().enabled || walker.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(0.3f, Anim("Crawler1", "Attack"));
		Play.Do("move Crawler1 -1 0 0", "move Zombie1 0 0 12", "wait 0.9");
		Assert.Equal(-1.5f, At("Zombies/Crawler1").x);
		Assert.True(walker.GetComponent<Animator>().enabled && walker.GetComponent<NavMeshAgent>().enabled);
		Assert.True(walker.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(-5, At("Zombies/GutterZombie1").z);
		Assert.False(Play.Get<CapsuleCollider>("Zombies/GutterZombie1").enabled);
		Play.Do("wait 0.4", "send Zombie1 Deactivate", "send Crawler1 Deactivate");
		Assert.True(At("Zombies/GutterZombie1").z > -5);
		Assert.True(Play.Get<CapsuleCollider>("Zombies/GutterZombie1").enabled);
		Assert.Equal(0.2f, Play.Get<Animator>("Zombies/Crawler1").speed);
		float z = At("Zombies/Zombie1").z;
		Play.Do("wait 0.5");
		Assert.Equal(z, At("Zombies/Zombie1").z);
		Play.Do("send Zombie1 Activate", "send Crawler1 Activate", "wait 0.5");
		Assert.True(At("Zombies/Zombie1").z < z);
		Assert.Equal(1, Play.Get<Animator>("Zombies/Crawler1").speed);
		Play.Do("send Zombie1 ApplyDamage 150", "wait 1.5");
		Assert.Equal(1, Play.Get<GameScores>("GameControls").kills);
		Assert.False(Play.On("Zombies/Zombie1") || Play.Get<BoxCollider>("Zombies/Zombie1/Head").enabled);
		walker.Reset();
		Assert.Equal(100, walker.GetComponent<CharacterDamage>().hitPoints);
		Play.Do("wait 0.5");
		Assert.Equal(0.65f, walker.GetComponent<CharacterDamage>().dissolveAmount);
		Assert.True(Play.Get<BoxCollider>("Zombies/Zombie1/Head").enabled && walker.GetComponent<CapsuleCollider>().enabled);
	}

	[Fact]
	public void CivilianRunsToItsSafePointAndIdles()
	{
		Level(2, "wait 1");
		Assert.True(Play.Get<Animation>("Civilian").IsPlaying("run"));
		Assert.InRange(At("Civilian").z, 1, 9);
		Play.Do("wait 2.5");
		Assert.True(Play.Get<Animation>("Civilian").IsPlaying("idle"));
		Assert.Equal(At("SafePoint"), At("Civilian"));
	}

	static void Kills(int kills)
	{
		Play.Get<GameScores>("GameControls").kills = kills;
		Play.Do("wait 0.05");
	}

	[Fact]
	public void WavesOnceKillsReachTheirCounts()
	{
		Level(2);
		Kills(6);
		Assert.False(Play.On("Wave2"));
		Kills(8);
		Assert.True(Play.On("Wave2"));
		Assert.False(Play.On("Wave3"));
		Level(6);
		Kills(22);
		Assert.False(Play.On("Wave4"));
		Kills(24);
		Assert.True(Play.On("Wave4"));
	}

	[Fact]
	public void ShopSellsBulletsAndHealth()
	{
		LevelControl lc = Level(2, "wait 3");
		PlayerPrefs.SetInt("GameCash", 5000);
		lc.fpsp.hitPoints = 40;
		Play.Do("click BuyBullets", "click BuyHealth");
		Assert.Equal(28, Play.Get<WeaponBehavior>("Player/Weapons/Pistol").ammo);
		Assert.Equal(100, lc.fpsp.hitPoints);
		Assert.Equal("1200", Play.Text("GUIBar/Cash"));
		Play.Do("click BuyBullets");
		Assert.Equal(28, Play.Get<WeaponBehavior>("Player/Weapons/Pistol").ammo);
		Assert.Equal(GameStatus.Objective, lc.gameStatus);
		Assert.True(Play.On("OutOfCash"));
		Play.Do("click OK");
		Assert.False(Play.On("OutOfCash"));
		Assert.Equal(GameStatus.Playing, lc.gameStatus);
	}

	static void Buttons(bool jumpReload, bool switchWeapon)
	{
		Assert.Equal(jumpReload, Play.Get<Button>("PlayDialog/Jump").interactable);
		Assert.Equal(jumpReload, Play.Get<Button>("PlayDialog/Reload").interactable);
		Assert.Equal(switchWeapon, Play.Get<Button>("PlayDialog/Switch").interactable);
	}

	[Fact]
	public void ButtonsFollowOwnedWeaponsAndAmmoHud()
	{
		Level(2, "wait 0.1");
		Buttons(false, false);
		Play.Get<WeaponBehavior>("Player/Weapons/AK47").haveWeapon = true;
		Play.Do("wait 1");
		Buttons(false, true);
		Play.Do("wait 2.1");
		Buttons(true, true);
		Play.Obj("GUIBar").SetActive(false);
		Play.Do("wait 1");
		Buttons(false, true);
	}

	[Fact]
	public void TunnelMapOrTwoSecondObjective()
	{
		Play.Load(2);
		PlayerPrefs.SetInt("isfirstTymStartGame", 1);
		Play.Do("wait 0.05");
		Assert.True(Play.On("TunnelMap"));
		Assert.False(Play.On("TunnelMapObjective"));
		Level(2, "wait 1.9");
		Assert.False(Play.On("TunnelMap"));
		Assert.True(Play.On("TunnelMapObjective"));
		Play.Do("wait 0.2");
		Assert.False(Play.On("TunnelMapObjective"));
	}

	[Fact]
	public void GutterColliderSparksAndWatcher()
	{
		Level(2, "wait 0.95");
		Assert.NotNull(GameObject.Find("Sparks"));
		Vector3 look = Play.Obj("Watcher").transform.forward;
		Assert.Equal(0.5, look.x / look.z, 2);
		Play.Do("move Player 10 0 0", "wait 0.15");
		Assert.Null(GameObject.Find("Sparks"));
		look = Play.Obj("Watcher").transform.forward;
		Assert.True(look.z < 0);
		Assert.Equal(0, look.x, 2);
		Play.Do("wait 0.85");
		Assert.False(Play.On("GutterTrigger/GutterCollider"));
		Play.Do("wait 0.15");
		Assert.True(Play.On("GutterTrigger/GutterCollider"));
		Assert.True(Play.Get<BoxCollider>("GutterTrigger/GutterCollider").enabled);
		Play.Do("move Player 0 -18 0", "wait 0.05");
		Assert.Equal(0, Vector3.Distance(new Vector3(-10, -20, -20).normalized, Play.Obj("Watcher").transform.forward), 3);
	}

	[Fact]
	public void MouseClickLeavesDecalAndProxiesRegistered()
	{
		Level(2, "wait 0.05", "move Zombie1 30 0 12", "mouse 640 360");
		Assert.Same(Play.Get<StaticProxyCollection>("Env"), EasyDecal.proxyCollection);
		Assert.Equal(0, Vector3.Distance(new Vector3(0, 1.6f, 39.5f), At("Wall/BulletHole")), 4);
	}

	[Fact]
	public void BezierInterpolatePathAndApproximation()
	{
		List<Vector3> two = new List<Vector3> { Vector3.zero, Vector3.one };
		Assert.Same(two, BezierUtil.InterpolatePath(two, 3, 2, 10));
		List<Vector3> path = BezierUtil.InterpolatePath(new List<Vector3> { Vector3.zero, new Vector3(10, 0, 0), new Vector3(10, 0, 10) }, 3, 2, 10);
		Assert.Equal(new[] { Vector3.zero, new Vector3(8, 0, 0), new Vector3(9.5f, 0, 0.5f), new Vector3(10, 0, 2), new Vector3(10, 0, 10) }, path);
		Vector3[] curve = BezierUtil.GetBezierApproximation(new[] { Vector3.zero, new Vector3(1, 2, 0), new Vector3(3, 0, 0) }, 4);
		Assert.Equal(5, curve.Length);
		Assert.Equal(new Vector3(1.25f, 1, 0), curve[2]);
		Assert.Equal(new Vector3(3, 0, 0), curve[4]);
	}

	[Fact]
	public void LineUtilDrawsLinesOrQuads()
	{
		Level(2);
		List<Vector3> path = new List<Vector3> { Vector3.zero, new Vector3(0, 0, 5), new Vector3(5, 0, 5) };
		LineUtil.DrawPath(0, new Material(), path);
		Assert.Equal(new[] { path[0], path[1], path[1], path[2] }, GL.lastBatch);
		LineUtil.DrawPath(0.5f, new Material(), path);
		Assert.Equal(8, GL.lastBatch.Count);
		Assert.Equal(0.5f, Vector3.Distance(GL.lastBatch[0], GL.lastBatch[1]), 3);
	}

	[Fact]
	public void TimerTextIsMinutesAndSeconds()
	{
		LevelControl lc = Level(2);
		lc.LevelTime = 125.75f;
		Play.Do("wait 0.05");
		Assert.Equal("02:05", Play.Text("HUD/Timer/TimerText"));
		lc.LevelTime = 0.06f;
		Play.Do("wait 0.05");
		Assert.Equal("00:00", Play.Text("HUD/Timer/TimerText"));
	}

	[Fact]
	public void LevelsClearedOnlyRisesAndNotInNewlvl5()
	{
		foreach (int[] c in new[] { new[] { 4, 9, 9 }, new[] { 5, 2, 4 }, new[] { 6, 2, 2 } })
		{
			Level(c[0]).LevelTime = 0.1f;
			PlayerPrefs.SetInt("LevelsCleared", c[1]);
			Play.Do("wait 3.3");
			Assert.Equal(GameStatus.Clear, Play.Get<LevelControl>("GameControls").gameStatus);
			Assert.Equal(c[2], PlayerPrefs.GetInt("LevelsCleared"));
		}
	}

	[Fact]
	public void ClearIsAtOnceInScenes2_4_5AndAfter3sElsewhere()
	{
		for (int scene = 2; scene <= 8; scene++)
		{
			LevelControl lc = Level(scene);
			lc.LevelTime = 0.1f;
			Play.Do("wait 0.2");
			Assert.False(Play.On("Zombies"));
			Assert.Equal(scene == 2 || scene == 4 || scene == 5, lc.gameStatus == GameStatus.Clear);
			Play.Do("wait 3");
			Assert.Equal(GameStatus.Clear, lc.gameStatus);
		}
	}

	[Fact]
	public void ZombieAttacksInRangeChasesPastGapAndRestsWhilePaused()
	{
		Level(2, "move Zombie1 0 0 1.6", "wait 0.05");
		Assert.Equal(0, Anim("Zombie1", "Attack"));
		Play.Do("move Zombie1 0 0 1.5", "wait 0.05");
		Assert.Equal(0.3f, Anim("Zombie1", "Attack"));
		// player 2.4 away: inside the gap below stoppingDistance + 1; then 2.7: past it
		Play.Do("move Player 0 0 -0.9", "wait 0.1");
		Assert.Equal(0.3f, Anim("Zombie1", "Attack"));
		Play.Do("move Player 0 0 -1.2", "wait 0.1");
		Assert.Equal(0.3f, Anim("Zombie1", "Walk"));
		Assert.Equal(0.1f, Anim("Zombie1", "Attack"));
		Play.Do("click Pause", "move Zombie1 0 0 0.3", "wait 2");
		Assert.Equal(0.1f, Anim("Zombie1", "Attack"));
		Play.Do("click Resume", "wait 0.05");
		Assert.Equal(0.3f, Anim("Zombie1", "Attack"));
	}

	[Fact]
	public void PurchaseSkipsHiddenHudAndFullHealthWarnsWhenShort()
	{
		LevelControl lc = Level(2, "wait 3");
		PlayerPrefs.SetInt("GameCash", 5000);
		Play.Get<AmmoText>("GUIBar/AmmoText").enabled = false;
		Play.Do("click BuyBullets", "click BuyHealth");
		Assert.Equal(12, Play.Get<WeaponBehavior>("Player/Weapons/Pistol").ammo);
		Assert.Equal(5000, PlayerPrefs.GetInt("GameCash"));
		Assert.False(Play.On("OutOfCash"));
		PlayerPrefs.SetInt("GameCash", 1999);
		lc.fpsp.hitPoints = 50;
		Play.Do("click BuyHealth");
		Assert.Equal(50, lc.fpsp.hitPoints);
		Assert.True(Play.On("OutOfCash"));
		Assert.Equal(GameStatus.Objective, lc.gameStatus);
	}
}
