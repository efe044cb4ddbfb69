/*
 * When the named front collider enters or stays in the trigger, this sets the static WhatPoint to
 * 2 and Point2 to 1. It then disables its collider and removes this script, so it counts only
 * once.
 */
using UnityEngine;

[System.Serializable]
public class Point2Js : MonoBehaviour {

	public void OnTriggerEnter (Collider other) {
		if(other.name == "Collider_Front_WRX")
		{
			PlayerCar_SUBARU.WhatPoint=2;
			PlayerCar_SUBARU.Point2 = 1;
			GetComponent<Collider>().enabled = false;
			Destroy(this);
		}
	}
	
	public void OnTriggerStay ( Collider other ){
	    //Do stuff every frame staying
	    if(other.name == "Collider_Front_WRX")
	    {
	    	PlayerCar_SUBARU.WhatPoint=2;
			PlayerCar_SUBARU.Point2 = 1;
			GetComponent<Collider>().enabled = false;
			Destroy(this);
	    }
	}
	
}
