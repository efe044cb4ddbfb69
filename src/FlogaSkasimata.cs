/*
 * Switches this object's particle emitter on while PlayerCar_SUBARU.FlogaOn is positive and off
 * otherwise, checking every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class FlogaSkasimata : MonoBehaviour
{
	public FlogaSkasimata()
	{
	}

	public virtual void Start()
	{
		this.particleEmitter.emit = false;
	}

	public virtual void Update()
	{
		if (PlayerCar_SUBARU.FlogaOn > 0)
		{
			this.particleEmitter.emit = true;
		}
		else
		{
			this.particleEmitter.emit = false;
		}
	}
}
