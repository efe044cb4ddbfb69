/*
 * Spins the object one degree about each axis per frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Cam : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate(1, 1, 1);
	}

	public virtual void Main()
	{
	}
}
