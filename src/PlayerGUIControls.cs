/*
 * Each frame sets the first health slider to hitPoints / maximumHitPoints, such as 50 / 100 = 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerGUIControls : MonoBehaviour {
	public Slider[] health;
	FPSPlayer player;

	void Start () {
		player = GameObject.FindGameObjectWithTag("Player").GetComponent<FPSPlayer>();
	}

	void Update () {
		health[0].value = player.hitPoints / player.maximumHitPoints;
	}
}
