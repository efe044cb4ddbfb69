/*
 * Keeps a right-side visual wheel in line with CorrespondingCollider. A downward raycast puts it
 * on the ground, or at full suspension drop if the ray misses. The wheel spins in the opposite
 * sense to the left wheel and takes a -90 yaw base. Sideways slip is written to PlayerCar_SUBARU,
 * and strong slip spawns SlipPrefab.
 */
using System;
using UnityEngine;

[Serializable]
public class CarRightWheelAlignment_Script : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;

	public GameObject SlipPrefab;

	private float RotationValue;

	public virtual void Update()
	{
		RaycastHit hit;
		Vector3 colliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		if (Physics.Raycast(colliderCenterPoint, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
		{
			transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		}
		else
		{
			transform.position = colliderCenterPoint - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		}
		// Subtracting mirrors the left wheel's spin; 100 rpm at a 0.02 s frame removes 12 degrees.
		RotationValue -= CorrespondingCollider.rpm * 6 * Time.deltaTime;
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(0, -90 + CorrespondingCollider.steerAngle, RotationValue);
		WheelHit groundHit;
		CorrespondingCollider.GetGroundHit(out groundHit);
		if (Mathf.Abs(groundHit.sidewaysSlip) > 0)
		{
			// Zero slip leaves SkidMetritis unchanged.
			PlayerCar_SUBARU.SkidMetritis = Mathf.Abs(groundHit.sidewaysSlip);
		}
		if (Mathf.Abs(groundHit.sidewaysSlip) > 6)
		{
			// Spawns each frame that slip exceeds 6, while PosaFindXomaClone is under 30 and a
			// prefab is assigned.
			if (PlayerCar_SUBARU.PosaFindXomaClone < 30 && SlipPrefab)
			{
				Instantiate(SlipPrefab, groundHit.point, Quaternion.identity);
			}
		}
	}

	public virtual void Main()
	{
	}
}
