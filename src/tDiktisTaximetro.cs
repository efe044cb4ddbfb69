/*
 * Moves a needle toward four times the shared speed as a y angle. It steps by the gap times frame
 * time times 2 and never turns back below 30 degrees.
 */
using UnityEngine;

[System.Serializable]
public class tDiktisTaximetro : MonoBehaviour {
	public float r;	
	public float fast ;
		
    // Use this for initialization
    public virtual void Start () {
	
    }
	
    // Update is called once per frame
    public virtual void Update () {
	
		r = PlayerCar_SUBARU.RigidbodyVelocityMagnitude*4;
		fast = Mathf.Abs(transform.localEulerAngles.y - r)*Time.deltaTime*2;
		
			
		if(r > transform.localEulerAngles.y)
			transform.Rotate(new Vector3(0, 0.1f, 0), fast);
		else
			if(r < transform.localEulerAngles.y)
				if(transform.localEulerAngles.y > 30)
					transform.Rotate(new Vector3(0, 0.1f, 0), -fast);
		
		
    }

}
