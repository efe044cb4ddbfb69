/*
 * Spins the object about its local y axis each frame by a step proportional to the gap between its
 * angle and twice the shared speed. The step never reverses.
 */
using UnityEngine;

[System.Serializable]
public class f : MonoBehaviour {
	public float r;	
	public float fast ;
		
    // Use this for initialization
    public virtual void Start () {
	
    }
	
    // Update is called once per frame
    public virtual void Update () {
		
		r = PlayerCar_SUBARU.RigidbodyVelocityMagnitude*2;
		fast = Mathf.Abs(transform.localEulerAngles.y - r)*Time.deltaTime*2;
		transform.Rotate(new Vector3(0, 0.01f, 0), fast/40);
		
		
    }

}
