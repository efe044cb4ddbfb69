/*
 * A nitro button that spends a boost when a finger rests still on it, using the single static
 * PressNITRO as a latch. The latch lets one press spend only one boost until a touch ends on the
 * button or all fingers lift. Spending needs NitroOn at 0, the latch clear and a boost left.
 * Layout and the show-or-hide rule match ArrowNitro.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]

public class ArrowNitroPrinApoTriaNITROPRESS : MonoBehaviour
{

    /// <summary>
    /// This is separate from ArrowNitro.PressNITRO; it is set to 1 when a boost is spent and stays
    /// there until released.
    /// </summary>
    public static float PressNITRO;
    private GUITexture gui;
    private Rect defaultRect;
    public Touch touch1;
    public Touch touch2;
    public Touch touch3;

    // Use this for initialization
    void Start()
    {
        // Screens under 500 pixels wide use fixed negative scale and position values; wider ones
        // derive them from the screen size.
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

    void Update()
    {
        if (Input.touchCount > 1)
        {
            // Get touch info
            touch1 = Input.touches[0];
            touch2 = Input.touches[1];
            // A touch triggers on Stationary rather than Began, and while the latch is 1 a long
            // hold spends nothing more.
            if (touch1.phase == TouchPhase.Stationary && guiTexture.HitTest(touch1.position))
            {
                if (PlayerCar_SUBARU.NitroOn == 0 && PressNITRO == 0 && PlayerCar_SUBARU.NitroPosaExo > 0)
                {
                    PressNITRO = 1;
                    PlayerCar_SUBARU.NitroPosaExo = PlayerCar_SUBARU.NitroPosaExo - 1;
                }
            }
            else if ((touch1.phase == TouchPhase.Ended || touch1.phase == TouchPhase.Canceled) && guiTexture.HitTest(touch1.position)) PressNITRO = 0;

            if (touch2.phase == TouchPhase.Stationary && guiTexture.HitTest(touch2.position))
            {
                if (PlayerCar_SUBARU.NitroOn == 0 && PressNITRO == 0 && PlayerCar_SUBARU.NitroPosaExo > 0)
                {
                    PressNITRO = 1;
                    PlayerCar_SUBARU.NitroPosaExo = PlayerCar_SUBARU.NitroPosaExo - 1;
                }
            }
            else if ((touch2.phase == TouchPhase.Ended || touch2.phase == TouchPhase.Canceled) && guiTexture.HitTest(touch2.position)) PressNITRO = 0;
        }

        if (Input.touchCount == 1)
        {
            // Get touch info
            touch3 = Input.touches[0];
            // A lone touch follows the same latch rule as the multi-touch branch.
            if (touch3.phase == TouchPhase.Stationary && guiTexture.HitTest(touch3.position))
            {
                if (PlayerCar_SUBARU.NitroOn == 0 && PressNITRO == 0 && PlayerCar_SUBARU.NitroPosaExo > 0)
                {
                    PressNITRO = 1;
                    PlayerCar_SUBARU.NitroPosaExo = PlayerCar_SUBARU.NitroPosaExo - 1;
                }
            }
            else if (touch3.phase == TouchPhase.Ended || touch3.phase == TouchPhase.Canceled) PressNITRO = 0;
        }

        // Lifting every finger always clears the latch.
        if (Input.touchCount == 0) { PressNITRO = 0; }

        // With a count of 1, a press drops it to 0 and the button is hidden in the same frame.
        if (PlayerCar_SUBARU.NitroOn == 1 || PlayerCar_SUBARU.SuspensionBreak == 1 || PlayerCar_SUBARU.NitroPosaExo <= 0)
        {
            guiTexture.enabled = false;
        }
        else guiTexture.enabled = true;

    }
}
