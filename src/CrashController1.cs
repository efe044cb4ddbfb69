/*
 * On each collision, prints 0.08 times relative speed as strength, so 25 prints 2.
 */
using System;
using UnityEngine;

[Serializable]
public class CrashController1 : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision collInfo)
	{
		float strength = collInfo.relativeVelocity.magnitude * 0.08f;
		print(strength);
	}

	public virtual void Main()
	{
	}
}
