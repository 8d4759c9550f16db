// Stand-in for the MotionBlur image effect (renderer), written from its callers here.
using UnityEngine;

public class MotionBlur : MonoBehaviour {
	public bool extraBlur;
	public float blurAmount;
}
