/*
 * Places a computer car's wheel model on its WheelCollider each Update and spawns skid marks. A
 * downward raycast over suspension travel plus radius puts the model one radius above the hit, or
 * at full drop when nothing is hit. The rotation stacks collider orientation, steer angle and
 * accumulated spin. SlipPrefab is spawned at the ground hit once per frame while sideways slip
 * exceeds 20, with no shared skid state.
 */
using UnityEngine;

[System.Serializable]
public class AiWheelAlignment_Script : MonoBehaviour {
	public WheelCollider CorrespondingCollider;
	public GameObject SlipPrefab;
	private float RotationValue;
	
    // Update is called once per frame
    public virtual void Update () {
		//Given that the RaycastHit method is an out method, that means that this
		//particular Raycast is required to have a value to work, even if it is a
		//default one.
		RaycastHit hit = new RaycastHit();
		
		//the following sets the world space location of the Transform to the
		//predefined location of the center of the collider + the actual transform of the object
		//relative to their world position.
		Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint( CorrespondingCollider.center );
		
		//This test section here is to make sure that there isn't a surface directly below the tire itself
		//that is detectable. If not, the wheel maintains its current local rotation,
		//but is set to the bottom of the raycast.
		if ( Physics.Raycast( ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit,  CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius) )
		{
			// The hit point plus one radius leaves the bottom of the tyre touching the surface.
			transform.position = hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);
		}
		else
		{
			transform.position = ColliderCenterPoint - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
		}

		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler( RotationValue, CorrespondingCollider.steerAngle, 0 );
		// rpm times 6 is degrees per second; e.g. 50 rpm over 0.02 s adds 6 degrees.
		RotationValue += CorrespondingCollider.rpm * (360 / 60) * Time.deltaTime;
		
		
		//The following code Will measure whether the car has side way force, meaning,
		//if it is skidding. If so, AND if there exists a valid prefab to spawn,
		//this will spawn a particle emitter to show tire marks.
		
		WheelHit CorrespondingGroundHit = new WheelHit();
		CorrespondingCollider.GetGroundHit (out CorrespondingGroundHit);
		
		if (Mathf.Abs(CorrespondingGroundHit.sidewaysSlip) > 20.0f)
			if (SlipPrefab)
			Instantiate(SlipPrefab, CorrespondingGroundHit.point, Quaternion.identity);
    }
}
