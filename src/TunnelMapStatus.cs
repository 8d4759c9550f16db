using UnityEngine;

public class TunnelMapStatus : MonoBehaviour
{
	public GameObject tunnelMap;
	public GameObject tunnelMapObjective;
	
	void Start(){
		
		
		// A stored value of 1 shows the map at once; otherwise only the objective shows, for two
		// seconds.
		if(PlayerPrefs.GetInt ("isfirstTymStartGame") == 1)//if the game is starting from second time shown map
		{
			tunnelMap.SetActive (true);
		}else
		{
			tunnelMap.SetActive (false);
			tunnelMapObjective.SetActive(true);
			Invoke ("tunnelMapObjectivefunction",2);
		}
	}
	
	void tunnelMapObjectivefunction()
	{
		tunnelMapObjective.SetActive (false);
	}
}
