/*
 * Counts checkpoint 3 only if WhatPoint is already 2; it then sets WhatPoint to 3 and Point3 to 1,
 * disables its collider and removes itself. Until then it stays armed, and the stay handler counts
 * a car already inside once WhatPoint becomes 2.
 */
using UnityEngine;

[System.Serializable]
public class Point3Js : MonoBehaviour {

	public void OnTriggerEnter (Collider other) {
		if(other.name == "Collider_Front_WRX" && PlayerCar_SUBARU.WhatPoint == 2)
		{
			PlayerCar_SUBARU.WhatPoint=3;
			PlayerCar_SUBARU.Point3 = 1;
			GetComponent<Collider>().enabled = false;
			Destroy(this);
		}
	}
	
	public void OnTriggerStay ( Collider other ){
	    //Do stuff every frame staying
	    if(other.name == "Collider_Front_WRX" && PlayerCar_SUBARU.WhatPoint == 2)
	    {
	    	PlayerCar_SUBARU.WhatPoint=3;
			PlayerCar_SUBARU.Point3 = 1;
			GetComponent<Collider>().enabled = false;
			Destroy(this);
	    }
	}
	
}
