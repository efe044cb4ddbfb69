/*
 * Holds camera follow settings, with defaults set in the constructor; LateUpdate is empty, so the
 * component moves nothing.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class CAMERASmoothFollow : MonoBehaviour
{
	public Transform target;

	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;

	public CAMERASmoothFollow()
	{
		this.distance = 10f;
		this.height = 5f;
		this.heightDamping = 2f;
		this.rotationDamping = 3f;
	}

	public virtual void LateUpdate()
	{
	}

	public virtual void Main()
	{
	}
}
