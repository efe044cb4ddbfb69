/*
 * Sets PlayerCar_SUBARU.PataoXoma to 1 while a collision's first contact is one of four named disc
 * brake colliders. Any collision ending clears it, and OnCollisionStay sets it again on the next
 * physics step if a brake is still touching.
 */
using System;
using UnityEngine;

[Serializable]
public class EDAFOS_TOUCH : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.contacts.Length > 0)
		{
			// Only contacts[0] is tested, so a brake that is not the first contact point does not
			// set the flag.
			if (collision.contacts[0].otherCollider.name == "DiscBrakeFLSubaru" || collision.contacts[0].otherCollider.name == "DiscBrakeFRSubaru" || collision.contacts[0].otherCollider.name == "DiscBrakeRLSubaru" || collision.contacts[0].otherCollider.name == "DiscBrakeRRSubaru")
			{
				PlayerCar_SUBARU.PataoXoma = 1;
			}
		}
	}

	public virtual void OnCollisionExit(Collision collision)
	{
		// Clears the flag whichever collider left, even if a brake is still in contact.
		PlayerCar_SUBARU.PataoXoma = 0;
	}

	public virtual void OnCollisionStay(Collision collision)
	{
		if (collision.contacts.Length > 0)
		{
			if (collision.contacts[0].otherCollider.name == "DiscBrakeFLSubaru" || collision.contacts[0].otherCollider.name == "DiscBrakeFRSubaru" || collision.contacts[0].otherCollider.name == "DiscBrakeRLSubaru" || collision.contacts[0].otherCollider.name == "DiscBrakeRRSubaru")
			{
				PlayerCar_SUBARU.PataoXoma = 1;
			}
		}
	}

	public virtual void Main()
	{
	}
}
