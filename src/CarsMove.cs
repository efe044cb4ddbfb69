/*
 * Each physics step moves the object down z by speed, 5 units per second at 50 steps per second.
 */
using System;
using UnityEngine;

[Serializable]
public class CarsMove : MonoBehaviour
{
	public float speed;
	public float met;
	public float A;
	public float B;

	public CarsMove()
	{
		this.speed = 0.1f;
		this.met = 0.01f;
		this.A = 0.1f;
		this.B = 0.1f;
	}

	public virtual void FixedUpdate()
	{
		// Records z before the move; met and B are not changed here.
		A = transform.position.z;
		Vector3 position = transform.position;
		position.z = transform.position.z - speed;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
