/*
 * Moves a tachometer needle toward a target y angle: EngineRPM/7 once the shared Go321Int reaches
 * zero, and strofometro*500 before that. The step is the gap times frame time times a gain, and
 * backward moves stop at 30 degrees.
 */
using UnityEngine;

[System.Serializable]
public class tDiktisStrofometro : MonoBehaviour {
	public float r;	
	public float fast ;
		
    // Use this for initialization
    public virtual void Start () {
	
    }
	
    // Update is called once per frame
    public virtual void Update () {
		if (PlayerCar_SUBARU.Go321Int <= 0){
			r = PlayerCar_SUBARU.EngineRPM/7;
			// E.g. a 60 degree gap at 60 fps with gain 4.5 gives a 4.5 degree step; gaps of 40 or
			// less use gain 3.
			if(Mathf.Abs(transform.localEulerAngles.y - r) > 40)
				fast = Mathf.Abs(transform.localEulerAngles.y - r)*Time.deltaTime*4.5f;
			else
				fast = Mathf.Abs(transform.localEulerAngles.y - r)*Time.deltaTime*3;
			
			} else {
				r = PlayerCar_SUBARU.strofometro*500;
				fast = Mathf.Abs(transform.localEulerAngles.y - r)*Time.deltaTime*12;
			
			}
		
			
		if(r > transform.localEulerAngles.y)
			transform.Rotate(new Vector3(0, 0.1f, 0), fast);
		else
			if(r < transform.localEulerAngles.y)
				if(transform.localEulerAngles.y > 30)
					transform.Rotate(new Vector3(0, 0.1f, 0), -fast);
		
		
    }

}
