/*
 * Sets up a four-wheel car's physics at startup, then drives its left wheels from static state
 * shared through JSelectMenu. Unity runs Awake before Start, so the impact AudioSource is created
 * and its volume scaled before Start sets suspension, mass and friction on the four
 * WheelColliders. Each frame, Update copies the left rear wheel's rpm into JSelectMenu.EngineRPM.
 * It applies or cuts torque based on JSelectMenu.CarGo and that rpm, and sets
 * JSelectMenu.PoioCarsHit when a left wheel's ground force passes 6000. The centre of mass is
 * reset on every frame whatever the selected car.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Start_Menu_Subaru2 : MonoBehaviour
{
	/// <summary>
	/// All four wheels are read in Start, so each must be assigned before play or Start throws;
	/// Update only uses the two left wheels.
	/// </summary>
	public WheelCollider RealLeftWheel;
	public WheelCollider RealRightWheel;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public AudioClip RodesHitSound;
	/// <summary>
	/// Awake multiplies this by 0.4 before handing it to the AudioSource, so the default of 1 plays
	/// at 0.4.
	/// </summary>
	public float CarVolume = 1f;
	/// <summary>
	/// Filled by Awake with an AudioSource added at runtime rather than one assigned in the
	/// inspector.
	/// </summary>
	private AudioSource RodesHitAudio;
	private Start_Menu_Subaru2 car;

	public virtual void Start()
	{
		FrontLeftWheel.suspensionDistance = 0.16f;
		FrontRightWheel.suspensionDistance = 0.16f;
		RealLeftWheel.suspensionDistance = 0.16f;
		RealRightWheel.suspensionDistance = 0.16f;
		// JointSpring is a struct, so each change is made on a copy and written back to the wheel.
		// Rear springs are stiffer than front (42 against 38), and rear dampers slightly higher
		// (0.66 against 0.63).
		JointSpring spring = FrontLeftWheel.suspensionSpring;
		spring.spring = 38;
		FrontLeftWheel.suspensionSpring = spring;
		spring = FrontRightWheel.suspensionSpring;
		spring.spring = 38;
		FrontRightWheel.suspensionSpring = spring;
		spring = RealLeftWheel.suspensionSpring;
		spring.spring = 42;
		RealLeftWheel.suspensionSpring = spring;
		spring = RealRightWheel.suspensionSpring;
		spring.spring = 42;
		RealRightWheel.suspensionSpring = spring;
		// Every pass re-reads the wheel's current spring, so the spring values set above are kept
		// when the damper is changed.
		spring = FrontLeftWheel.suspensionSpring;
		spring.damper = 0.63f;
		FrontLeftWheel.suspensionSpring = spring;
		spring = FrontRightWheel.suspensionSpring;
		spring.damper = 0.63f;
		FrontRightWheel.suspensionSpring = spring;
		spring = RealLeftWheel.suspensionSpring;
		spring.damper = 0.66f;
		RealLeftWheel.suspensionSpring = spring;
		spring = RealRightWheel.suspensionSpring;
		spring.damper = 0.66f;
		RealRightWheel.suspensionSpring = spring;
		spring = FrontLeftWheel.suspensionSpring;
		spring.targetPosition = 0;
		FrontLeftWheel.suspensionSpring = spring;
		spring = FrontRightWheel.suspensionSpring;
		spring.targetPosition = 0;
		FrontRightWheel.suspensionSpring = spring;
		spring = RealLeftWheel.suspensionSpring;
		spring.targetPosition = 0;
		RealLeftWheel.suspensionSpring = spring;
		spring = RealRightWheel.suspensionSpring;
		spring.targetPosition = 0;
		RealRightWheel.suspensionSpring = spring;
		// Needs a Rigidbody on the same object; the car body is 23 and each wheel 1.
		GetComponent<Rigidbody>().mass = 23;
		FrontLeftWheel.mass = 1f;
		FrontRightWheel.mass = 1f;
		RealLeftWheel.mass = 1f;
		RealRightWheel.mass = 1f;
		// Both the forward and sideways curves on every wheel share these shape values; only
		// stiffness differs between the two directions.
		float extremumSlip = 1.0f;
		float extremumValue = 0.01f;
		float asymptoteSlip = 0.9f;
		float asymptoteValue = 0.04f;
		float stiffness = 9000;
		// Forward stiffness comes to 9000 × 12.4 = 111600 and sideways to 9000 × 0.2 = 1800,
		// giving far more grip along the wheel than across it.
		float forwardGrip = 12.4f;
		float sidewaysGrip = 0.2f;
		// WheelFrictionCurve is also a struct, so the same copy, edit, write-back pattern repeats
		// per field: forward curve first, then sideways, for each wheel in turn.
		WheelFrictionCurve friction = FrontLeftWheel.forwardFriction;
		friction.extremumSlip = extremumSlip;
		FrontLeftWheel.forwardFriction = friction;
		friction = FrontLeftWheel.forwardFriction;
		friction.extremumValue = extremumValue;
		FrontLeftWheel.forwardFriction = friction;
		friction = FrontLeftWheel.forwardFriction;
		friction.asymptoteSlip = asymptoteSlip;
		FrontLeftWheel.forwardFriction = friction;
		friction = FrontLeftWheel.forwardFriction;
		friction.asymptoteValue = asymptoteValue;
		FrontLeftWheel.forwardFriction = friction;
		friction = FrontLeftWheel.forwardFriction;
		friction.stiffness = stiffness * forwardGrip;
		FrontLeftWheel.forwardFriction = friction;
		friction = FrontLeftWheel.sidewaysFriction;
		friction.extremumSlip = extremumSlip;
		FrontLeftWheel.sidewaysFriction = friction;
		friction = FrontLeftWheel.sidewaysFriction;
		friction.extremumValue = extremumValue;
		FrontLeftWheel.sidewaysFriction = friction;
		friction = FrontLeftWheel.sidewaysFriction;
		friction.asymptoteSlip = asymptoteSlip;
		FrontLeftWheel.sidewaysFriction = friction;
		friction = FrontLeftWheel.sidewaysFriction;
		friction.asymptoteValue = asymptoteValue;
		FrontLeftWheel.sidewaysFriction = friction;
		friction = FrontLeftWheel.sidewaysFriction;
		friction.stiffness = stiffness * sidewaysGrip;
		FrontLeftWheel.sidewaysFriction = friction;
		friction = FrontRightWheel.forwardFriction;
		friction.extremumSlip = extremumSlip;
		FrontRightWheel.forwardFriction = friction;
		friction = FrontRightWheel.forwardFriction;
		friction.extremumValue = extremumValue;
		FrontRightWheel.forwardFriction = friction;
		friction = FrontRightWheel.forwardFriction;
		friction.asymptoteSlip = asymptoteSlip;
		FrontRightWheel.forwardFriction = friction;
		friction = FrontRightWheel.forwardFriction;
		friction.asymptoteValue = asymptoteValue;
		FrontRightWheel.forwardFriction = friction;
		friction = FrontRightWheel.forwardFriction;
		friction.stiffness = stiffness * forwardGrip;
		FrontRightWheel.forwardFriction = friction;
		friction = FrontRightWheel.sidewaysFriction;
		friction.extremumSlip = extremumSlip;
		FrontRightWheel.sidewaysFriction = friction;
		friction = FrontRightWheel.sidewaysFriction;
		friction.extremumValue = extremumValue;
		FrontRightWheel.sidewaysFriction = friction;
		friction = FrontRightWheel.sidewaysFriction;
		friction.asymptoteSlip = asymptoteSlip;
		FrontRightWheel.sidewaysFriction = friction;
		friction = FrontRightWheel.sidewaysFriction;
		friction.asymptoteValue = asymptoteValue;
		FrontRightWheel.sidewaysFriction = friction;
		friction = FrontRightWheel.sidewaysFriction;
		friction.stiffness = stiffness * sidewaysGrip;
		FrontRightWheel.sidewaysFriction = friction;
		// Rear wheels get exactly the same friction values as the front ones.
		friction = RealLeftWheel.forwardFriction;
		friction.extremumSlip = extremumSlip;
		RealLeftWheel.forwardFriction = friction;
		friction = RealLeftWheel.forwardFriction;
		friction.extremumValue = extremumValue;
		RealLeftWheel.forwardFriction = friction;
		friction = RealLeftWheel.forwardFriction;
		friction.asymptoteSlip = asymptoteSlip;
		RealLeftWheel.forwardFriction = friction;
		friction = RealLeftWheel.forwardFriction;
		friction.asymptoteValue = asymptoteValue;
		RealLeftWheel.forwardFriction = friction;
		friction = RealLeftWheel.forwardFriction;
		friction.stiffness = stiffness * forwardGrip;
		RealLeftWheel.forwardFriction = friction;
		friction = RealLeftWheel.sidewaysFriction;
		friction.extremumSlip = extremumSlip;
		RealLeftWheel.sidewaysFriction = friction;
		friction = RealLeftWheel.sidewaysFriction;
		friction.extremumValue = extremumValue;
		RealLeftWheel.sidewaysFriction = friction;
		friction = RealLeftWheel.sidewaysFriction;
		friction.asymptoteSlip = asymptoteSlip;
		RealLeftWheel.sidewaysFriction = friction;
		friction = RealLeftWheel.sidewaysFriction;
		friction.asymptoteValue = asymptoteValue;
		RealLeftWheel.sidewaysFriction = friction;
		friction = RealLeftWheel.sidewaysFriction;
		friction.stiffness = stiffness * sidewaysGrip;
		RealLeftWheel.sidewaysFriction = friction;
		friction = RealRightWheel.forwardFriction;
		friction.extremumSlip = extremumSlip;
		RealRightWheel.forwardFriction = friction;
		friction = RealRightWheel.forwardFriction;
		friction.extremumValue = extremumValue;
		RealRightWheel.forwardFriction = friction;
		friction = RealRightWheel.forwardFriction;
		friction.asymptoteSlip = asymptoteSlip;
		RealRightWheel.forwardFriction = friction;
		friction = RealRightWheel.forwardFriction;
		friction.asymptoteValue = asymptoteValue;
		RealRightWheel.forwardFriction = friction;
		friction = RealRightWheel.forwardFriction;
		friction.stiffness = stiffness * forwardGrip;
		RealRightWheel.forwardFriction = friction;
		friction = RealRightWheel.sidewaysFriction;
		friction.extremumSlip = extremumSlip;
		RealRightWheel.sidewaysFriction = friction;
		friction = RealRightWheel.sidewaysFriction;
		friction.extremumValue = extremumValue;
		RealRightWheel.sidewaysFriction = friction;
		friction = RealRightWheel.sidewaysFriction;
		friction.asymptoteSlip = asymptoteSlip;
		RealRightWheel.sidewaysFriction = friction;
		friction = RealRightWheel.sidewaysFriction;
		friction.asymptoteValue = asymptoteValue;
		RealRightWheel.sidewaysFriction = friction;
		friction = RealRightWheel.sidewaysFriction;
		friction.stiffness = stiffness * sidewaysGrip;
		RealRightWheel.sidewaysFriction = friction;
	}

	public virtual void Awake()
	{
		// Looks up a component of this same type on this object, which returns this script when
		// only one is attached.
		car = (Start_Menu_Subaru2)transform.GetComponent(typeof(Start_Menu_Subaru2));
		CarVolume *= 0.4f;
		// A new AudioSource is added each time Awake runs, so the clip plays from this object.
		Component component = gameObject.AddComponent(typeof(AudioSource));
		RodesHitAudio = component as AudioSource;
		RodesHitAudio.loop = false;
		// Turning off playOnAwake keeps the freshly added source from sounding on its own.
		RodesHitAudio.playOnAwake = false;
		RodesHitAudio.clip = RodesHitSound;
		RodesHitAudio.volume = CarVolume;
	}

	public virtual void Update()
	{
		// Only a placeholder; GetGroundHit overwrites it before its force is read.
		WheelHit wheelHit = default(WheelHit);
		// Only values 2 or 300 of PioJeepExo drive this car; for any other value the method just
		// sets the centre of mass.
		if (JSelectMenu.PioJeepExo == 2 || JSelectMenu.PioJeepExo == 300)
		{
			// Engine speed is taken straight from the left rear wheel's rpm, so it is only as
			// large as that wheel's spin.
			JSelectMenu.EngineRPM = RealLeftWheel.rpm;
			// Torque is applied only while CarGo is 1 and rpm is under 50. For example, at 30 rpm
			// both left wheels get AllmotorTorque, while at 60 rpm they drop to 0. This holds the
			// wheel near 50 rpm.
			if (JSelectMenu.CarGo == 1 && !(JSelectMenu.EngineRPM >= 50))
			{
				// Rotation is frozen on every frame the car is driven, so the body cannot tip or
				// spin while torque is applied.
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
				RealLeftWheel.motorTorque = JSelectMenu.AllmotorTorque;
				FrontLeftWheel.motorTorque = JSelectMenu.AllmotorTorque;
			}
			else
			{
				// Outside the drive case both powered wheels get zero torque and the car coasts.
				RealLeftWheel.motorTorque = 0;
				FrontLeftWheel.motorTorque = 0;
			}
			// GetGroundHit returns false when the wheel is off the ground, and then wheelHit is
			// not read.
			if (RealLeftWheel.GetGroundHit(out wheelHit))
			{
				// A contact force above 6000 marks a hit with value 2; this method never clears
				// the flag.
				if (!(wheelHit.force <= 6000))
				{
					JSelectMenu.PoioCarsHit = 2;
				}
			}
			// The front left wheel is checked the same way, so a hard contact on either left wheel
			// is enough.
			if (FrontLeftWheel.GetGroundHit(out wheelHit))
			{
				if (!(wheelHit.force <= 6000))
				{
					JSelectMenu.PoioCarsHit = 2;
				}
			}
		}
		// Unity reads centerOfMass in the body's local space, so this puts it one unit below the
		// object's origin; it is set on every frame whichever branch ran.
		GetComponent<Rigidbody>().centerOfMass = new Vector3(0, -1, 0);
	}

	/// <summary>
	/// Empty; nothing in this class calls it.
	/// </summary>
	public virtual void Main()
	{
	}
}
