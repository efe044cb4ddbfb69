/*
 * Emits particles every frame while PlayerCar_SUBARU.YouWinPosition is 1, 2 or 3. Any other value
 * stops emission and sets the emitter's maxEnergy to 0.6.
 */
using System;
using UnityEngine;

[Serializable]
public class FlogesWinTermatismos : MonoBehaviour
{
	public FlogesWinTermatismos()
	{
	}

	public virtual void Start()
	{
		this.particleEmitter.emit = false;
	}

	public virtual void Update()
	{
		if (PlayerCar_SUBARU.YouWinPosition == 1 || PlayerCar_SUBARU.YouWinPosition == 2 || PlayerCar_SUBARU.YouWinPosition == 3)
		{
			this.particleEmitter.emit = true;
		}
		else
		{
			this.particleEmitter.emit = false;
			this.particleEmitter.maxEnergy = 0.6f;
		}
	}
}
