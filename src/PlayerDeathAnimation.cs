/*
 * Ended stops the Animator, strengthens the blur, and reports Failed unless the level is already
 * Clear; Update enables SmoothMouseLook every frame.
 */
using UnityEngine;

public class PlayerDeathAnimation : MonoBehaviour {

	MotionBlur blurEffect;
	
	void Start()
	{
		// Needs a MotionBlur on the first child and a LevelControl on the object tagged
		// "GameControls".
		blurEffect = transform.GetChild(0).gameObject.GetComponent<MotionBlur>();
	
		levelControls = GameObject.FindGameObjectWithTag ("GameControls").GetComponent<LevelControl>();
	}
	
	LevelControl levelControls;
	
	void Ended()
	{
		GetComponent<Animator>().enabled =false;
		blurEffect.extraBlur = true;
		blurEffect.blurAmount = 0.92f;
		
		if(levelControls.gameStatus != GameStatus.Clear)
		levelControls.GameStatusChange(GameStatus.Failed);
	}
	void Update()
	{
	 if(PlayerPrefs.GetInt("playwithgamepadandgyro") == 1 || PlayerPrefs.GetInt("touchControl") == 1)
 {
                GetComponent<SmoothMouseLook>().enabled = true;
      }else 
      {   
                GetComponent<SmoothMouseLook>().enabled = true;
         } 
	  
	}
	
}
