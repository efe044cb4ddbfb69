/*
 * Moves this object while the first touch drags: the touch's pixel delta, scaled by frame time,
 * translates it along local X and Y.
 */
using UnityEngine;
	[System.Serializable]
public class IFpressCube : MonoBehaviour {

	public System.Object speed ;

	
	public virtual void Update ()
    {
		if(Input.touches.Length > 0 && Input.touches[0].phase == TouchPhase.Moved)
		{
			float x = Input.touches[0].deltaPosition.x * Time.deltaTime;
			float y = Input.touches[0].deltaPosition.y * Time.deltaTime;
			transform.Translate(new Vector3(x, y, 0));
		}
	}
	public virtual void Main (){}
}
