/*
 * Turns a steering-wheel object about its local y axis from the shared steer value, at 15 degrees
 * per second per unit. It springs back toward centre at 260 degrees per second, stopping there,
 * when steering stops or reverses.
 */
using UnityEngine;

[System.Serializable]
public class Timoni : MonoBehaviour {
	
	public float r;
	
    // Use this for initialization
    public virtual void Start () {
	
    }
	
    // Update is called once per frame
    public virtual void Update () {
	r = PlayerCar_SUBARU.TimoniStribi;
	
		// localEulerAngles.y lies in 0 to 360, so this turns only while the wheel is below 80 or
		// above 285 degrees.
		if(transform.localEulerAngles.y >= -5 && transform.localEulerAngles.y < 80 || transform.localEulerAngles.y > 285 && transform.localEulerAngles.y <= 368)
	transform.Rotate(new Vector3(0, 40, 0), Time.deltaTime*r*15);	
		
		if(r == 0 && transform.localEulerAngles.y > 00 && transform.localEulerAngles.y < 120 || r < 0 && transform.localEulerAngles.y > 0 && transform.localEulerAngles.y < 120 )
		transform.Rotate(new Vector3(0, 40, 0), -Mathf.Min(Time.deltaTime*260, transform.localEulerAngles.y));	
	
		if(r == 0 && transform.localEulerAngles.y > 235 && transform.localEulerAngles.y < 360 || r > 0 && transform.localEulerAngles.y > 235 && transform.localEulerAngles.y < 360 )
		transform.Rotate(new Vector3(0, 40, 0), Mathf.Min(Time.deltaTime*260, 360 - transform.localEulerAngles.y));
	
	}
}
