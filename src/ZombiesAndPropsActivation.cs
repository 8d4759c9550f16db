using UnityEngine;

public class ZombiesAndPropsActivation : MonoBehaviour {
	public GameObject zombieslayer2;
	public GameObject zombieslayer3;
	public GameObject zombieslayer4;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Waves release once kills reach a listed value, and only in the named levels.
		if(Application.loadedLevelName == "newlvl1")
		{
			if(GetComponent<GameScores>().kills >= 7)
			{
				// The check keeps SetActive from running every frame once kills reach the
				// threshold.
				if(!zombieslayer2.activeInHierarchy)
					zombieslayer2.SetActive (true);
			}
			if(GetComponent<GameScores>().kills >= 11)
			{
				if(!zombieslayer3.activeInHierarchy)
					zombieslayer3.SetActive (true);
			}
		}
		else if(Application.loadedLevelName == "newlvl2")
		{
			if(GetComponent<GameScores>().kills >= 6)
			{
				if(!zombieslayer2.activeInHierarchy)
					zombieslayer2.SetActive (true);
			}
			if(GetComponent<GameScores>().kills >= 12)
			{
				if(!zombieslayer3.activeInHierarchy)
					zombieslayer3.SetActive (true);
			}
		}
		else if(Application.loadedLevelName == "newlvl4")
		{
			if(GetComponent<GameScores>().kills >= 8)
			{
				if(!zombieslayer2.activeInHierarchy)
					zombieslayer2.SetActive (true);
			}
			if(GetComponent<GameScores>().kills >= 16)
			{
				if(!zombieslayer3.activeInHierarchy)
					zombieslayer3.SetActive (true);
			}
		}
		else if(Application.loadedLevelName == "newlvl5")
		{
			if(GetComponent<GameScores>().kills >= 8)
			{
				if(!zombieslayer2.activeInHierarchy)
					zombieslayer2.SetActive (true);
			}
			if(GetComponent<GameScores>().kills >= 16)
			{
				if(!zombieslayer3.activeInHierarchy)
					zombieslayer3.SetActive (true);
			}
			// Only newlvl5 uses a fourth wave; other levels never touch zombieslayer4.
			if(GetComponent<GameScores>().kills >= 23)
			{
				if(!zombieslayer4.activeInHierarchy)
					zombieslayer4.SetActive (true);
			}
		}
	}
}
