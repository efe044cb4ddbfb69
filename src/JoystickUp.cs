using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class JoystickUp : MonoBehaviour
{
	// The vertical offset of a touch resting on the element from its centre, -1 (bottom) .. 1 (top); 0 untouched.
	[NonSerialized]
	public static float JyUP;

	public virtual void Update()
	{
		JyUP = 0;
		Rect rect = guiTexture.GetScreenRect();
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.touches[i];
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && guiTexture.HitTest(touch.position))
			{
				JyUP = Mathf.Clamp((touch.position.y - (rect.y + rect.height / 2)) / (rect.height / 2), -1, 1);
			}
		}
	}
}
