/*
 * Both Start and Update are empty, so attaching this component has no effect.
 */
using UnityEngine;

[System.Serializable]
public class e : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
