/*
 * On each collision, takes 0.08 times relative speed as strength; 25 gives 2.
 */
using System;
using UnityEngine;

[Serializable]
public class CrashController : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision collInfo)
	{
		float strength = collInfo.relativeVelocity.magnitude * 0.08f;
	}

	public virtual void Main()
	{
	}
}
