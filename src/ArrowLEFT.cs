/*
 * Sets the shared static PressLEFT to 1 while a finger rests still on this GUITexture, and to 0
 * when a tracked touch ends or no fingers remain. Start sizes and places the element once from the
 * screen size, and Update rechecks only the first one or two touches every frame.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class ArrowLEFT : MonoBehaviour
{

    /// <summary>
    /// Holds only 0 or 1 here; it is static so it can be read without a reference to this
    /// component.
    /// </summary>
    public static float PressLEFT;
    private GUITexture gui;
    private Rect defaultRect;
    public Touch touch1;
    public Touch touch2;
    public Touch touch3;
 
	   
    // Use this for initialization
    void  Start (){
        // Calculate scale
        float Scalar1 = Screen.width*0.00015f;
        // The x scale is screen width times 0.00015, so a 1000-pixel-wide screen gives 0.15.
        Vector3 scale1 = transform.localScale;
        scale1.x = Scalar1;
        transform.localScale = scale1;


        float Scalar2 = Screen.height*0.00015f;
        Vector3 scale2 = transform.localScale;
        scale2.y = Scalar2;
        transform.localScale = scale2;


        float Scalar3 = Screen.height*0.00001f;
        Vector3 pos3 = transform.localPosition;
        pos3.y = Scalar3;
        transform.localPosition = pos3;

  	} 
  
  
	void Update() {

		
			if (Input.touchCount > 1) {
						// Get touch info
						touch1 = Input.touches[0];
						touch2 = Input.touches[1];
						// Only a Stationary touch presses, and a Moved touch keeps the old value;
						// an Ended or Canceled touch clears it even if it was elsewhere on screen.
						if (touch1.phase == TouchPhase.Stationary && guiTexture.HitTest(touch1.position)) {
							PressLEFT = 1;
						} else if (touch1.phase == TouchPhase.Ended || touch1.phase == TouchPhase.Canceled) {
							PressLEFT = 0;

						}

						// The second touch is checked last, so its result overrides the first
						// touch's in the same frame.
						if (touch2.phase == TouchPhase.Stationary  && guiTexture.HitTest(touch2.position)) {	
					
							PressLEFT = 1;
						} else if (touch2.phase == TouchPhase.Ended || touch2.phase == TouchPhase.Canceled) {
							PressLEFT = 0;  
						
						}
						
				}
				
			if (Input.touchCount == 1) {
				// Get touch info
				touch3 = Input.touches[0];
				if (touch3.phase == TouchPhase.Stationary && guiTexture.HitTest(touch3.position)) {
					PressLEFT = 1;
				} else if (touch3.phase == TouchPhase.Ended || touch3.phase == TouchPhase.Canceled) {
					PressLEFT = 0;

				}

				}
				
			if (Input.touchCount == 0) { PressLEFT = 0; }
					
			// While released, the inset is rebuilt; on an 800x1200 screen, integer division gives
			// y -200, width 100 and height 600.
			if (PressLEFT == 0) { 
				transform.position=Vector3.zero;
				transform.localScale=Vector3.zero;
                guiTexture.pixelInset = new Rect(0,0-Screen.height/6,Screen.width/8,Screen.height/2);
			}
		

  }
}
