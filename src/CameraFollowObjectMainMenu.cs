/*
 * Each LateUpdate orbits the camera around target at a fixed distance, easing its yaw and height
 * toward the target's, then aims at it. Nothing happens while target is unset.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraFollowObjectMainMenu : MonoBehaviour
{
	public Transform target;

	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;

	public CameraFollowObjectMainMenu()
	{
		this.distance = 10f;
		this.height = 5f;
		this.heightDamping = 2f;
		this.rotationDamping = 3f;
	}

	public virtual void LateUpdate()
	{
		if (!target)
		{
			return;
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Yaw aims 90 degrees off the target's; at 60 fps with damping 3 the lerp fraction is
		// about 0.0225 per frame.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle + 90, rotationDamping * Time.deltaTime * 0.45f);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		// The offset uses only yaw, so it is horizontal, and the eased height replaces y
		// afterward.
		transform.position -= currentRotation * Vector3.forward * distance;
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
