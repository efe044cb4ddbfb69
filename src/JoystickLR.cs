using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class JoystickLR : MonoBehaviour
{
	// The horizontal offset of a touch resting on the element from its centre, -1 (left) .. 1 (right); 0 untouched.
	[NonSerialized]
	public static float JxInput;

	public virtual void Update()
	{
		JxInput = 0;
		Rect rect = guiTexture.GetScreenRect();
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.touches[i];
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && guiTexture.HitTest(touch.position))
			{
				JxInput = Mathf.Clamp((touch.position.x - (rect.x + rect.width / 2)) / (rect.width / 2), -1, 1);
			}
		}
	}
}
