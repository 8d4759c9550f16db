using UnityEngine;

public class LookAtTarget : MonoBehaviour {
	public Transform target;

	// Update is called once per frame
	void Update () {
		
		this.transform.LookAt(target);
		Quaternion temp = this.transform.rotation;
		// Only the raw z component is cleared, not the z-axis rotation angle, so the quaternion is
		// no longer normalized.
		temp.z =0;
		this.transform.rotation = temp;
	}
}
