// Stand-in for the FPS kit's AmmoText (the ammo HUD), written from its callers here.
using UnityEngine;

public class AmmoText : MonoBehaviour {
	public static bool show;

	void OnEnable () {
		show = true;
	}

	void OnDisable () {
		show = false;
	}
}
