/*
 * Tests of the start-menu scene, scene 1, run as scripts: each test resets the game, sends timed
 * commands (waits, clicks, key presses, gamepad connects), and then checks which objects are
 * active, saved PlayerPrefs, shown text, the loaded level and lines captured from the console.
 * Play.Load must come first, directly or through LevelSelect, because it clears PlayerPrefs and
 * the shared statics and starts a new output capture. Because these statics and the console are
 * shared, the assembly turns off parallel test runs. Self, Music and EscapeBlocked wrap checks
 * that several tests repeat.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	// the menu of a later launch with these levels cleared, opened at the level select
	static void LevelSelect(int cleared)
	{
		// Play.Load deletes every PlayerPrefs key, so the prefs can only be set after it, and
		// scene 1 is then loaded again so that it starts with them.
		Play.Load(1);
		PlayerPrefs.SetInt("isfirstTymStartGame", 1);
		PlayerPrefs.SetInt("LevelsCleared", cleared);
		Application.LoadLevel(1);
		Play.Do("wait 0.1", "click Play", "click Continue", "wait 0.05");
	}

	static bool Self(string path)
	{
		// activeSelf is the object's own flag, so a tick or icon can be checked even while its
		// parent dialog is hidden, unlike Play.On.
		return Play.Obj(path).activeSelf;
	}

	static bool Music()
	{
		return Play.Get<AudioSource>("Music").isPlaying;
	}

	[Fact]
	public void StartShowsSavedSoundAndPicksControls()
	{
		Play.Load(1);
		MyAudioSettings.background = 0;
		MyAudioSettings.soundEffects = 0;
		// Both sound settings are zeroed after the scene has started: at 0.45 s the dialog still
		// shows "on", and by 0.5 s it shows the saved "off" state.
		Play.Do("wait 0.45");
		Assert.True(Self("SoundDialog/MusicOn"));
		Play.Do("wait 0.05");
		Assert.False(Self("SoundDialog/MusicOn"));
		Assert.True(Self("SoundDialog/MusicOff"));
		Assert.False(Self("SoundDialog/EffectsOn"));
		Assert.True(Self("SoundDialog/EffectsOff"));
		Assert.True(Self("GamepadDlg/TouchTick"));
		// With no joystick passed to Load, touch is chosen and saved as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("touchControl"));
		Assert.Equal("GamePad Disconnected", Play.Text("GamepadDlg/PadStatus"));
		// A pad connected mid-session and followed by a plain reload keeps touch ticked and only
		// reports the pad; loading with the pad present from the start selects gamepad plus gyro.
		Play.Do("pad Gamepad 1");
		Application.LoadLevel(1);
		Play.Do("wait 0.1");
		Assert.True(Self("GamepadDlg/TouchTick"));
		Assert.Equal("GamePad Connected", Play.Text("GamepadDlg/PadStatus2"));
		Play.Load(1, "Gamepad 1");
		Play.Do("wait 0.05");
		Assert.True(Self("GamepadDlg/GyroTick"));
		Assert.False(Self("GamepadDlg/TouchTick"));
		Assert.Equal(1, PlayerPrefs.GetInt("playwithgamepadandgyro"));
		Assert.Equal("GamePad Connected", Play.Text("GamepadDlg/PadStatus"));
	}

	[Fact]
	public void SettingsToggleAndSaveMusicAndEffects()
	{
		Play.Load(1);
		Play.Do("wait 0.5", "click Settings");
		Assert.True(Play.On("SoundDialog"));
		Assert.False(Play.On("MainMenu"));
		Assert.True(Music());
		Play.Do("click MusicOn", "click EffectsOn");
		// The fallback of 1 makes an unsaved key fail here, so the click must actually write 0.
		Assert.Equal(0, PlayerPrefs.GetInt("background", 1));
		Assert.Equal(0, PlayerPrefs.GetInt("soundEffects", 1));
		Assert.False(Music());
		Play.Do("click MusicOff", "click EffectsOff");
		Assert.Equal(1, PlayerPrefs.GetInt("background"));
		Assert.Equal(1, PlayerPrefs.GetInt("soundEffects"));
		Assert.True(Music());
		Play.Do("click SettingsBack");
		Assert.False(Play.On("SoundDialog"));
		Assert.True(Play.On("MainMenu"));
	}

	[Fact]
	public void ControlSchemeSavedAndTicked()
	{
		Play.Load(1);
		Play.Do("wait 0.1", "click Play", "click GamepadGyro");
		Assert.True(Play.On("GamepadDlg"));
		// GamepadOn stays disabled until a pad is connected; the wait lets the dialog notice the
		// pad before the click.
		Assert.False(Play.Get<Button>("GamepadDlg/GamepadOn").interactable);
		Assert.Equal(0, PlayerPrefs.GetInt("playwithgamepadandgyro"));
		Play.Do("pad Gamepad 1", "wait 0.05", "click GamepadOn");
		Assert.Equal(1, PlayerPrefs.GetInt("playwithgamepad"));
		Assert.Equal(0, PlayerPrefs.GetInt("playwithgamepadandgyro"));
		Assert.True(Self("GamepadDlg/GamepadTick"));
		Play.Do("click GamepadGyro");
		Assert.Equal(1, PlayerPrefs.GetInt("playwithgamepadandgyro"));
		Assert.True(Self("GamepadDlg/GyroTick"));
		Assert.False(Self("GamepadDlg/GamepadTick"));
		// GamepadOff clears both scheme prefs and moves the tick back to touch.
		Play.Do("click GamepadOff", "wait 0.05");
		Assert.Equal(0, PlayerPrefs.GetInt("playwithgamepad"));
		Assert.Equal(0, PlayerPrefs.GetInt("playwithgamepadandgyro"));
		Assert.True(Self("GamepadDlg/TouchTick"));
		Assert.False(Self("GamepadDlg/GyroTick"));
	}

	[Fact]
	public void PlayThenContinueLoadsFirstLevelThenOpensLevelSelect()
	{
		Play.Load(1);
		Play.Do("wait 0.1", "click Play", "click Continue", "wait 0.5");
		Assert.Equal(1, Application.loadedLevel);
		// Half a second after Continue, the menu scene is still loaded and the bar shows progress;
		// after another half second the first level is in.
		Assert.True(Play.Get<Slider>("LoadingBar").value > 0.3f);
		Play.Do("wait 0.5");
		Assert.Equal("newlvl1", Application.loadedLevelName);
		// With the later-launch flag set, Continue opens level select instead of loading a level.
		LevelSelect(0);
		Assert.True(Play.On("LevelSelect"));
		Assert.False(Play.On("GamepadDlg"));
		Assert.False(Play.On("MainMenu"));
		Assert.False(Play.On("LoadingBar"));
		Assert.Contains("Ads: banner hidden", Play.output.ToString());
	}

	[Fact]
	public void LevelSelectWrapsTypesBriefingAndLocks()
	{
		LevelSelect(1);
		Play.Do("wait 1");
		string objective = Play.Text("LevelSelect/LevelWindow1/Objective");
		// xUnit takes the expected prefix first, so this checks that the shown text is a prefix of
		// the full 17-character heading; with a length of 1 to 16, it is still being typed at 1 s.
		Assert.StartsWith(objective, "MISSION OBJECTIVE");
		Assert.InRange(objective.Length, 1, 16);
		Assert.Equal("", Play.Text("LevelSelect/LevelWindow1/Info"));
		Assert.True(Play.On("TypewriterSnd"));
		// line 2 starts at 2.5 s, line 3 at 9 s, and the sound stops 5 s after that
		Play.Do("wait 6");
		Assert.Equal("MISSION OBJECTIVE", Play.Text("LevelSelect/LevelWindow1/Objective"));
		Assert.Equal("FIND OUT THE MAP OF TUNNEL", Play.Text("LevelSelect/LevelWindow1/Info"));
		Assert.Equal("", Play.Text("LevelSelect/LevelWindow1/Tip"));
		// 7 + 7.5 = 14.5 s passes the 9 + 5 = 14 s point at which the typing sound stops.
		Play.Do("wait 7.5");
		Assert.Equal("KILL ALL ZOMBIES AND SAVE YOUR LIFE", Play.Text("LevelSelect/LevelWindow1/Tip"));
		Assert.False(Play.On("TypewriterSnd"));
		// Previous from window 1 wraps round to window 10, which is locked, so PlayLevel is
		// hidden.
		Play.Do("click Previous", "wait 0.05");
		Assert.True(Play.On("LevelSelect/LevelWindow10"));
		Assert.False(Play.On("LevelSelect/LevelWindow1"));
		Assert.False(Play.On("LevelSelect/PlayLevel"));
		Assert.True(Play.On("LevelSelect/LevelWindow10/Lock10"));
		// 10 → 1 → 2: with one level cleared, window 2 is unlocked and playable; window 3, one
		// more Next, is not.
		Play.Do("click Next", "click Next", "wait 0.1");
		Assert.True(Play.On("LevelSelect/LevelWindow2"));
		Assert.True(Play.On("LevelSelect/PlayLevel"));
		Assert.False(Self("LevelSelect/LevelWindow2/Lock2"));
		Play.Do("click Next", "wait 0.05");
		Assert.False(Play.On("LevelSelect/PlayLevel"));
		Play.Do("click Back");
		Assert.False(Play.On("LevelSelect"));
		Assert.True(Play.On("MainMenu"));
		// Going back resets the selected level to 0.
		Assert.Equal(0, LevelsManager.levelIndex);
	}

	[Fact]
	public void PlayLevelLoadsIndexPlusTwo()
	{
		LevelSelect(2);
		// Two Nexts from window 1 reach window 3, unlocked by two cleared levels; by the rule in
		// the test name, its index 2 loads scene 2 + 2 = 4.
		Play.Do("click Next", "click Next", "wait 0.05", "click PlayLevel");
		Assert.True(Play.On("LoadingBar"));
		Play.Do("wait 1");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void EscapeQuitDialogQuitNoQuitYesAndSoundDialog()
	{
		Play.Load(1);
		// Escape on the main menu opens the quit dialog and pauses the music; a second Escape
		// undoes both.
		Play.Do("wait 0.1", "key Escape");
		Assert.True(Play.On("QuitDialog"));
		Assert.False(Play.On("MainMenu"));
		Assert.False(Music());
		Play.Do("key Escape");
		Assert.False(Play.On("QuitDialog"));
		Assert.True(Play.On("MainMenu"));
		Assert.True(Music());
		// Escape on the sound dialog only closes it and does not go on to open the quit dialog.
		Play.Do("click Settings", "key Escape");
		Assert.False(Play.On("SoundDialog"));
		Assert.True(Play.On("MainMenu"));
		Assert.False(Play.On("QuitDialog"));
		Play.Do("click Quit", "click QuitNo");
		Assert.False(Play.On("QuitDialog"));
		Assert.True(Play.On("MainMenu"));
		Assert.False(EngineHost.quit);
		// The menu keeps the screen awake; confirming the quit restores the system sleep setting.
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Play.Do("click Quit", "click QuitYes");
		Assert.True(EngineHost.quit);
		Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
	}

	[Fact]
	public void ShareAndMore()
	{
		Play.Load(1);
		// Both buttons are checked only through the lines they write to the captured output.
		Play.Do("click Share", "click More");
		Assert.Contains("Share: \"Last Deadly Zombie War\" https://play.google.com/store/apps/details?id=com.example.zombiewar", Play.output.ToString());
		Assert.Contains("Open URL: https://play.google.com/store/apps/dev?id=DEVELOPER_ID", Play.output.ToString());
	}

	[Fact]
	public void MenuCameraDriftsUntilPlay()
	{
		Play.Load(1);
		Transform cam = Play.Obj("MenuCamera").transform;
		Play.Do("wait 0.5");
		// While the menu is idle the camera's z keeps changing; after Play it holds still.
		float z = cam.localPosition.z;
		Play.Do("wait 0.5");
		Assert.NotEqual(z, cam.localPosition.z);
		Play.Do("click Play");
		z = cam.localPosition.z;
		Play.Do("wait 0.5");
		Assert.Equal(z, cam.localPosition.z);
	}

	[Fact]
	public void AdsAtStartAndMediationHandlers()
	{
		Play.Load(1);
		Play.Do("wait 0.05");
		Assert.Contains("Ads: banner shown at top", Play.output.ToString());
		// The output length after the startup banner line marks where the twelve calls' lines
		// begin; Trim drops the final newline, so the split yields exactly one entry per call, in
		// call order.
		int start = Play.output.ToString().Length;
		MediationADS ads = Play.Get<MediationADS>("Ads");
		ads.MediationAD(); ads.InterstitialAD(); ads.Mediationbanner(); ads.HideMediationbanner();
		ads.AdmobInterstital(); ads.HideAdmobInterstitial(); ads.Admobbanner(); ads.HideAdmobbanner();
		ads.ChartboostInterstital(); ads.LeadboltInterstital(); ads.HeyzapInterstital(); ads.unityAd();
		Assert.Equal(new[] { "Heyzap: mediation test suite shown", "Heyzap: interstitial shown", "Heyzap: banner shown at top",
			"Heyzap: banner hidden", "Ads: AdMob interstitial shown", "Ads: AdMob interstitial hidden", "Ads: banner shown at top",
			"Ads: banner hidden", "Ads: Chartboost interstitial shown", "Ads: Leadbolt interstitial shown",
			"Ads: Heyzap interstitial shown", "Ads: Unity Ads video shown" }, Play.output.ToString().Substring(start).Trim().Split('\n'));
	}

	// Escape does nothing over this dialog while a gamepad-recommended one is open
	static void EscapeBlocked(string dialog, string recommended)
	{
		// The recommended object is switched off again afterwards so that it does not block the
		// test's next Escape.
		Play.Obj(recommended).SetActive(true);
		Play.Do("key Escape");
		Assert.True(Play.On(dialog));
		Play.Obj(recommended).SetActive(false);
	}

	[Fact]
	public void EscapeLeavesLevelSelectAndGamepadDialogNoneUnderRecommended()
	{
		LevelSelect(0);
		// Next changes the selected level, so the check below shows that Escape resets it to 0.
		Play.Do("click Next");
		EscapeBlocked("LevelSelect", "GamepadRecommended");
		Play.Do("key Escape");
		Assert.False(Play.On("LevelSelect"));
		Assert.True(Play.On("MainMenu"));
		Assert.False(Play.On("QuitDialog"));
		Assert.Equal(0, LevelsManager.levelIndex);
		Play.Do("click Play");
		// The gamepad and sound dialogs are blocked by the second recommended object, and the main
		// menu and level select by the first.
		EscapeBlocked("GamepadDlg", "GamepadRecommended2");
		Play.Do("key Escape");
		Assert.False(Play.On("GamepadDlg"));
		Assert.True(Play.On("MainMenu"));
		EscapeBlocked("MainMenu", "GamepadRecommended");
		Play.Do("click Settings");
		EscapeBlocked("SoundDialog", "GamepadRecommended2");
	}
}
