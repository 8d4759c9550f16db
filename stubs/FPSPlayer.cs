// Stand-in for the FPS kit's FPSPlayer (player health), written from its callers here.
using UnityEngine;

public class FPSPlayer : MonoBehaviour {
	public float hitPoints = 100f;
	public float maximumHitPoints = 100f;

	public void ApplyDamage (float damage) {
		if (hitPoints <= 0)
			return;
		hitPoints -= damage;
		if (hitPoints <= 0) {
			hitPoints = 0;
			GameObject.FindGameObjectWithTag("GameControls").SendMessage("PlayerIsDead");
		}
	}
}
