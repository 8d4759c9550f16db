// Stand-in for the FPS kit's WeaponBehavior (one weapon), written from its callers here.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour {
	public bool haveWeapon;
	public int ammo;
}
