/*
 * Turns touches on this object's GUITexture into a static flag, PressRIGHT, which is 1 while
 * pressed and 0 otherwise, for other code to read. Start sizes and places the object from the
 * screen size. Update reads the first one or two touches each frame and sets the flag. Whenever
 * the flag is 0, Update zeroes the transform and sets pixelInset, so the button is drawn from its
 * pixel rectangle alone.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ArrowRIGHT : MonoBehaviour
{
	[NonSerialized]
	public static float PressRIGHT;

	private GUITexture gui;

	private Rect defaultRect;

	public Touch touch1;

	public Touch touch2;

	public Touch touch3;

	public virtual void Start()
	{
		// On an 800x480 screen this gives scale 0.12 by 0.072; Update overwrites these whenever
		// PressRIGHT is 0.
		Vector3 scale = transform.localScale;
		scale.x = Screen.width * 0.00015f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = Screen.height * 0.00015f;
		transform.localScale = scale;
		Vector3 position = transform.localPosition;
		position.y = Screen.height * 0.00001f;
		transform.localPosition = position;
	}

	public virtual void Update()
	{
		if (Input.touchCount > 1)
		{
			touch1 = Input.touches[0];
			touch2 = Input.touches[1];
			// Only the Stationary phase counts as a press, so Began or Moved leave the flag
			// unchanged; touch two is tested after touch one, so its result wins when they
			// disagree.
			if (touch1.phase == TouchPhase.Stationary && guiTexture.HitTest(touch1.position))
			{
				PressRIGHT = 1;
			}
			else if (touch1.phase == TouchPhase.Ended || touch1.phase == TouchPhase.Canceled)
			{
				PressRIGHT = 0;
			}
			if (touch2.phase == TouchPhase.Stationary && guiTexture.HitTest(touch2.position))
			{
				PressRIGHT = 1;
			}
			else if (touch2.phase == TouchPhase.Ended || touch2.phase == TouchPhase.Canceled)
			{
				PressRIGHT = 0;
			}
		}
		if (Input.touchCount == 1)
		{
			touch3 = Input.touches[0];
			if (touch3.phase == TouchPhase.Stationary && guiTexture.HitTest(touch3.position))
			{
				PressRIGHT = 1;
			}
			else if (touch3.phase == TouchPhase.Ended || touch3.phase == TouchPhase.Canceled)
			{
				PressRIGHT = 0;
			}
		}
		// With no touches the flag is always cleared, even if no Ended phase was seen.
		if (Input.touchCount == 0)
		{
			PressRIGHT = 0;
		}
		if (PressRIGHT == 0)
		{
			transform.position = Vector3.zero;
			transform.localScale = Vector3.zero;
			// Integer division: on 800x480 this is Rect(150, -80, 100, 240).
			guiTexture.pixelInset = new Rect(Screen.width / 8 + 50, 0 - Screen.height / 6, Screen.width / 8, Screen.height / 2);
		}
	}

	public virtual void Main()
	{
	}

	static ArrowRIGHT()
	{
	}
}
