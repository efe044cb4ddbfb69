/*
 * On the first trigger entry, sets DestroyAllWhells to 1 if it was 0. It then disables the
 * collider and removes this component, so it runs once.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyAllWhellsJs : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		print("warning");
		if (PlayerCar_SUBARU.DestroyAllWhells == 0)
		{
			PlayerCar_SUBARU.DestroyAllWhells = 1;
		}
		transform.collider.enabled = false;
		Destroy(this);
	}

	public virtual void Main()
	{
	}
}
