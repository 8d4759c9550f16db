/*
 * Runs the main menu: it shows and hides the menu, quit, settings, level-select and gamepad
 * panels, stores the control-mode choice (gamepad, gamepad with gyro, or touch) in PlayerPrefs,
 * and starts the async level load. Awake normalises the "GamePadOn" preference, reads the
 * cleared-level count and applies the one-shot "MenuWindow" key. On first run, Start picks a
 * control mode from the connected joysticks. Each frame, Update gates the play button on progress,
 * routes Escape to the open panel, copies load progress into the slider and re-checks the
 * joystick. Button handlers toggle panels and camObj's Animator in matching pairs, and set
 * MenuLook.canScroll to stop or resume the menu drift.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuGUIEvents : MonoBehaviour {


	public GameObject BMGon;
    public GameObject BGMoff;
    public GameObject SFXon;
    public GameObject SFXoff;
	public GameObject level;
	public static bool wasAd = false;
	
	public GameObject soundDialog;
	public GameObject gamepadRecommendedDialog;
	public GameObject gamepadRecommendedDialog2;
	
	public GameObject menu;
	public GameObject quit;
	public GameObject levelSliderObj;
	public Slider levelSlider;
	/// <summary>
	/// Null until levelStartButton_Click or playButton_ClickGpad starts a load; after that, Update
	/// reads its progress each frame.
	/// </summary>
	private AsyncOperation levelLoading;
	/// <summary>
	/// Count of cleared levels from "LevelsCleared", or 0 when the key is missing; Update compares
	/// it with LevelsManager.levelIndex to unlock the play button.
	/// </summary>
	private int levelCount;
	/// <summary>
	/// Stays -1 until a level button is clicked; it then holds the clicked 0-based index plus one.
	/// </summary>
	int LevelToBeLoaded = -1;
	public GameObject[] gamepadstatusText;
	public GameObject  gamepadOffBtn;
	public GameObject gamepadOnBtn;
	public GameObject gamepadOnGyroBtn;
	bool gamepadOff;
	string[] namejoystick;
	/// <summary>
	/// While this is false, Update writes "GamePad Disconnected" into both status texts whenever no
	/// usable joystick is found.
	/// </summary>
	bool boolgamepadstatus = false;
	LevelControl levelControl;
	public bool isRecommendedGamepad;
	int levelnum ;

	public GameObject gamepadDlg;
	public GameObject gamepadTick;
	public GameObject gamepadGyroTick;
	public GameObject automatictick;
	public GameObject camObj;
	public GameObject playBtn;
	public GameObject[] levelWindows;
	public GameObject[] levelWindowsLock;
	
	public GameObject menuZombies;
	public GameObject typewrittersnd;

	void Awake ()
	{
		// Cached joystick names; GamePadOn reads the first entry from this cache, and Update
		// refreshes it only while at least one joystick is reported.
		namejoystick = Input.GetJoystickNames();
		// quitYesButton_Click sets it back to the system setting.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
	// Any value other than "False", including a missing key (GetString then returns an empty
	// string), is saved as "True", so the key always exists after this.
	if (PlayerPrefs.GetString ("GamePadOn")=="False") {
			
			PlayerPrefs.SetString ("GamePadOn","False");
			PlayerPrefs.Save();
			
		} else {
			
			PlayerPrefs.SetString ("GamePadOn","True");
			PlayerPrefs.Save();
		}
		
		if (PlayerPrefs.HasKey ("LevelsCleared")) {
			levelCount = PlayerPrefs.GetInt ("LevelsCleared");
		} else {
			levelCount = 0;
		}
		
		// One-shot hint: the value "Level" leaves the screen as it is, any other value returns to
		// the main menu, and the key is deleted so the hint applies only once.
		if (PlayerPrefs.HasKey ("MenuWindow")) {
			if (PlayerPrefs.GetString ("MenuWindow") == "Level") {
				
			} else {
				backButton_Click ();
			}
			PlayerPrefs.DeleteKey ("MenuWindow");
		}
		// Sets the sound on/off buttons from MyAudioSettings half a second after Awake.
		Invoke ("SoundButtons", 0.5f); 
	}
	void Start ()
	{
		// Time.timeScale is global, so it is reset to 1 here in case a previous scene left time
		// paused.
		Time.timeScale=1;
		level.SetActive (false);
		
		if (PlayerPrefs.GetString ("GamePadOn")=="False") {
			
			PlayerPrefs.SetString ("GamePadOn","False");
			PlayerPrefs.Save();
			
		} else {
			
			PlayerPrefs.SetString ("GamePadOn","True");
			PlayerPrefs.Save();
		}
		// First run only ("frsttyminstall" is 0 or missing): a reported joystick selects
		// gamepad-with-gyro mode, and no joystick selects touch. The flag is then set to 1 so this
		// block never repeats.
		if(PlayerPrefs.GetInt("frsttyminstall")==0)
		{
			if (Input.GetJoystickNames().Length > 0)
			{
				{
					gamepadTick.SetActive(false);
					gamepadGyroTick.SetActive(true);
					automatictick.SetActive(false);
					
					
					PlayerPrefs.SetInt("playwithgamepad", 1);
					
					PlayerPrefs.SetString ("GamePadOn","True");
					PlayerPrefs.SetInt("GamePadActive", 1);
					PlayerPrefs.SetInt("playwithgamepadandgyro",1);
					PlayerPrefs.Save();

					gamepadstatusText[0].GetComponent<Text>().color=Color.green;
				gamepadstatusText[0].GetComponent<Text>().text="GamePad Connected";
					gamepadstatusText[1].GetComponent<Text>().color=Color.green;
					gamepadstatusText[1].GetComponent<Text>().text="GamePad Connected";
					
			
				}
			}
			else
			{
				gamepadTick.SetActive(false);
				gamepadGyroTick.SetActive(false);
				automatictick.SetActive(true);
				
				PlayerPrefs.SetInt("playwithgamepad", 0);
				
				gamepadstatusText[0].SetActive(true);
				gamepadstatusText[1].SetActive(true);
				

				
				
			
					PlayerPrefs.SetInt("GamePadActive",0);
					PlayerPrefs.SetInt("touchControl",1);
					
					PlayerPrefs.SetString ("GamePadOn","False");
					
					gamepadstatusText[0].GetComponent<Text>().color=Color.red;
					gamepadstatusText[0].GetComponent<Text>().text="GamePad Disconnected";
					gamepadstatusText[1].GetComponent<Text>().color=Color.red;
					gamepadstatusText[1].GetComponent<Text>().text="GamePad Disconnected";
				
				
			}
			PlayerPrefs.SetInt("frsttyminstall", 1);
		}
		
		// Restores the tick marks from the saved choice. Gyro is tested first because
		// GamePadGyroOn sets both gamepad flags to 1.
		if(PlayerPrefs.GetInt("playwithgamepadandgyro")==1)
		{
			gamepadTick.SetActive(false);
			gamepadGyroTick.SetActive(true);
			automatictick.SetActive(false);
			

		}
		else if(PlayerPrefs.GetInt("playwithgamepad")==1)
		{
			gamepadTick.SetActive(true);
			gamepadGyroTick.SetActive(false);
			automatictick.SetActive(false);
		}
		else
		{
			gamepadTick.SetActive(false);
			gamepadGyroTick.SetActive(false);
			automatictick.SetActive(true);
			
			PlayerPrefs.SetInt("touchControl",1);
		}
	}
	

	 void Update()
	 {
		


		// A level is playable when levelCount >= levelIndex. For example, with levelCount 2,
		// indices 0 to 2 show the play button and hide their lock, and index 3 hides the play
		// button. A null lock entry is skipped by Unity's object truth test.
		if (levelCount>=LevelsManager.levelIndex) {
			if(!playBtn.activeInHierarchy)
			{	
				playBtn.SetActive(true);
			}
			if(levelWindowsLock[LevelsManager.levelIndex]&&levelWindowsLock[LevelsManager.levelIndex].activeInHierarchy)
			{
				levelWindowsLock[LevelsManager.levelIndex].SetActive(false);
			}
		}else{
			if(playBtn.activeInHierarchy)
			{
				playBtn.SetActive(false);
			}
		}

		if (menu.activeInHierarchy) {
			menuZombies.SetActive (true);
		} else {
			menuZombies.SetActive (false);
		}
		if (levelLoading != null) {
			if (levelSliderObj.activeSelf) {
				levelSlider.value = levelLoading.progress;
			}
		}
		isRecommendedGamepad = gamepadRecommendedDialog.activeInHierarchy || gamepadRecommendedDialog2.activeInHierarchy;
		// All five cases test dialog states captured before any handler runs, and they exclude
		// each other, so one press acts only on the panel that was open at the start of the frame.
		// If several panels are open at once, nothing happens.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			bool soundDialogStatus = soundDialog.activeInHierarchy;
			bool isLevelWindow = level.activeInHierarchy;
			bool isGamePadDlg = gamepadDlg.activeInHierarchy;
			
			if (!soundDialogStatus && !isLevelWindow && !gamepadRecommendedDialog.activeInHierarchy && !gamepadRecommendedDialog2.activeInHierarchy && !isGamePadDlg) {
				// Passes the inverse of the quit dialog's visibility, so Escape toggles the quit
				// dialog on and off.
				quitButton_Click (!quit.activeInHierarchy);
			}
			
			if (!soundDialogStatus && isLevelWindow && !isRecommendedGamepad && !isGamePadDlg) {
				backButton_Click ();
			}
			
			if (!soundDialogStatus && isLevelWindow && !isRecommendedGamepad && !isGamePadDlg) {
				UpdateLevelScrollStatus (true);
			}
			
			if (soundDialogStatus && !isLevelWindow && !isRecommendedGamepad && !isGamePadDlg) {
				soundDialog.SetActive (false);
				backButton_Click();
				camObj.GetComponent<Animator>().enabled=true;
			}
			
			if (!soundDialogStatus && !isLevelWindow && !isRecommendedGamepad && isGamePadDlg) {
				backButton_Click();
				gamepadDlg.SetActive (false);
			}
		}
		// Only joystick slot 0 is checked. An empty first name counts as no gamepad: the
		// on-buttons are disabled and the automatic tick is forced, but the playwithgamepad flags
		// are left unchanged.
		if(Input.GetJoystickNames().Length>0)
		{
			namejoystick = Input.GetJoystickNames();
		if(namejoystick[0] != string.Empty)
		{
			gamepadstatusText[0].GetComponent<Text>().color=Color.green;
			gamepadstatusText[0].GetComponent<Text>().text="GamePad Connected";
			gamepadstatusText[1].GetComponent<Text>().color=Color.green;
			gamepadstatusText[1].GetComponent<Text>().text="GamePad Connected";
			PlayerPrefs.SetInt("GamePadActive",1);
				gamepadOnBtn.GetComponent<Button>().interactable = true;
				gamepadOnGyroBtn.GetComponent<Button>().interactable = true;
			}
			else
			{
				gamepadOff=true;
				
				PlayerPrefs.SetString ("GamePadOn","False");
				PlayerPrefs.Save();
				PlayerPrefs.SetInt("GamePadActive",0);

				gamepadTick.SetActive(false);
				gamepadGyroTick.SetActive(false);
				automatictick.SetActive(true);
					gamepadOnBtn.GetComponent<Button>().interactable = false;
					gamepadOnGyroBtn.GetComponent<Button>().interactable = false;
			
				if(boolgamepadstatus==false)

				{
				gamepadstatusText[0].GetComponent<Text>().color=Color.red;
					gamepadstatusText[0].GetComponent<Text>().text="GamePad Disconnected";
					gamepadstatusText[1].GetComponent<Text>().color=Color.red;
					gamepadstatusText[1].GetComponent<Text>().text="GamePad Disconnected";
				}
			}
		}
			else
		{
			gamepadOnBtn.GetComponent<Button>().interactable = false;
			gamepadOnGyroBtn.GetComponent<Button>().interactable = false;
				// With no joystick, "GamePadOn" and "GamePadActive" are cleared only once
				// first-run setup has stored "frsttyminstall"; the tick marks always fall back to
				// automatic.
				if(PlayerPrefs.GetInt("frsttyminstall") !=0)
				
			{
			
				gamepadOff=true;
				
				PlayerPrefs.SetString ("GamePadOn","False");
				PlayerPrefs.Save();
				PlayerPrefs.SetInt("GamePadActive",0);
				
			}
				if(boolgamepadstatus==false)
					
					{
					gamepadstatusText[0].GetComponent<Text>().color=Color.red;
						gamepadstatusText[0].GetComponent<Text>().text="GamePad Disconnected";
						gamepadstatusText[1].GetComponent<Text>().color=Color.red;
						gamepadstatusText[1].GetComponent<Text>().text="GamePad Disconnected";
					}
			gamepadTick.SetActive(false);
			gamepadGyroTick.SetActive(false);
			automatictick.SetActive(true);
			
		}
	}


	/// <summary>
	/// Opens settings and freezes camObj's Animator; settingsbtnBackClick and the Escape branch for
	/// the sound dialog undo both.
	/// </summary>
	public void settingsBtnClick()
	{
		soundDialog.SetActive(true);
		menu.SetActive(false);
		camObj.GetComponent<Animator>().enabled=false;
	}
	
	
	/// <summary>
	/// Clears both gamepad flags and selects touch control. Update and Start read these flags to
	/// choose the tick marks.
	/// </summary>
	public void GamePadOff()
	{
		PlayerPrefs.SetInt("playwithgamepad", 0);
		PlayerPrefs.SetInt("playwithgamepadandgyro",0);

				gamepadOff=true;
				
				PlayerPrefs.SetString ("GamePadOn","False");
				PlayerPrefs.Save();
				PlayerPrefs.SetInt("GamePadActive",0);
		
				gamepadTick.SetActive(false);
			gamepadGyroTick.SetActive(false);
				automatictick.SetActive(true);
			
		PlayerPrefs.SetInt("touchControl",1);
		
	}
		/// <summary>
		/// Sets playwithgamepad and playwithgamepadandgyro both to 1; Start checks the gyro flag
		/// first, so gyro mode wins. "GamePadOn" is not changed here.
		/// </summary>
		public void GamePadGyroOn()
	{
		gamepadTick.SetActive(false);
			gamepadGyroTick.SetActive(true);
				automatictick.SetActive(false);
		
		PlayerPrefs.SetInt("playwithgamepadandgyro",1);
			PlayerPrefs.SetInt("touchControl",0);
			PlayerPrefs.SetInt("playwithgamepad",1);

	}
	
		/// <summary>
		/// Always selects plain gamepad mode, but marks the pad connected only if a joystick is
		/// reported and the cached first name is not empty.
		/// </summary>
		public void GamePadOn()
	{
		
		
			PlayerPrefs.SetInt("playwithgamepad", 1);
			PlayerPrefs.SetInt("playwithgamepadandgyro",0);
			PlayerPrefs.SetInt("touchControl",0);

		gamepadOff=false;
			gamepadTick.SetActive(true);
			gamepadGyroTick.SetActive(false);
				automatictick.SetActive(false);
			if(Input.GetJoystickNames().Length>0 && namejoystick[0] != string.Empty)
			{
					{
						PlayerPrefs.SetString ("GamePadOn","True");
						PlayerPrefs.Save();
						PlayerPrefs.SetInt("GamePadActive",1);
						
						gamepadstatusText[0].GetComponent<Text>().color=Color.green;
				         gamepadstatusText[0].GetComponent<Text>().text="GamePad Connected";
				        gamepadstatusText[1].GetComponent<Text>().color=Color.green;
				             gamepadstatusText[1].GetComponent<Text>().text="GamePad Connected";
					}
			
			}
	}
	
		
		/// <summary>
		/// LoadLevel is 0-based. A click is accepted when LoadLevel + 1 &lt;= levelCount + 2; for
		/// example, with levelCount 3, indices 0 to 4 are accepted. It only records levelnum and
		/// loads nothing.
		/// </summary>
		public void levelButton_Click ( int LoadLevel ){
		LevelToBeLoaded = LoadLevel+1;
		if (LevelToBeLoaded<= levelCount + 2) {
				UpdateLevelScrollStatus (false);
				
			levelnum = LoadLevel;
				
		}
		
			}
		
		public void quitYesButton_Click () {
		// Undoes the never-sleep set in Awake.
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
			   Application.Quit ();	
			
		}
		
		public void quitNoButton_Click () {
			quit.SetActive (false);
			menu.SetActive (true);
		camObj.GetComponent<Animator>().enabled=true;
		}
		
    
    /// <summary>
    /// The scene build index is levelIndex + 2, so levelIndex 0 loads build index 2. Update then
    /// moves the slider with the load's progress.
    /// </summary>
    public void levelStartButton_Click(){
			
		levelLoading = Application.LoadLevelAsync(LevelsManager.levelIndex+2);
		levelSliderObj.SetActive (true);
		typewrittersnd.SetActive (false);
    }

	    public void playButton_Click () {

			MenuLook.canScroll = false;
		menu.SetActive(false);
		gamepadDlg.SetActive(true);
		quit.SetActive (false);
		UpdateLevelScrollStatus (true);
		
       camObj.GetComponent<Animator>().enabled=false;
		
			



}

/// <summary>
/// When "isfirstTymStartGame" is 0 or missing, level selection is skipped and the current level
/// loads at once; otherwise the level window opens with LevelsManager enabled. The banner is hidden
/// on both paths.
/// </summary>
public void playButton_ClickGpad()
{
	if(PlayerPrefs.GetInt("isfirstTymStartGame")==0)
		{
		levelLoading = Application.LoadLevelAsync(LevelsManager.levelIndex+2);
		levelSliderObj.SetActive (true);
		}
		else
		{
		
		MenuLook.canScroll = false;
		gamepadDlg.SetActive(false);
		level.SetActive(true);
		level.GetComponent<LevelsManager>().enabled = true;
		quit.SetActive (false);
		menu.SetActive(false);
		UpdateLevelScrollStatus (true);
		}
		AdsManager.SharedObject().HideBanner();
}


		/// <summary>
		/// Returns to the menu, resumes the scroll and camObj's Animator, and shows the banner. If
		/// the level window is open, it also closes the window, disables LevelsManager, resets
		/// levelIndex to 0, and disables missionsText and Animator on every level window.
		/// </summary>
		public void backButton_Click () {
			MenuLook.canScroll = true;
		menu.SetActive(true);
		    quit.SetActive (false);
			camObj.GetComponent<Animator>().enabled=true;
			
			if(level.activeInHierarchy)
		{
			level.SetActive(false);
			level.GetComponent <LevelsManager>().enabled=false;
			LevelsManager.levelIndex=0;
			for(int i=0; i<levelWindows.Length;i++)
			{
				levelWindows[i].GetComponent<missionsText>().enabled=false;
				levelWindows[i].GetComponent<Animator>().enabled=false;
			}
		}
		AdsManager.SharedObject().ShowBanner();
		
		}
		
		/// <summary>
		/// Closes settings and then runs the shared return-to-menu steps.
		/// </summary>
		public void settingsbtnBackClick()
		{	
			soundDialog.SetActive(false);
			backButton_Click ();
			camObj.GetComponent<Animator>().enabled=true;
			
		}
		

		/// <summary>
		/// true pauses background music and shows the quit dialog; false re-applies the music
		/// setting and shows the menu. The level window is closed in both cases.
		/// </summary>
		public void quitButton_Click ( bool show) {
			MenuLook.canScroll = true;
		if ( show ) {
				PlaySound.PauseBgMusic ();
				quit.SetActive (true);
				menu.SetActive (false);
				level.SetActive (false);
			camObj.GetComponent<Animator>().enabled=false;
			}else{
				PlaySound.BgMusicCheck ();
				quit.SetActive (false);
				menu.SetActive (true);
				level.SetActive(false);
				camObj.GetComponent<Animator>().enabled=true;
		}
			
		}
		
		public void musicSoundButton_Click () {
		
		// The toggle returns the new setting, which is stored back into the static field.
		MyAudioSettings.soundEffects=MyAudioSettings.ToggleSaveSoundEffectsSettings();
		
		}
		
		
		public void backgroundSoundButton_Click () {
			MyAudioSettings.background=MyAudioSettings.ToggleSaveBackgroundSoundSettings();
			// Runs after the toggle so the music reflects the new background setting.
			PlaySound.BgMusicCheck ();
		
		}
		
		public void shareButton_Click () {
			SocialNetworks.ShareURL( "Last Deadly Zombie War", "https://play.google.com/store/apps/details?id=com.example.zombiewar");
		
		}
		
		public void moreButton_Click () {
			Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
		
		}
		
		//set sound button on start
		private void SoundButtons(){
			// A value of 1 means on; any other value shows the off button.
			if(MyAudioSettings.background==1){
				BMGon.SetActive (true);
				BGMoff.SetActive (false);
			}else{
				BMGon.SetActive (false);
				BGMoff.SetActive (true);
			}
			
			if(MyAudioSettings.soundEffects==1){
				SFXon.SetActive (true);
				SFXoff.SetActive (false);
			}else{
				SFXon.SetActive (false);
				SFXoff.SetActive (true);
			}
		}
		
		public void UpdateLevelScrollStatus(bool enable) {
		}
		
}
