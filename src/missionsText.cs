/*
 * Types out a three-line mission briefing for the current level one character at a time, each time
 * the object is enabled. OnEnable resets the counters and texts, picks the strings from
 * LevelsManager.levelIndex and schedules timed callbacks. Update reveals only the line selected by
 * textIndex, and indexadded and indexaddedtext2 move textIndex from 0 to 1 to 2. A typewriter
 * sound object is switched on and off on its own timers.
 */
using UnityEngine;
using UnityEngine.UI;

public class missionsText : MonoBehaviour {
	private string textShownOnScreen;
	private string Mission_Objective;
	private string Mission_info;
	private string Mission_Tip;
	
	public float typewritterSndStartTime;
	public float typewritterSndEndTime;

	public Text text1;
	public Text text2;
	public Text text3;
	private int textIndex;

	/// <summary>
	/// At 8 per second the 17-letter objective takes about two seconds.
	/// </summary>
	private float charactersPerSecond = 8f;
	/// <summary>
	/// Starting at 0.1 means the first frame computes 0.8 characters and shows none; once about a
	/// second of frames has passed it reaches 1.1, which is 8.8 characters, and shows "MISSION ".
	/// </summary>
	private float timeElapsed = 0.1f;
	private float timeElapsedtext2 = 0.1f;
	private float timeElapsedtext3 = 0.1f;
	private float characters;
	/// <summary>
	/// These flags let each of the two scheduled callbacks advance textIndex at most once per
	/// enable.
	/// </summary>
	private bool istext1 = false;
	private bool istext2 = false;
	public float text2appearenceTime;
	public float text3appearenceTime;
	public GameObject typewritterSnd;
 
void OnEnable()
	{
	// Everything is reset here because the component can be disabled and enabled again; both index
	// callbacks are timed from this moment, so text3appearenceTime is measured from enable, not
	// from when the second line appears.
	istext1 = false;
		istext2 = false;
textIndex = 0;
		Invoke ("indexadded",text2appearenceTime);
		Invoke ("indexaddedtext2",text3appearenceTime);

		charactersPerSecond = 8f;
	timeElapsed = 0.1f;
	timeElapsedtext2 = 0.1f;
	timeElapsedtext3 = 0.1f;
	text1.text = string.Empty;
		 text2.text = string.Empty;
			 text3.text = string.Empty;
			  textShownOnScreen = string.Empty;
		Invoke ("typewriitersndOn", typewritterSndStartTime);

		// For a levelIndex outside 0 to 9 no branch matches and the three strings keep whatever
		// they held before.
		if(LevelsManager.levelIndex == 0)
		{
			Mission_Objective = "MISSION OBJECTIVE";
			Mission_info = 	"FIND OUT THE MAP OF TUNNEL";
			Mission_Tip = 	"KILL ALL ZOMBIES AND SAVE YOUR LIFE";
		}
		if (LevelsManager.levelIndex == 1) 
		{
			Mission_Objective = "MISSION OBJECTIVE";
			Mission_info = 	"PICK UP AK-47 TO SURVIVE YOURSELF";
			Mission_Tip = 	"USE YOUR AMMOS WISELY";
		}
	
		if (LevelsManager.levelIndex == 2) 
		{
			Mission_Objective = "MISSION OBJECTIVE";
			Mission_info = 	"FIND THE KEY TO OPEN THE GATE";
			Mission_Tip = 	"KEEP AN EYE ON CRAWLING ZOMBIES";
		}
		if (LevelsManager.levelIndex == 3) 
		{
			Mission_Objective = "MISSION OBJECTIVE";
			Mission_info = 	"FIND THE MEDICAL & FOOD SUPPLIES TO REGAIN YOUR ENERGY";
			Mission_Tip = 	"ZOMBIE BOSS TOUGH TO KILL GO FOR HEADSHOT";
		}
	
		if (LevelsManager.levelIndex == 4) 
		{
			Mission_Objective = "MISSION OBJECTIVE";
			Mission_info = 	"FIND THE GENERATOR & START";
			Mission_Tip = 	"HEADSHOT MAKES ZOMBIES EASY TO KILL";
		}
	
		if (LevelsManager.levelIndex == 5) 
		{
			Mission_Objective = "MISSION OBJECTIVE";
			Mission_info = 	"PICK UP MP-5 TO SURVIVE YOURSELF";
			Mission_Tip = 	"USE DIFFERENT WEAPONS TO KILL ZOMBIES";
		}
	
		if (LevelsManager.levelIndex == 6) 
		{
			Mission_Objective = "MISSION OBJECTIVE";
			Mission_info = 	"FIND THE NIGHT VISION GOGGLES TO STRIKE ZOMBIES IN THE DARK ";
			Mission_Tip = 	"USE NIGHT VISION GOGGLES IN DARK ";
		}
	
		if (LevelsManager.levelIndex == 7) 
		{
			Mission_Objective = "MISSION OBJECTIVE";
			Mission_info = 	"SEARCH M4 GUN & FIND WATER TO REGAIN YOUR ENERGY";
			Mission_Tip = 	"USE ENERGY SUPPLIES TO REGAIN ENERGY";
		}
	
		if (LevelsManager.levelIndex == 8) 
		{
			Mission_Objective = "MISSION OBJECTIVE";
			Mission_info = 	"SEARCH THE CELL OF NIGHT VISION GOGGLES";
			Mission_Tip = 	"USE BULLETS WITH CARE";
		}
	
		if (LevelsManager.levelIndex == 9) 
		{
			Mission_Objective = "MISSION OBJECTIVE";
			Mission_info = 	"PICK UP SHOT GUN TO SURVIVE YOURSELF";
			Mission_Tip = 	"SHOT GUN IS VERY POWERFUL WEAPON";
		}
	}
	void OnDisable()
	{
		// Stops the scheduled callbacks so the next enable starts from a fresh schedule.
		CancelInvoke("indexadded");CancelInvoke("indexaddedtext2");CancelInvoke("typewriitersndOn");
		typewritterSnd.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// Only the selected line advances; once textIndex moves on, the previous Text keeps just
		// the characters it had revealed.
		if(textIndex==0)
		{
			textShownOnScreen = GetCharacters (Mission_Objective, timeElapsed * charactersPerSecond);
			text1.text = string.Empty + textShownOnScreen;
			timeElapsed += Time.deltaTime;
		}else 
			if(textIndex==1)
			{
				textShownOnScreen = GetCharacters (Mission_info, timeElapsedtext2 * charactersPerSecond);
				text2.text = string.Empty + textShownOnScreen;
				timeElapsedtext2 += Time.deltaTime;
			}else 
				if(textIndex==2)
				{
					textShownOnScreen = GetCharacters (Mission_Tip, timeElapsedtext3 * charactersPerSecond);
					text3.text = string.Empty + textShownOnScreen;
					timeElapsedtext3 += Time.deltaTime;
				}
	}
	
	/// <summary>
	/// Shows ceil(characterCount) - 1 characters, capped at the text length: 2.5 gives 2 and 2.0
	/// gives 1.
	/// </summary>
	string GetCharacters (string text, float characterCount)
	{
		characters = characterCount;
		for (int i = 0; i< text.Length; i++) 
		{
			characters--;
			if(characters <= 0)
				return text.Substring (0, i);
		}
		return text;
	}
	
	public void indexadded()
	{
		if(!istext1)
		{
			istext1 = true;
			++textIndex;
		}
	}
	
	public void indexaddedtext2()
	{
		if(!istext2)
		{
			istext2 = true;
			++textIndex;
		}
		// The sound is switched off typewritterSndEndTime after the third line starts, not after
		// it finishes typing.
		Invoke ("typewriitersndOff", typewritterSndEndTime);
	}
	
	void typewriitersndOn()
	{
		// The sound object is activated only when sound effects are set to 1.
		if(MyAudioSettings.soundEffects == 1)
		{
			typewritterSnd.SetActive (true);
		}
	}
	void typewriitersndOff()
	{
		typewritterSnd.SetActive (false);
	}
}
