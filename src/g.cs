/*
 * Tumbles the object at 22 degrees per second about its local x axis and about the world y axis.
 * It also stores speed-based values in r and fast, or strofometro values before Go321Int reaches
 * zero.
 */
using UnityEngine;

[System.Serializable]
public class g : MonoBehaviour {
	public float r;	
	public float fast ;
		
    // Use this for initialization
    public virtual void Start () {
	
    }
	
    // Update is called once per frame
    public virtual void Update () {
		if (PlayerCar_SUBARU.Go321Int <= 0){
				r = PlayerCar_SUBARU.RigidbodyVelocityMagnitude*2;
				fast = Mathf.Abs(transform.localEulerAngles.y - r)*Time.deltaTime*2;
		}else{
				r = PlayerCar_SUBARU.strofometro;
				fast = 1;
		
		}
		transform.Rotate(Vector3.right, Time.deltaTime * (22));
		transform.Rotate(Vector3.up, Time.deltaTime * (22), Space.World);

	}		
}
