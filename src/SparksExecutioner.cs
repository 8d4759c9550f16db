/*
 * Destroys its own game object Lifetime seconds after Start runs.
 */
using UnityEngine;

public class SparksExecutioner : MonoBehaviour 
{
	public float Lifetime = 1;

	private void Start () 
	{
		Invoke ("Kill", Lifetime);
	}
	
	void Kill()
	{
		Destroy (gameObject);
	}
}
