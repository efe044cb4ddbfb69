/*
 * Sets the shared static PressDOWN to 1 while a finger rests still on this GUITexture, and to 0
 * when a tracked touch ends or no fingers remain. Start sizes and places the element once from the
 * screen size, and Update rechecks only the first one or two touches every frame.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class ArrowDOWN : MonoBehaviour
{

    /// <summary>
    /// Holds only 0 or 1 here; it is static so it can be read without a reference to this
    /// component.
    /// </summary>
    public static float PressDOWN;
    private GUITexture gui;
    private Rect defaultRect;
    public Touch touch1;
    public Touch touch2;
    public Touch touch3;
   
    // Use this for initialization
    void  Start (){
        // Calculate scale
          float Scalar1 = Screen.width*0.00005f;

        // The x scale is screen width times 0.00005, so a 1000-pixel-wide screen gives 0.05.
        Vector3 scale1 = transform.localScale;
        scale1.x = Scalar1;
        transform.localScale = scale1;

          float Scalar2 = Screen.height*0.00005f;
        Vector3 scale2 = transform.localScale;
        scale2.y = Scalar2;
        transform.localScale = scale2;

          float Scalar3 = Screen.height*0.0001f;
        Vector3 pos3 = transform.localPosition;
        pos3.y = Scalar3;
        transform.localPosition = pos3;

  	} 
  
  
	void Update() {
		
			if (Input.touchCount > 1) {
						// Get touch info
						touch1 = Input.touches[0];
						touch2 = Input.touches[1];
						// Only a Stationary touch presses, and a Moved touch leaves the value as
						// it was; an Ended or Canceled touch clears it wherever that touch lay.
						if (touch1.phase == TouchPhase.Stationary && guiTexture.HitTest(touch1.position)) {
							PressDOWN = 1;
						} else if (touch1.phase == TouchPhase.Ended || touch1.phase == TouchPhase.Canceled) {
							PressDOWN = 0;

						}

						// This is checked after the first touch, so its result wins when both
						// touches set a value in the same frame.
						if (touch2.phase == TouchPhase.Stationary && guiTexture.HitTest(touch2.position)) {

							PressDOWN = 1;
						} else if (touch2.phase == TouchPhase.Ended || touch2.phase == TouchPhase.Canceled) {
							PressDOWN = 0;

						}

						}
		
			if (Input.touchCount == 1) {
				// Get touch info
				touch3 = Input.touches[0];
				if (touch3.phase == TouchPhase.Stationary && guiTexture.HitTest(touch3.position)) {
					PressDOWN = 1;
				} else if (touch3.phase == TouchPhase.Ended || touch3.phase == TouchPhase.Canceled) {
					PressDOWN = 0;

				}

				}
		
		
		if (Input.touchCount == 0) { PressDOWN = 0; }
		// While released, the transform is zeroed and the inset rebuilt; on an 800x1100 screen,
		// Screen.width/8 is integer 100, giving x 550, width 100 and height 200.
		if (PressDOWN == 0) { 
				transform.position=Vector3.zero;
				transform.localScale=Vector3.zero;
                guiTexture.pixelInset = new Rect(Screen.width - Screen.width/8*2.5f,0,Screen.width/8,Screen.height/5.5f);		
			}

  }
}
