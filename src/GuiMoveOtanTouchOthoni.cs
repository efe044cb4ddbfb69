/*
 * Turns a one-finger drag or the Horizontal axis into a sideways scroll speed each frame and
 * stores it in JSelectCountry.GuiHowFastMoveLR. Touch and key input add together, with touch
 * weighted by 9 and keys by 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class GuiMoveOtanTouchOthoni : MonoBehaviour
{
	public float x;

	public float y;

	public float x1;

	public object speed;

	public int smooth;

	public float tiltAngle;

	public int tiltAroundY;

	public GuiMoveOtanTouchOthoni()
	{
		this.smooth = 89;
		this.tiltAngle = 30f;
	}

	public virtual void Start()
	{
		this.x = 0;
		this.x1 = 0;
	}

	public virtual void Update()
	{
		// A finger that is held but not moving keeps the previous x, and only lifting every finger
		// sets it to zero. The value y is stored but does not feed the output.
		if (Input.touches.Length > 0)
		{
			if (Input.touches[0].phase == TouchPhase.Moved)
			{
				this.x = Input.touches[0].deltaPosition.x * Time.deltaTime;
				this.y = Input.touches[0].deltaPosition.y * Time.deltaTime;
			}
		}
		else
		{
			this.x = 0;
		}
		if (Input.GetAxis("Horizontal") != 0)
		{
			if (Input.GetAxis("Horizontal") > 0)
			{
				this.x1 = 4f;
			}
			if (Input.GetAxis("Horizontal") < 0)
			{
				this.x1 = -4f;
			}
			// Set to 30 while a key is held, and not reset when the key is released.
			this.tiltAroundY = (int)this.tiltAngle;
		}
		else
		{
			this.x1 = 0;
		}
		// The right key with no touch gives 0 * 9 + 4 * 0.5 = 2. A 30-pixel drag in a 0.02 s frame
		// gives x = 0.6, so the result is 5.4.
		JSelectCountry.GuiHowFastMoveLR = (this.x * 9 + this.x1 * 0.5f);
	}
}

/// <summary>
/// Boundary4 and Boundary2 are identical min/max pairs of Vector2, and both start at zero.
/// </summary>
[Serializable]
public class Boundary4
{
	public Vector2 min;

	public Vector2 max;

	public Boundary4()
	{
		this.min = Vector2.zero;
		this.max = Vector2.zero;
	}
}

[Serializable]
public class Boundary2
{
	public Vector2 min;

	public Vector2 max;

	public Boundary2()
	{
		this.min = Vector2.zero;
		this.max = Vector2.zero;
	}
}
