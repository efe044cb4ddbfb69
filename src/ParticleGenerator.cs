/*
 * For each touch that begins this frame, casts a ray from the main camera through it. If the ray
 * hits any collider, particle spawns at this object's own position, not at the hit point.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticleGenerator : MonoBehaviour
{
	public GameObject particle;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if (Physics.Raycast(ray))
				{
					Instantiate(particle, transform.position, transform.rotation);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
