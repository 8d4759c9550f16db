/*
 * Runs one level's flow: a countdown that clears the level when it runs out, a game-status state
 * machine that sets time scale, music, dialogs and ads, a one-time conversion of kills and
 * headshots into saved cash on clear or fail, and async scene loading shown on progress sliders.
 * GameStatusChange is the entry point for status changes; it calls ChangeDialogStatus, directly or
 * after a delay, and then UpdateScoreOnGUI. Start needs the camera, weapons and dialog children in
 * the expected hierarchy. Once a scene load has started, the level field is set and every later
 * status change is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelControl : MonoBehaviour {
	/// <summary>
	/// Seconds in the countdown; when timeLimit is set, reaching it clears the level rather than
	/// failing it.
	/// </summary>
	public float LevelTime = 120f;	// Total level time limit
	public bool timeLimit = true;	// Level has time limit
	public GameStatus gameStatus = GameStatus.Playing; // Starting GameStatus
	public GameObject timerSliderObj; // Time slider object and timer text
	public GameObject timerSliderObj1;
	Slider timerSlider;
	Slider timerSlider1;
	/// <summary>
	/// Elapsed seconds, advanced only while Time.timeScale is above 0.1 and no longer once it
	/// reaches LevelTime.
	/// </summary>
	float LevelTimer = 0f;
	public float LevelStartTime; // Actual time of level when level it did started
	Text LevelTimerDisplay;
	Text LevelTimerDisplay1;

	public GameObject levelSliderObj; // Level Loading slider object and components
	public GameObject levelSliderObj1;
	public GameObject levelSliderObjPause;
	Slider levelSlider;
	Slider levelSlider1;
	Slider levelSliderPause;
	/// <summary>
	/// Set by LevelLoader or LevelLoaderPause; while it is non-null, Update copies its progress to
	/// the sliders and GameStatusChange returns at once.
	/// </summary>
	AsyncOperation level;

	/// <summary>
	/// Weapon index held when the status last changed; SwitchGun selects it again after a restart
	/// or a return to normal time.
	/// </summary>
	int weapon=0;
	public GameObject playDialog; // Reference of play diloag 
	public GameObject pauseDialog; //reference of the game pause dialog
	public GameObject failedDialog;// reference of failed dialog
	public GameObject clearDialog;// reference of passed dialog
	public GameObject joystick;	// reference of joystick
	public PlayerWeapons playerWeapons; // Reference of PlayerWeapons
	float reloadTexTime = -2f; //timer when reload texture should be displayed
	RectTransform reloadRect;
	Vector2 reloadRectSize; 
	/// <summary>
	/// Written to LevelsCleared on a clear, but only when it is greater than the stored value.
	/// </summary>
	public int levelCount=1;	// Count of how many levels player already played
	/// <summary>
	/// Set once cash has been saved, so repeated Clear or Failed changes add cash only once per
	/// level.
	/// </summary>
	bool doneSavingScores=false;

	public AudioClip missionComplete;// audio clip for level objective complete
	public AudioClip missionFail; // audio clip if level objective failed 
	public GameObject fadingObject;



	public GameObject MissionResponse;		// canvas response dialog gameobject
	public GameObject[] LoadingNextLevelText;
	public GameObject[] restartingLevelTxt;

	bool canSwitch=false; // when player is allowed to switch weapon
	PlayerWeapons PlayerWeaponsComponent;
	public FPSPlayer fpsp;
	public GameObject zombiesObject;
	/// <summary>
	/// Set by the first delayed Clear request, so the many requests Update sends after time runs
	/// out schedule showdialogcomplete only once.
	/// </summary>
	bool delayPickup=false;
	/// <summary>
	/// Set by showdialogcomplete after its 3 second delay; only then does the delayed Clear branch
	/// set the status to Clear.
	/// </summary>
	bool completed=false;
	public GameObject camObject;

	public GameObject canvasGUIbar;
    GameObject env;



	
	/// <summary>
	/// Assigned in Start, so it is null until this component's Start has run.
	/// </summary>
	public static LevelControl instance;
	// Use this for initialization
	public GameObject guiBar;
	/// <summary>
	/// Becomes true 2.75 seconds after Start; until then the Playing branch leaves canvasGUIbar as
	/// it is.
	/// </summary>
	bool isstartguibar;
	void Start () {
		isstartguibar = false;
		instance =this;
		env =GameObject.FindGameObjectWithTag("tunnelEnv");
		delayPickup=false;
		completed=false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;// screen awake no matter what
		gameStatus = GameStatus.Playing;
		// The main camera must sit two levels below an object whose children hold PlayerWeapons.
		PlayerWeaponsComponent = Camera.main.transform.parent.parent.GetComponentInChildren<PlayerWeapons>();

		// Child indices here depend on the layout: the first and pause loading sliders are child
		// 0, the second is child 1.
		levelSlider = levelSliderObj.transform.GetChild(0).GetComponent<Slider>();// Level Loading Slider and Text component
		levelSlider1 = levelSliderObj1.transform.GetChild(1).GetComponent<Slider>();
		levelSliderPause = levelSliderObjPause.transform.GetChild(0).GetComponent<Slider>();

		timerSlider = timerSliderObj.GetComponent<Slider>(); // Level time limit Slider and Text componenet
		LevelTimerDisplay = timerSlider.transform.GetChild(0).GetComponent<Text>();
		timerSlider1 = timerSliderObj1.GetComponent<Slider>(); 
		LevelTimerDisplay1 = timerSlider1.transform.GetChild(0).GetComponent<Text>();

		weapon = playerWeapons.childNum; // Getting weapon of the terroist

		doneSavingScores = false;
		
		canSwitch =false;
		
		// The postfix increment passes Playing but leaves gameStatus one enum value further, so
		// the equality guard lets the call through and the Playing branch sets gameStatus back to
		// Playing and arranges the dialogs.
		GameStatusChange(gameStatus++); // to initialize dialog on Start and updates dialog timely
		

		// Runs at once and then every second.
		InvokeRepeating("CanSwitchCheck",0,1); // Checking if player is allowed to switch weapons


		Invoke ("showguibar",2.75f);
		
		// Gyro look ends up enabled only when gamepad play is on and the gamepad-with-gyro option
		// is off; every other combination disables it.
		if ((PlayerPrefs.GetInt("playwithgamepad") == 1))
		{
			if (PlayerPrefs.GetInt("playwithgamepadandgyro") == 1)
				camObject.GetComponent<GyroController>().enabled = false;
			else    camObject.GetComponent<GyroController>().enabled = true;
		}
		else 
		{
			camObject.GetComponent<GyroController>().enabled = false;
		}

		AdsManager.SharedObject().HideAdmobInterstitial();
		
	}
	void showguibar()
	{
		guiBar.SetActive (true);
		isstartguibar = true;
	}
	// Update is called once per frame
	void Update () {
		// Turned on every frame while hit points are zero or below, the same components
		// PlayerIsDead enables.
		if (fpsp.hitPoints <= 0)
		{
			Camera.main.transform.parent.gameObject.GetComponent<Animator>().enabled = true;
			Camera.main.transform.parent.GetChild(0).gameObject.GetComponent<MotionBlur>().enabled = true;
		}
         // Background Level Loading
		if(level!=null) 
		{
			levelSlider.value = level.progress;
			levelSlider1.value = level.progress;
			levelSliderPause.value = level.progress;

		}
		// Timer countdown
		if (Time.timeScale > 0.1f && LevelTimer < LevelTime) 
		{
			LevelTimer += Time.deltaTime;
			timerSlider.value = 1 - (LevelTimer/LevelTime);
			LevelTimerDisplay.text = GetTimeString(LevelTime - LevelTimer);
			timerSlider1.value = 1 - (LevelTimer/LevelTime);
			LevelTimerDisplay1.text = GetTimeString(LevelTime - LevelTimer);
		}

		// Once time runs out this requests Clear every frame; the guard in GameStatusChange and
		// the delayPickup and completed flags keep the work from repeating. A Failed status stops
		// it.
		if (LevelTime <= LevelTimer && timeLimit && gameStatus != GameStatus.Failed)
		{
			GameStatusChange(GameStatus.Clear);
			joystickControls.isWalkStatus = false;
		}
	}

	void showMissionObjective()
	{


	}

	void hideMissionObjective()
	{
	}

	// Checking if player is allowed to switch weapons
	
	public void CanSwitchCheck()
	{
		// Counts the slots in weaponOrder whose WeaponBehavior has haveWeapon set; switching is
		// allowed only with two or more.
		int countWeapons=0;
		for (int i=0;i<playerWeapons. weaponOrder.Length; i++) 
		{
			if( playerWeapons. weaponOrder[i].GetComponent<WeaponBehavior>().haveWeapon)
			{
				countWeapons++;
			}
		}
		if (countWeapons>1) 
		{
			canSwitch=true;
		}
		else 
		{
			canSwitch=false;
		}
		
		// From the end, the last two children of playDialog follow AmmoText.show and the third
		// from last is the weapon switch button, so the child order must be kept.
		playDialog.transform.GetChild(playDialog.transform.childCount-1).GetComponent<Button>().interactable = AmmoText.show; // Setting jumpButton interactable state
		playDialog.transform.GetChild(playDialog.transform.childCount-2).GetComponent<Button>().interactable = AmmoText.show;
		
		playDialog.transform.GetChild(playDialog.transform.childCount-3).GetComponent<Button>().interactable = canSwitch; // Setting weaponSwitchButton interactable state
		
	}
	
	/// <summary>
	/// Example: 65.7 seconds gives mins 1 and secs 5, so "01:05"; zero or less gives "00:00";
	/// minutes are not capped, so 3600 gives "60:00".
	/// </summary>
	private string GetTimeString( float levelTimer)	// MM:SS format time string for levelTimer
		 {
		if (levelTimer <= 0) 		 		
		{
			return "00:00";		
		} 
		else 		
		{
			float mins = Mathf.Floor (levelTimer / 60);			
			float secs = Mathf.Floor (levelTimer % 60);

			return "" + (mins < 10 ? "0" : "") + mins + ":" + (secs < 10 ? "0" : "") + secs;		
		}		 
	}

	public void GameStatusChange(GameStatus gs)	// Change Game Status
	{
		// Rejects a request for the current status and any request after a scene load has begun.
		if (gs == gameStatus || level!=null) 
			return;
	
		print ("GameStatusChanged to "+gs+" and time scale is "+Time.timeScale);
		weapon = playerWeapons.childNum; // Getting weapon of the terrorist


		switch (gs) 
		{
		case GameStatus.Objective:
			gameStatus = GameStatus.Objective;
			PlaySound.BgMusicCheck();
			// Example: a time scale of 0.01 gives a fixedDeltaTime of 0.0002, so physics steps
			// stay in proportion to the slowed clock.
			Time.timeScale = 0.01f;
			Time.fixedDeltaTime = 0.02f * Time.timeScale;
			break;

		case GameStatus.Resume:
			gameStatus = GameStatus.Resume;
			Time.timeScale =1;
			Time.fixedDeltaTime = 0.02f * Time.timeScale;
			// Cancels a pausetime still pending from a pause shorter than 0.65 seconds, so it
			// can't freeze the game after resuming.
			CancelInvoke ("pausetime");
            canvasGUIbar.SetActive(true);
			ChangeDialogStatus ();
			PlaySound.BgMusicCheck();
			AdsManager.SharedObject().HideBanner();
			break;

		case GameStatus.Playing: 
			gameStatus = GameStatus.Playing;
			if (isstartguibar) {
				canvasGUIbar.SetActive (true);
			}
			PlaySound.BgMusicCheck();


			// Time is restored, and the saved weapon selected a second later, only when coming
			// from a slowed or paused scale.
			if(Time.timeScale!=1)
			{
				Time.timeScale=1;
				Time.fixedDeltaTime = 0.02f * Time.timeScale;
				Invoke ("SwitchGun",1f);
			}

			ChangeDialogStatus ();
			break;

		case GameStatus.Pause: // Pause Status
			gameStatus = GameStatus.Pause;
			PlaySound.PauseBgMusic();
			pauseDialog.SetActive(true);

			// The scale stays at its current value for 0.65 seconds after the pause dialog opens,
			// then pausetime drops it almost to zero.
			Invoke ("pausetime",0.65f);
			ChangeDialogStatus();
			AdsManager.SharedObject().ShowBanner();
			AdsManager.SharedObject().ShowUnityADS();
			break;

		case GameStatus.Restart: //Restart Level Status
			LevelTime =180;
			LevelTimer =0;
			gameStatus = GameStatus.Restart;
			PlaySound.PauseBgMusic();
			// LevelLoader sets level, so the ChangeDialogStatus below still runs but every later
			// GameStatusChange is ignored.
			LevelLoader(Application.loadedLevel);
			Time.timeScale =1;
			Time.fixedDeltaTime = 0.02f * Time.timeScale;
			Invoke ("SwitchGun",1f);
			ChangeDialogStatus();
			AdsManager.SharedObject().HideBanner();
			break;

		case GameStatus.Failed: // Failed a level
			gameStatus = GameStatus.Failed;
			PlaySound.PauseBgMusic();
			playDialog.SetActive(false);
			MissionResponse.SetActive(true);
			// MissionResponse is destroyed at 3 seconds and the failed dialog follows at 3.1, so
			// the message is gone before the dialog shows.
			Destroy(MissionResponse,3);
			Invoke ("ChangeDialogStatus", 3.1f);
			break;

		case GameStatus.Clear: // Clear a level
			// Scene indices 2, 4 and 5 set Clear at once; every other scene first hides the
			// zombies and stops head bob, then waits 3 seconds for showdialogcomplete.
			if (Application.loadedLevel == 2 || Application.loadedLevel == 4 || Application.loadedLevel == 5)	
			{
				zombiesObject.SetActive(false);
				Invoke("gunhide",3);
				fpsp.GetComponent<HorizontalBob>().enabled=false;
				fpsp.GetComponent<VerticalBob>().enabled=false;
				gameStatus = GameStatus.Clear;
				PlaySound.PauseBgMusic();
				playDialog.SetActive(false);
				MissionResponse.SetActive(true);
				Destroy(MissionResponse,3);
				Invoke ("ChangeDialogStatus", 3.1f);
				break;
			}
			// Trace: the first request sets delayPickup and leaves gameStatus unchanged; after 3
			// seconds showdialogcomplete sets completed and requests Clear again, which reaches
			// the block below.
			if (!delayPickup)	
			{
				Invoke("showdialogcomplete",3);
				delayPickup =true;
				fpsp.GetComponent<HorizontalBob>().enabled=false;
				fpsp.GetComponent<VerticalBob>().enabled=false;
				zombiesObject.SetActive(false);
			}
			if (completed)	
			{
				Invoke("gunhide",3);
				gameStatus = GameStatus.Clear;
				PlaySound.PauseBgMusic();
				playDialog.SetActive(false);
				MissionResponse.SetActive(true);
				Destroy(MissionResponse,3);
				Invoke ("ChangeDialogStatus", 3.1f);
				break;
			}
			break;


		default:
			print ("Nothing Changed in GameStatus");
			break;

		}
		// Runs after every accepted change, but it only acts when the status is Clear or Failed.
		UpdateScoreOnGUI();
    }
	void pausetime()
	{
		// A tiny non-zero scale rather than zero, with fixedDeltaTime scaled with it as in every
		// other time-scale change here.
		Time.timeScale = 0.000000000001f;
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
	}
	void showdialogcomplete()
	{
		completed = true;
		GameStatusChange(GameStatus.Clear);
	}
	void gunhide()
	{
		playerWeapons.gameObject.SetActive(false);
	}
	void UpdateScoreOnGUI()
	{
		// Keeps cash from being added twice in one level.
		if(doneSavingScores)	return;

		int kills = GetComponent<GameScores>().kills;	// Get Infos from GameScores
		int headshots = GetComponent<GameScores>().headshots;
		int reward = GetComponent<GameScores>().reward;

		int score = 0;		
		int previouscash = 0;		

		// Cash earned here is added to the stored total, which starts at 0 when the key is absent.
		if (PlayerPrefs.HasKey("GameCash")) 
			previouscash =PlayerPrefs.GetInt("GameCash");
		
		switch (gameStatus) 
		{		
			case GameStatus.Clear: //if player cleared game
				fadingObject.GetComponent<LevelLoadFade>().FadeAndLoadLevel(Color.black, 7f, false, false);

				StartCoroutine(playerWeapons.SelectWeapon(0));// Select gun 1 and save it to PlayerPrefs
				// The scene named newlvl5 never updates LevelsCleared; elsewhere the stored value
				// is only ever raised.
				if (Application.loadedLevelName != "newlvl5") 
				{
					if (PlayerPrefs.HasKey("LevelsCleared")) 
					{
						if (levelCount  > PlayerPrefs.GetInt("LevelsCleared")) 
						{
							PlayerPrefs.SetInt("LevelsCleared", levelCount);
							PlayerPrefs.Save();
						}
					}
					else 
					{
						PlayerPrefs.SetInt("LevelsCleared", levelCount); // Get total levels cleared
					}
				}

				// Example: 3 headshots and 5 kills give 3 * 30 + 5 * 10 = 140.
				score = (headshots * 30) + (kills * 10); // Calculate cash get

				// The clear dialog's first panel keeps these texts at children 14 to 16; the
				// failed dialog uses 12 to 14.
				clearDialog.transform.GetChild(0).GetChild(14).GetComponent<Text>().text = "x\t"+kills;
				clearDialog.transform.GetChild(0).GetChild(15).GetComponent<Text>().text = "x\t"+headshots;
				clearDialog.transform.GetChild(0).GetChild(16).GetComponent<Text>().text = "$"+score;
				
				clearDialog.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "x\t"+kills;
				clearDialog.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "x\t"+headshots;
				clearDialog.transform.GetChild(1).GetChild(2).GetComponent<Text>().text = "$"+score;

				PlayerPrefs.SetInt("GameCash",score+previouscash); // Save new cash
				PlayerPrefs.Save();
				doneSavingScores = true;
				if (MyAudioSettings.soundEffects == 1)
					GetComponent<AudioSource> ().PlayOneShot (missionComplete, 1.0f); // Play Sound

			break;
				
			case GameStatus.Failed: //if player failed
				fadingObject.GetComponent<LevelLoadFade>().FadeAndLoadLevel(Color.black, 7f, false, false);

				StartCoroutine(playerWeapons.SelectWeapon(0));

				// A failed level earns cash by the same formula as a clear, and it is saved the
				// same way.
				score = (headshots * 30) + (kills * 10);

				failedDialog.transform.GetChild(0).GetChild(12).GetComponent<Text>().text = "x\t"+kills;
				failedDialog.transform.GetChild(0).GetChild(13).GetComponent<Text>().text = "x\t"+headshots;
				failedDialog.transform.GetChild(0).GetChild(14).GetComponent<Text>().text = "$"+score;
				
				failedDialog.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = "x\t"+kills;
				failedDialog.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "x\t"+headshots;
				failedDialog.transform.GetChild(1).GetChild(2).GetComponent<Text>().text = "$"+score;

				
				PlayerPrefs.SetInt("GameCash",score+previouscash); // Save new cash
				PlayerPrefs.Save();
				doneSavingScores = true;
				if (MyAudioSettings.soundEffects == 1)
					GetComponent<AudioSource> ().PlayOneShot (missionFail, 1.0f);
			break;
				
			default:
				break;		
		}
	}
	
	public void MenuButton_Click(bool level)
	{

		// Removes the tagged tunnel environment at once, before the menu scene loads.
		DestroyImmediate(env);
		Time.timeScale =1;
		Time.fixedDeltaTime = 0.02f * Time.timeScale;


		// Stores in MenuWindow whether the level window or the home window was chosen.
		if (level)
			PlayerPrefs.SetString("MenuWindow","Level");
		else PlayerPrefs.SetString("MenuWindow","Home");
	


		// Loads scene index 1 and sets level, which stops any further status change.
		LevelLoaderPause(1);
	}
	
	/// <summary>
	/// Opens the first two loading sliders; LevelLoaderPause does the same load with the pause
	/// slider instead.
	/// </summary>
	void LevelLoader(int levelIndex)
	{
		pauseDialog.SetActive(false);
		levelSliderObj.SetActive(true);	
		levelSliderObj1.SetActive(true);
		level = Application.LoadLevelAsync(levelIndex);	
		// Raises a slowed or paused time scale back to 1 while the load runs.
		if (Time.timeScale < 1)
			Time.timeScale = 1;
	}

	void LevelLoaderPause(int levelIndex)
	{
		pauseDialog.SetActive(false);
		levelSliderObjPause.SetActive(true);
		level = Application.LoadLevelAsync(levelIndex);	
		if (Time.timeScale < 1)
			Time.timeScale = 1;
	}
	
	/// <summary>
	/// Marks the level Failed, zeroes the health bar and stops PlayerGUIControls before the death
	/// camera starts.
	/// </summary>
	void PlayerIsDead () // Invoked from Player Script from Damage method, If player is dead
	{
		GameStatusChange(GameStatus.Failed);
		print("Player Is Dead");
		GetComponent<PlayerGUIControls>().health[0].value = 0;
		GetComponent<PlayerGUIControls>().enabled = false;

		//Activating death screen animations

		GameObject cam = Camera.main.transform.parent.gameObject;
		//Removing camera from parent to allow it to hover freely
		GameObject camParent = new GameObject("Camera Parent");
		// The camera object is detached here, so the new parent below is given a null parent and
		// stays at the scene root, keeping the camera's world pose for its animation.
		cam.transform.parent = null;
		//Setting CameraParent object to cameras initial transform values
		camParent.transform.position = cam.transform.position;			
		camParent.transform.rotation = cam.transform.rotation;
		camParent.transform.parent = cam.transform.parent;
		//Resoting camera to CameraParent object
		cam.transform.parent = camParent.transform;
		
		//Animations on camera
		cam.GetComponent<Animator>().enabled = true;
		cam.transform.GetChild(0).gameObject.GetComponent<MotionBlur>().enabled = true;

	}

	void UpdateAdsStatus()
	{

		switch (gameStatus) 
		{

		case GameStatus.Playing:
			// NO ADS
			break;

		case GameStatus.Objective:
			// NO ADS
			break;

		case GameStatus.Resume:
			// NO ADS

			break;


		case GameStatus.Clear: // Clear a level


			break;

			
		case GameStatus.Failed: // Failed a level

			
			break;

		case GameStatus.Pause: // Pause Status

			break;


		default:
			break;
			
		}

	}



	/// <summary>
	/// Playing leaves playDialog as it is; Resume is the case that shows it again.
	/// </summary>
	void ChangeDialogStatus () // Setting dialog status for pause, clear, fail and play Dialog
	{
		switch (gameStatus) 
		{
			case GameStatus.Playing:
				pauseDialog.SetActive(false);
				clearDialog.SetActive(false);
				failedDialog.SetActive(false);
				break;

			case GameStatus.Objective:
				clearDialog.SetActive(false);
				playDialog.SetActive(false);
				pauseDialog.SetActive(false);
				failedDialog.SetActive(false);
				break;

			case GameStatus.Pause: // Pause Status
				pauseDialog.SetActive(true);
				clearDialog.SetActive(false);
				failedDialog.SetActive(false);
				playDialog.SetActive(false);
				break;

			case GameStatus.Resume:
				playDialog.SetActive(true);
				pauseDialog.SetActive(false);
				clearDialog.SetActive(false);
				failedDialog.SetActive(false);
				break;


			case GameStatus.Restart: //Restart Level Status
				LevelTime =120;
				pauseDialog.SetActive(false);
				clearDialog.SetActive(false);
				failedDialog.SetActive(false);
				playDialog.SetActive(false);
				break;


			case GameStatus.Clear: // Clear a level
				clearDialog.SetActive(true);
				pauseDialog.SetActive(false);
				failedDialog.SetActive(false);
				playDialog.SetActive(false);
				// Turns off mouse and gyro look so the view stays still under the clear dialog.
				camObject.GetComponent<SmoothMouseLook>().enabled = false;
				camObject.GetComponent<GyroController>().enabled = false;
				//Ads script call
				AdsManager.SharedObject().ShowBanner();
				AdsManager.SharedObject().ShowAdmobInterstitial();

				break;

			
			case GameStatus.Failed: // Failed a level
				failedDialog.SetActive(true);
				pauseDialog.SetActive(false);
				clearDialog.SetActive(false);
				playDialog.SetActive(false);
				//Ads script call
				AdsManager.SharedObject().ShowBanner();
					break;

			default:
				break;
			
		}
	}

	/// <summary>
	/// Scenes 2 to 7 load the next index and scene 8 loads scene 1; any other index loads nothing
	/// but still hides the banner.
	/// </summary>
	public void loadingnextlevel()
	{

		if (Application.loadedLevel == 2 ) 
		{
			Application.LoadLevel (3);
		}
		else if (Application.loadedLevel == 3) 
		{
			Application.LoadLevel (4);
		}
		else if (Application.loadedLevel == 4) 
		{
			Application.LoadLevel (5);
		}
        else if (Application.loadedLevel == 5)
        {
            Application.LoadLevel(6);
        }
        else if (Application.loadedLevel == 6)
        {
            Application.LoadLevel(7);
        }
        else if (Application.loadedLevel == 7)
        {
            Application.LoadLevel(8);
        }
        else if (Application.loadedLevel == 8)
        {
            Application.LoadLevel(1);
        }
        AdsManager.SharedObject().HideBanner();

	}

	void restartinglevel()
	{
		GameStatusChange (GameStatus.Restart);
	}
	void SwitchGun()
	{
		// Does nothing when the saved weapon is already selected or is index 0.
		if (playerWeapons.childNum == weapon  || weapon==0)
			return;

		StartCoroutine(playerWeapons.SelectWeapon(weapon));
	}

}
