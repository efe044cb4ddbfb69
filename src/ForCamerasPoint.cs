/*
 * Each frame places this object 8 units below the Jeep on x, pulled further back by
 * PlayerCar_SUBARU.VelocityCameras / 2.5, and level with the Jeep on y. The z coordinate is left
 * unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class ForCamerasPoint : MonoBehaviour
{
	public GameObject Jeep;

	public virtual void Update()
	{
		// A Jeep at x = 100 with VelocityCameras = 10 gives 100 - 8 - 4 = 88.
		float targetX = this.Jeep.transform.position.x - 8f - PlayerCar_SUBARU.VelocityCameras / 2.5f;
		// transform.position returns a copy, so each axis is edited on the copy and then assigned
		// back.
		Vector3 position = this.transform.position;
		position.x = targetX;
		this.transform.position = position;
		float targetY = this.Jeep.transform.position.y + 0f;
		Vector3 levelPosition = this.transform.position;
		levelPosition.y = targetY;
		this.transform.position = levelPosition;
	}
}
