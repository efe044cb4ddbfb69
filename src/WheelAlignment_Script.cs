/*
 * Places a wheel model on its WheelCollider after physics each frame and reports skidding. A
 * downward raycast from the collider centre, as long as suspension travel plus radius, puts the
 * model one radius above the hit, or at full suspension drop when nothing is hit. The rotation
 * stacks collider orientation, steer angle and accumulated spin. Sideways slip from the ground hit
 * goes to the shared SkidMetritis and spawns SlipPrefab when large.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignment_Script : MonoBehaviour {
	public WheelCollider CorrespondingCollider;
	public GameObject SlipPrefab;
	private float RotationValue;
	
    // Update is called once per frame
    public virtual void LateUpdate () {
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
			transform.position = hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);
		}
		else
		{
			transform.position = ColliderCenterPoint - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
		}

		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler( RotationValue, CorrespondingCollider.steerAngle, 0 );
		// rpm times 6 gives degrees per second; e.g. 100 rpm over a 0.02 s frame adds 12 degrees.
		RotationValue += CorrespondingCollider.rpm * (360 / 60) * Time.deltaTime;
		
		
		//The following code Will measure whether the car has side way force, meaning,
		//if it is skidding. If so, AND if there exists a valid prefab to spawn,
		//this will spawn a particle emitter to show tire marks.
		
		WheelHit CorrespondingGroundHit = new WheelHit();
		CorrespondingCollider.GetGroundHit (out CorrespondingGroundHit);
		
		// A zero slip leaves the shared value as it was.
		if (Mathf.Abs(CorrespondingGroundHit.sidewaysSlip) > 0)
		PlayerCar_SUBARU.SkidMetritis = Mathf.Abs(CorrespondingGroundHit.sidewaysSlip);
		
		// Spawns once per frame while slip exceeds 6 and the shared PosaFindXomaClone count is
		// under 30.
		if ( Mathf.Abs(CorrespondingGroundHit.sidewaysSlip) > 6 && PlayerCar_SUBARU.PosaFindXomaClone < 30 )
		if (SlipPrefab)
			Instantiate(SlipPrefab, CorrespondingGroundHit.point, Quaternion.identity);
		
		
		
    }
}
