/*
 * Holds a Jeep reference and three coordinates that Start sets to zero, and Update does nothing
 * each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ForCamerasMoveTarget : MonoBehaviour
{
	public GameObject Jeep;

	public float x;

	public float y;

	public float z;

	public virtual void Start()
	{
		this.x = 0;
		this.y = 0;
		this.z = 0;
	}

	public virtual void Update()
	{
	}
}
