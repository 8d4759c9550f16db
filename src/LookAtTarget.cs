using UnityEngine;

public class LookAtTarget : MonoBehaviour {
	public Transform target;

	// Update is called once per frame
	void Update () {
		
		this.transform.LookAt(target);
		Vector3 temp = this.transform.eulerAngles;
		temp.z =0;
		this.transform.eulerAngles = temp;
	}
}
