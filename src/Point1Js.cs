/*
 * Turns off its own collider and removes itself when the named front collider enters.
 */
using UnityEngine;

[System.Serializable]
public class Point1Js : MonoBehaviour {

	public void OnTriggerEnter (Collider other) {
		if(other.name == "Collider_Front_WRX")
		{
			GetComponent<Collider>().enabled = false;
			Destroy(this);
		}
	}
}
