// Stand-in for the FPS kit's CharacterDamage (a zombie's health), written from its callers here.
using UnityEngine;

public class CharacterDamage : MonoBehaviour {
	public float hitPoints = 100f;
	public float dissolveAmount = 0.65f;

	public void ApplyDamage (float damage) {
		if (hitPoints <= 0)
			return;
		hitPoints -= damage;
		if (hitPoints > 0)
			return;
		hitPoints = 0;
		GameObject.FindGameObjectWithTag("GameControls").GetComponent<GameScores>().kills++;
		for (int i = -1; i < transform.childCount; i++) {
			Collider col = (i < 0 ? transform : transform.GetChild(i)).GetComponent<Collider>();
			if (col)
				col.enabled = false;
		}
	}

	public bool IsDissolving () {
		return hitPoints <= 0;
	}

	void Update () {
		if (hitPoints > 0)
			return;
		dissolveAmount -= 0.5f * Time.deltaTime;
		if (dissolveAmount <= 0)
			gameObject.SetActive(false);
	}
}
