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
		RaycastHit hit = default(RaycastHit);
		Vector3 to = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		if (Physics.Raycast(to, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
		{
			transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		}
		else
		{
			transform.position = to - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		}
		RotationValue -= CorrespondingCollider.rpm * 6 * Time.deltaTime;
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(0, -90 + CorrespondingCollider.steerAngle, RotationValue);
		WheelHit hit2 = default(WheelHit);
		CorrespondingCollider.GetGroundHit(out hit2);
		if (Mathf.Abs(hit2.sidewaysSlip) > 0)
		{
			PlayerCar_SUBARU.SkidMetritis = Mathf.Abs(hit2.sidewaysSlip);
		}
		if (Mathf.Abs(hit2.sidewaysSlip) > 6)
		{
			if (PlayerCar_SUBARU.PosaFindXomaClone < 30 && (bool)SlipPrefab)
			{
				Instantiate(SlipPrefab, hit2.point, Quaternion.identity);
			}
		}
	}

	public virtual void Main()
	{
	}
}
