/*
 * Keeps the camera distance behind target on the x-z plane and height above it, easing yaw and
 * height toward the target's each frame before aiming at the target. Running in LateUpdate places
 * this after the frame's Update movement.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow : MonoBehaviour {

	// The target we are following
	public Transform target;
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	
	/// <summary>
	/// Both are per-second rates: each frame closes damping * deltaTime of the gap, e.g. 3 * 0.02 =
	/// 6% of the yaw difference. Lerp clamps at 1, so a long frame snaps straight to the target.
	/// </summary>
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	 
	public void LateUpdate () {
	    // Early out if we don't have a target
	    if (!target)
	        return;
	
	    // Calculate the current rotation angles
	    float wantedRotationAngle = target.eulerAngles.y;
	    float wantedHeight = target.position.y + height;
	    
	    float currentRotationAngle = transform.eulerAngles.y;
	    float currentHeight = transform.position.y;
	
	    // Damp the rotation around the y-axis
	    currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
	
	    // Damp the height
	    currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
	
	    // Convert the angle into a rotation
	    Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
	    
	    // Set the position of the camera on the x-z plane to:
	    // distance meters behind the target
	    transform.position = target.position;
	    // Only the eased yaw orients the offset, so the camera lags behind turns while its x-z
	    // distance always stays exactly distance; height is set separately afterwards.
	    transform.position -= currentRotation * Vector3.forward * distance;
	
	    // Set the height of the camera
	    Vector3 position = transform.position;
	    position.y = currentHeight;
	    transform.position = position;
	    
	    // Always look at the target
	    transform.LookAt (target);
	}
}
