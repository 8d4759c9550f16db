/*
 * Holds one static flag, shared by every instance.
 */
using UnityEngine;

public class joystickControls : MonoBehaviour {
	public static bool isWalkStatus;
}
