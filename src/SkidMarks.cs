/*
 * Keeps this object at the bottom of one wheel each frame. It shows or hides the skid-mark object
 * depending on how far that wheel slips sideways.
 */
using UnityEngine;

[System.Serializable]
public class SkidMarks : MonoBehaviour {

    public WheelCollider CorrespondingCollider;
    
    public GameObject skidMarkPrefab;
	
	public void Start () {
		skidMarkPrefab.gameObject.SetActive(false);
	}
	
	public void Update () {
		
		 RaycastHit hit;
		
		Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint( CorrespondingCollider.center );
	
	    // Casts down from the wheel centre as far as suspension travel plus radius. On a hit the
	    // object sits one radius above the contact point; otherwise it sits at full suspension
	    // extension.
	    if ( Physics.Raycast( ColliderCenterPoint, -CorrespondingCollider.transform.up, out hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius ) )
	        transform.position = hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);
	    else
	        transform.position = ColliderCenterPoint - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
	        
	    
		
		WheelHit CorrespondingGroundHit;
		CorrespondingCollider.GetGroundHit(out CorrespondingGroundHit);
		
				

		 // Two thresholds: marks turn on above 12 and turn off only at 9.5 or below. Between those
		 // values the previous state holds, so the marks do not flicker.
		 if( Mathf.Abs(CorrespondingGroundHit.sidewaysSlip) > 12)
			skidMarkPrefab.gameObject.SetActive(true);
		else if( Mathf.Abs(CorrespondingGroundHit.sidewaysSlip) <= 9.5f)
			skidMarkPrefab.gameObject.SetActive(false);
		
		
		
	}
	
	
	
	
}
