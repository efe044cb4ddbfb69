/*
 * A component whose per-frame Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class iAdHide : MonoBehaviour {
	
	public virtual void Update(){

	}
}
