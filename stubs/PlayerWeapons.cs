// Stand-in for the FPS kit's PlayerWeapons (the player's weapon list), written from its callers here.
using System.Collections;
using UnityEngine;

public class PlayerWeapons : MonoBehaviour {
	public GameObject[] weaponOrder;
	public int childNum;

	public IEnumerator SelectWeapon (int index) {
		for (int i = 0; i < weaponOrder.Length; i++)
			weaponOrder[i].SetActive(i == index);
		childNum = index;
		yield break;
	}
}
