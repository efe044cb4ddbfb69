/*
 * Works like checkpoint 3 one step later. It needs WhatPoint 3, then sets WhatPoint to 4 and
 * Point4 to 1, disables its collider and removes itself. The stay handler counts a car still
 * inside once WhatPoint reaches 3.
 */
using UnityEngine;

[System.Serializable]
public class Point4Js : MonoBehaviour {

	public void OnTriggerEnter (Collider other) {
		if(other.name == "Collider_Front_WRX" && PlayerCar_SUBARU.WhatPoint == 3)
		{
			PlayerCar_SUBARU.WhatPoint=4;
			PlayerCar_SUBARU.Point4 = 1;
			transform.collider.enabled = false;
			Destroy(this);
		}
	}
	
	public void OnTriggerStay ( Collider other ){
	    //Do stuff every frame staying
	    if(other.name == "Collider_Front_WRX" && PlayerCar_SUBARU.WhatPoint == 3)
	    {
	    	PlayerCar_SUBARU.WhatPoint=4;
			PlayerCar_SUBARU.Point4 = 1;
			transform.collider.enabled = false;
			Destroy(this);
	    }
	}
	
}
