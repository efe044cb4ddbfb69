/*
 * In LateUpdate, any positive local y is logged and reset to 0, so the object never stays above
 * its parent's origin.
 */
using System;
using UnityEngine;

[Serializable]
public class CheckRodaYpsos : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void LateUpdate()
	{
		if (transform.localPosition.y > 0)
		{
			print(transform.localPosition.y);
			Vector3 position = transform.localPosition;
			position.y = 0;
			transform.localPosition = position;
		}
	}

	public virtual void Main()
	{
	}
}
