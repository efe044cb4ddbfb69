/*
 * Sets the shared static PressUP to 1 when one of the first two touches is held still over this
 * GUITexture. It goes back to 0 only once no touch remains, so the throttle stays on after the
 * finger slides off the button, until all fingers lift.
 */
using UnityEngine; 
 
[System.Serializable]
[RequireComponent(typeof(GUITexture))]
public class _OKArrowUP : MonoBehaviour 
{ 
	[System.NonSerialized]
	public static float PressUP = 0;
	
	private GUITexture gui; 
	private Rect defaultRect; 
	
	public virtual void Start () { 
		 
	} 

	public virtual void Update () 
	{	 
		if( Input.touchCount > 1 ){ 
			Touch touch1 = Input.touches[0]; 
			Touch touch2 = Input.touches[1]; 
			//First touch over button 
			if(touch1.phase == TouchPhase.Stationary && guiTexture.HitTest(touch1.position))  
				PressUP = 1;
				
			//Second touch over button 
			else if(touch2.phase == TouchPhase.Stationary && guiTexture.HitTest(touch2.position)) 

				PressUP = 1;
			
				} 
		if( Input.touchCount == 1 ){
				//Only one touch
			Touch touch0 = Input.touches[0]; 
			if(touch0.phase == TouchPhase.Stationary && guiTexture.HitTest(touch0.position))  
				PressUP = 1;
				
		}	
		if( Input.touchCount == 0)
			PressUP = 0;
			
		} 
 } 
