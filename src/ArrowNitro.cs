/*
 * Runs the nitro button each frame. It picks a texture from PlayerCar_SUBARU.NitroPosaExo, and
 * when a touch begins on the button it takes one from that count. It also sets the static
 * PressNITRO and shows or hides the element. A tap is accepted only while NitroOn is 0, the count
 * is above 0 and none of the three per-touch flags is set. Those flags record which touch spent
 * the boost: 1 and 2 are the first and second of several touches, and 3 is a lone touch.
 * PressNITRO is 1 whenever any of them is.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class ArrowNitro : MonoBehaviour
{

    public static float PressNITRO;
	public  float PressNITRO1;
	public  float PressNITRO2;
	public  float PressNITRO3;

    public Texture NitroExo1;
    public Texture NitroExo2;
    public Texture NitroExo3;

    private Rect defaultRect;
    public Touch touch1;
    public Touch touch2;
    public Touch touch3;

    // Use this for initialization
    void Start()
	{

        // All flags start cleared, so the first tap after load can spend a boost.
        PressNITRO = 0;
		PressNITRO1 = 0;
		PressNITRO2 = 0;
		PressNITRO3 = 0;

        // Screens under 500 pixels wide get fixed negative scale and position values instead of
        // ones derived from the screen size.
        if (Screen.width < 500)
        {

            float Scalar1 = -0.010f;
            Vector3 scale1 = transform.localScale;
            scale1.x = Scalar1;
            transform.localScale = scale1;

            float Scalar2 = -0.120f;
            Vector3 scale2 = transform.localScale;
            scale2.y = Scalar2;
            transform.localScale = scale2;

            float Scalar3 = 0.25f;
            Vector3 pos3 = transform.localPosition;
            pos3.y = Scalar3;
            transform.localPosition = pos3;

            float Scalar4 = -0.06f;
            Vector3 pos4 = transform.localPosition;
            pos4.x = Scalar4;
            transform.localPosition = pos4;
        }
        else
        {
            // Calculate scale
            float Scalar1 = Screen.width * 0.00001f;
            Vector3 scale1 = transform.localScale;
            scale1.x = Scalar1;
            transform.localScale = scale1;

            float Scalar2 = Screen.height * 0.00001f;
            Vector3 scale2 = transform.localScale;
            scale2.y = Scalar2;
            transform.localScale = scale2;

            float Scalar3 = Screen.height * 0.00051f;
            Vector3 pos3 = transform.localPosition;
            pos3.y = Scalar3;
            transform.localPosition = pos3;
        }


    }
  
  

	void Update() {
            // The texture follows the remaining count; for 0 or anything above 3, the last texture
            // set stays.
            if (PlayerCar_SUBARU.NitroPosaExo == 1)
                guiTexture.texture = NitroExo1;
            if (PlayerCar_SUBARU.NitroPosaExo == 2)
                guiTexture.texture = NitroExo2;
            if (PlayerCar_SUBARU.NitroPosaExo == 3)
                guiTexture.texture = NitroExo3;
			if (Input.touchCount > 1) {
						// Get touch info
						touch1 = Input.touches[0];
						touch2 = Input.touches[1];
				        // Only Began counts, so one tap spends at most one boost. Because all
				        // flags must be clear, a second finger starting in the same frame is
				        // refused once touch1 has set PressNITRO1.
				        if (touch1.phase == TouchPhase.Began && guiTexture.HitTest(touch1.position)) {                    
                         if (PlayerCar_SUBARU.NitroOn == 0 && PressNITRO1 == 0 && PressNITRO2 == 0 && PressNITRO3 == 0 && PlayerCar_SUBARU.NitroPosaExo > 0){
                                PressNITRO1 = 1;
                                PlayerCar_SUBARU.NitroPosaExo = PlayerCar_SUBARU.NitroPosaExo - 1;
                        }
						} else if ((touch1.phase == TouchPhase.Ended || touch1.phase == TouchPhase.Canceled) || (touch1.phase == TouchPhase.Stationary)) PressNITRO1 = 0;					
						
						if (touch2.phase == TouchPhase.Began && guiTexture.HitTest(touch2.position)) {
                            if (PlayerCar_SUBARU.NitroOn == 0 && PressNITRO1 == 0 && PressNITRO2 == 0 && PressNITRO3 == 0 && PlayerCar_SUBARU.NitroPosaExo > 0)
                            {                    
                                PressNITRO2 = 1;
                                PlayerCar_SUBARU.NitroPosaExo = PlayerCar_SUBARU.NitroPosaExo - 1;
                            }
						} else if ((touch2.phase == TouchPhase.Ended || touch2.phase == TouchPhase.Canceled) || (touch2.phase == TouchPhase.Stationary)) PressNITRO2 = 0;
						
				}
		
			if (Input.touchCount == 1) {
				// Get touch info
				touch3 = Input.touches[0];
			        if (touch3.phase == TouchPhase.Began && guiTexture.HitTest(touch3.position)) {
                          if (PlayerCar_SUBARU.NitroOn == 0 && PressNITRO1 == 0 && PressNITRO2 == 0 && PressNITRO3 == 0 && PlayerCar_SUBARU.NitroPosaExo > 0)
                          {                        
                                PressNITRO3 = 1;
                                PlayerCar_SUBARU.NitroPosaExo = PlayerCar_SUBARU.NitroPosaExo - 1;
                          }
			        } else if ((touch3.phase == TouchPhase.Ended || touch3.phase == TouchPhase.Canceled) || ( touch3.phase == TouchPhase.Stationary)) PressNITRO3 = 0;
				}
		
		       // When every flag is clear this reset also drops PressNITRO, and the next line
		       // raises it again only if a flag holds 1. For example, with one finger, frame 1
		       // Began sets PressNITRO3 and the count goes from 3 to 2, then frame 2 Stationary
		       // clears it and PressNITRO returns to 0.
		       if (Input.touchCount == 0 || ( PressNITRO1 == 0 && PressNITRO2 == 0 && PressNITRO3 == 0)) {
                  PressNITRO = 0;
                  PressNITRO1 = 0;
                  PressNITRO2 = 0;
                  PressNITRO3 = 0;	

                }

                if ( PressNITRO1 == 1 || PressNITRO2 == 1 || PressNITRO3 == 1)  PressNITRO = 1;

		        // This is evaluated after the decrement in the same frame, so spending the last
		        // boost hides the button at once.
		        if (PlayerCar_SUBARU.NitroOn == 1 || PlayerCar_SUBARU.SuspensionBreak == 1 || PlayerCar_SUBARU.NitroPosaExo <= 0) { 
                guiTexture.enabled = false;
			   }
               else guiTexture.enabled = true;
				
	}
}
