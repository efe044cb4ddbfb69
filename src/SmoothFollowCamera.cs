/*
 * Places a camera behind target2 in each LateUpdate, using distance and height read from
 * JSelectMenu. JSelectMenu.WhatCameraSelect then picks what to look at and how to retune the
 * damping, using static values of the player car class. The damping set here is only used by the
 * next frame's call, so changes take effect one frame late. Camera3 is a simpler variant that
 * follows target1.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollowCamera : MonoBehaviour {

	// The target we are following
	public Transform target1;
	public Transform target2;
	public Transform target3;
	// The distance in the x-z plane to the target
	
	public float distance = 42.0f;
	// the height we want the camera to be above the target
	
	public float height = 50.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 30.0f;
	
	public float KanoOpisthen;
	public float BriskiSeEmpodio;
	
	public float PosoGrigoraNaGirizei = 12;
	
	public void LateUpdate () {
		
		distance = JSelectMenu.CameraDistance*1;
		height = JSelectMenu.CameraHeight*1;
		// A zero distance counts as unset, and both values fall back to 42 and 50; a zero height
		// on its own is kept.
		if(distance == 0)
		{
			distance = 42;
			height = 50;
		}
		
		Camera1k2();
		
	}
	
	public void Camera1k2()
	{
	    // Calculate the current rotation angles
	    
	    float wantedRotationAngle = target2.eulerAngles.y;
	    float wantedHeight = target2.position.y + height;
	    
	    // The yaw goal is target2's yaw plus a fixed offset and KanoOpisthen. The lerp rate is
	    // rotationDamping * deltaTime * 0.45, e.g. 30 * 0.02 * 0.45 = 0.27 of the gap per frame.
	    float currentRotationAngle = transform.eulerAngles.y;
	    float currentHeight = transform.position.y;
	    
	
	    // Damp the rotation around the y-axis
	    currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle+90.7f+KanoOpisthen, rotationDamping * Time.deltaTime*0.45f);
	
	    // Damp the height
	    currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
	    
	    
	    // Convert the angle into a rotation
	    Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
	    
	    // Set the position of the camera on the x-z plane to:
	    // distance meters behind the target
	    transform.position = target2.position;
	    // BriskiSeEmpodio is subtracted from distance, so a positive value pulls the camera
	    // closer, e.g. 42 - 10 = 32.
	    transform.position -= currentRotation * Vector3.forward * (distance-BriskiSeEmpodio);
	     
	
	    // Set the height of the camera
	    Vector3 position = transform.position;
	    position.y = currentHeight;
	    transform.position = position;
	    
	    // Always look at the target
	    
	    if(JSelectMenu.WhatCameraSelect == 5)
	    {
	    	// Mode 5 scales rotation damping with car speed, e.g. a speed of 9 gives 10 * 9 / 1.8
	    	// = 50.
	    	transform.LookAt (target3);
		    heightDamping = 12;
		    rotationDamping = 10*(PlayerCar_SUBARU.RigidbodyVelocityMagnitude/1.8f);
		}
		else
		if(JSelectMenu.WhatCameraSelect == 1)
		{
			transform.LookAt (target1);
	    	heightDamping = 6;
	    	// Damping is lowered only while SkidMetritis / 2 is under 5; otherwise the previous
	    	// value stays.
	    	if(PlayerCar_SUBARU.SkidMetritis/2 < 5)
	    		rotationDamping = 3 - PlayerCar_SUBARU.SkidMetritis/2;
		}
	    else
	    {
	    	// In any other mode, a negative EngineRPM above speed 2 swings the next frame's yaw
	    	// goal half a turn, so the camera faces the other way while the wheels turn backward.
	    	if(PlayerCar_SUBARU.EngineRPM < 0 && PlayerCar_SUBARU.RigidbodyVelocityMagnitude>2)
		    	KanoOpisthen = 180;
		    else
		    	KanoOpisthen = 0;
		    
	    	transform.LookAt (target2);
		    heightDamping = 6;
		    // Uses the same rule as mode 1, with a base of 16.
		    if(PlayerCar_SUBARU.SkidMetritis/2 < 5)
	    		rotationDamping = 16 - PlayerCar_SUBARU.SkidMetritis/2;
	    }
	}
	
	/// <summary>
	/// Like Camera1k2, but it follows target1 with a plain 90 offset and the full distance, with no
	/// LookAt and no damping changes. It returns early when target1 is missing.
	/// </summary>
	public void Camera3()
	{
		print("edo");
		
		if(!target1)
	        return;
	
	    // Calculate the current rotation angles
	    
	    float wantedRotationAngle = target1.eulerAngles.y;
	    float wantedHeight = target1.position.y + height;
	    
	    float currentRotationAngle = transform.eulerAngles.y;
	    float currentHeight = transform.position.y;
	
	    // Damp the rotation around the y-axis
	    currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle+90, rotationDamping * Time.deltaTime*0.45f);
	
	    // Damp the height
	    currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
	
	    // Convert the angle into a rotation
	    Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
	    
	    // Set the position of the camera on the x-z plane to:
	    // distance meters behind the target
	    transform.position = target1.position;
	    transform.position -= currentRotation * Vector3.forward * distance;
	
	    // Set the height of the camera
	    Vector3 position = transform.position;
	    position.y = currentHeight;
	    transform.position = position;
	}
	
}
