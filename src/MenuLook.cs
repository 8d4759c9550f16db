/*
 * Slides this object back and forth along its local z axis while the static canScroll is true. It
 * drifts slowly forward until the offset passes maximumX, then returns faster until it passes
 * minimumX.
 */
using UnityEngine;

public class MenuLook : MonoBehaviour {
	
	float positionX;
    Vector3 originalposition;
	float newPos;
	bool autoLookForward;
	
	public float sensitivityX = 1F;

	public float minimumX = -360F;
	public float maximumX = 360F;
	/// <summary>
	/// Shared with MenuGUIEvents, which clears it while panels are open; Start resets it to true.
	/// </summary>
	public static bool canScroll = true;
	
	
	void Start ()
	{
		canScroll = true;
		originalposition = transform.localPosition;
	}
	
	void Update ()
	{
        print("canScroll: " + canScroll);

		if(canScroll)
		{
		   positionX = ClampAngle(positionX, minimumX, maximumX);
  
		   		 // Lerp with t = 1 returns positionX, so the offset grows by positionX each frame.
		   		 newPos += Mathf.Lerp(0f, positionX, 1f);
        Vector3 v3Pos = originalposition;
        originalposition.z += newPos;
        transform.localPosition = originalposition;
        originalposition = v3Pos;
		
		
		if(autoLookForward)
			positionX-=(10.0f * sensitivityX *Time.deltaTime)/50f;
		else
			positionX+=(0.1f * sensitivityX * Time.deltaTime)/50f;
		
		if(newPos>maximumX)
		{
			positionX=0f;
			autoLookForward=true;
			newPos=maximumX;
			
		}
		
		if(newPos<minimumX)
		{
			positionX=0f;
			autoLookForward=false;
				newPos=minimumX;
			
		}
        


		}
		
	}
	
	
	public static float ClampAngle (float angle, float min, float max) {
		if(angle < -360F)
		angle += 20f;
		if(angle > 20F)
		angle -= 20f;
		return Mathf.Clamp (angle, min, max);
	}
}
