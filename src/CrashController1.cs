using System;
using UnityEngine;

[Serializable]
public class CrashController1 : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision collInfo)
	{
		float num = default(float);
		num = collInfo.relativeVelocity.magnitude * 0.08f;
		print(num);
	}

	public virtual void Main()
	{
	}
}
