/*
 * Tunes and drives a four-wheeled car body shown in the start menu when the selection value is 1.
 * Awake, which Unity runs first, prepares a non-looping audio source; Start then writes fixed
 * suspension, mass and friction settings into the four WheelColliders. Each frame, Update reads
 * and writes static fields on JSelectMenu: it reports the rear-left wheel rpm, applies or cuts
 * torque on the two left wheels, and raises a hit flag when the rear-left wheel takes a hard
 * ground force.
 */
using UnityEngine;

public class Start_Menu_Subaru1 : MonoBehaviour {
/// <summary>
/// The Real* pair is the rear axle: Start gives it a stiffer spring and damper than the Front*
/// pair, and Update reads its left wheel for rpm and ground force.
/// </summary>
public WheelCollider RealLeftWheel;
public WheelCollider RealRightWheel;
public WheelCollider FrontLeftWheel;
public WheelCollider FrontRightWheel;
public AudioClip RodesHitSound;
private AudioSource RodesHitAudio;
private Start_Menu_Subaru1 car;
/// <summary>
/// Awake multiplies this inspector value by 0.2 before using it as the audio volume, so the default
/// 1.0 ends up at 0.2.
/// </summary>
public float CarVolume = 1.0f;
public void Start () {
FrontLeftWheel.suspensionDistance = 0.16f;
FrontRightWheel.suspensionDistance = 0.16f;
RealLeftWheel.suspensionDistance = 0.16f;
RealRightWheel.suspensionDistance = 0.16f;
// JointSpring is a struct, so each line reads a copy, changes one field and assigns it back;
// editing the copy alone would leave the wheel unchanged. Result: front spring 38 and damper 0.63,
// rear spring 42 and damper 0.66, target position 0 on all four.
JointSpring spring;
spring = FrontLeftWheel.suspensionSpring; spring.spring = 38; FrontLeftWheel.suspensionSpring = spring;
spring = FrontRightWheel.suspensionSpring; spring.spring = 38; FrontRightWheel.suspensionSpring = spring;
spring = RealLeftWheel.suspensionSpring; spring.spring = 42; RealLeftWheel.suspensionSpring = spring;
spring = RealRightWheel.suspensionSpring; spring.spring = 42; RealRightWheel.suspensionSpring = spring;
spring = FrontLeftWheel.suspensionSpring; spring.damper = 0.63f; FrontLeftWheel.suspensionSpring = spring;
spring = FrontRightWheel.suspensionSpring; spring.damper = 0.63f; FrontRightWheel.suspensionSpring = spring;
spring = RealLeftWheel.suspensionSpring; spring.damper = 0.66f; RealLeftWheel.suspensionSpring = spring;
spring = RealRightWheel.suspensionSpring; spring.damper = 0.66f; RealRightWheel.suspensionSpring = spring;
spring = FrontLeftWheel.suspensionSpring; spring.targetPosition = 0; FrontLeftWheel.suspensionSpring = spring;
spring = FrontRightWheel.suspensionSpring; spring.targetPosition = 0; FrontRightWheel.suspensionSpring = spring;
spring = RealLeftWheel.suspensionSpring; spring.targetPosition = 0; RealLeftWheel.suspensionSpring = spring;
spring = RealRightWheel.suspensionSpring; spring.targetPosition = 0; RealRightWheel.suspensionSpring = spring;
rigidbody.mass=23;
FrontLeftWheel.mass=1; FrontRightWheel.mass=1; RealLeftWheel.mass=1; RealRightWheel.mass=1;
// These four curve points are shared by every wheel in both directions; only stiffness differs
// between forward and sideways friction.
float WheelExtremumSlip = 1.0f;
float WheelExtremumValue = 0.01f;
float WheelAsymptoteSlip = 0.90f;
float WheelAsymptoteValue = 0.04f;
float WheelStiffness = 9000;

float forwardGrip = 12.4f;
float sidewaysGrip = 0.2f;
WheelFrictionCurve friction;
// WheelFrictionCurve is also a struct, so the same copy, edit and assign-back pattern repeats for
// each field: front-left forward curve first, then its sideways curve, then the other three wheels
// in turn.
friction = FrontLeftWheel.forwardFriction; friction.extremumSlip = WheelExtremumSlip; FrontLeftWheel.forwardFriction = friction;
friction = FrontLeftWheel.forwardFriction; friction.extremumValue = WheelExtremumValue; FrontLeftWheel.forwardFriction = friction;
friction = FrontLeftWheel.forwardFriction; friction.asymptoteSlip = WheelAsymptoteSlip; FrontLeftWheel.forwardFriction = friction;
friction = FrontLeftWheel.forwardFriction; friction.asymptoteValue = WheelAsymptoteValue; FrontLeftWheel.forwardFriction = friction;
friction = FrontLeftWheel.forwardFriction; friction.stiffness = WheelStiffness * forwardGrip; FrontLeftWheel.forwardFriction = friction;
friction = FrontLeftWheel.sidewaysFriction; friction.extremumSlip = WheelExtremumSlip; FrontLeftWheel.sidewaysFriction = friction;
friction = FrontLeftWheel.sidewaysFriction; friction.extremumValue = WheelExtremumValue; FrontLeftWheel.sidewaysFriction = friction;
friction = FrontLeftWheel.sidewaysFriction; friction.asymptoteSlip = WheelAsymptoteSlip; FrontLeftWheel.sidewaysFriction = friction;
friction = FrontLeftWheel.sidewaysFriction; friction.asymptoteValue = WheelAsymptoteValue; FrontLeftWheel.sidewaysFriction = friction;
friction = FrontLeftWheel.sidewaysFriction; friction.stiffness = WheelStiffness * sidewaysGrip; FrontLeftWheel.sidewaysFriction = friction;
friction = FrontRightWheel.forwardFriction; friction.extremumSlip = WheelExtremumSlip; FrontRightWheel.forwardFriction = friction;
friction = FrontRightWheel.forwardFriction; friction.extremumValue = WheelExtremumValue; FrontRightWheel.forwardFriction = friction;
friction = FrontRightWheel.forwardFriction; friction.asymptoteSlip = WheelAsymptoteSlip; FrontRightWheel.forwardFriction = friction;
friction = FrontRightWheel.forwardFriction; friction.asymptoteValue = WheelAsymptoteValue; FrontRightWheel.forwardFriction = friction;
friction = FrontRightWheel.forwardFriction; friction.stiffness = WheelStiffness * forwardGrip; FrontRightWheel.forwardFriction = friction;
friction = FrontRightWheel.sidewaysFriction; friction.extremumSlip = WheelExtremumSlip; FrontRightWheel.sidewaysFriction = friction;
friction = FrontRightWheel.sidewaysFriction; friction.extremumValue = WheelExtremumValue; FrontRightWheel.sidewaysFriction = friction;
friction = FrontRightWheel.sidewaysFriction; friction.asymptoteSlip = WheelAsymptoteSlip; FrontRightWheel.sidewaysFriction = friction;
friction = FrontRightWheel.sidewaysFriction; friction.asymptoteValue = WheelAsymptoteValue; FrontRightWheel.sidewaysFriction = friction;
friction = FrontRightWheel.sidewaysFriction; friction.stiffness = WheelStiffness * sidewaysGrip; FrontRightWheel.sidewaysFriction = friction;
friction = RealLeftWheel.forwardFriction; friction.extremumSlip = WheelExtremumSlip; RealLeftWheel.forwardFriction = friction;
friction = RealLeftWheel.forwardFriction; friction.extremumValue = WheelExtremumValue; RealLeftWheel.forwardFriction = friction;
friction = RealLeftWheel.forwardFriction; friction.asymptoteSlip = WheelAsymptoteSlip; RealLeftWheel.forwardFriction = friction;
friction = RealLeftWheel.forwardFriction; friction.asymptoteValue = WheelAsymptoteValue; RealLeftWheel.forwardFriction = friction;
friction = RealLeftWheel.forwardFriction; friction.stiffness = WheelStiffness * forwardGrip; RealLeftWheel.forwardFriction = friction;
friction = RealLeftWheel.sidewaysFriction; friction.extremumSlip = WheelExtremumSlip; RealLeftWheel.sidewaysFriction = friction;
friction = RealLeftWheel.sidewaysFriction; friction.extremumValue = WheelExtremumValue; RealLeftWheel.sidewaysFriction = friction;
friction = RealLeftWheel.sidewaysFriction; friction.asymptoteSlip = WheelAsymptoteSlip; RealLeftWheel.sidewaysFriction = friction;
friction = RealLeftWheel.sidewaysFriction; friction.asymptoteValue = WheelAsymptoteValue; RealLeftWheel.sidewaysFriction = friction;
friction = RealLeftWheel.sidewaysFriction; friction.stiffness = WheelStiffness * sidewaysGrip; RealLeftWheel.sidewaysFriction = friction;
friction = RealRightWheel.forwardFriction; friction.extremumSlip = WheelExtremumSlip; RealRightWheel.forwardFriction = friction;
friction = RealRightWheel.forwardFriction; friction.extremumValue = WheelExtremumValue; RealRightWheel.forwardFriction = friction;
friction = RealRightWheel.forwardFriction; friction.asymptoteSlip = WheelAsymptoteSlip; RealRightWheel.forwardFriction = friction;
friction = RealRightWheel.forwardFriction; friction.asymptoteValue = WheelAsymptoteValue; RealRightWheel.forwardFriction = friction;
friction = RealRightWheel.forwardFriction; friction.stiffness = WheelStiffness * forwardGrip; RealRightWheel.forwardFriction = friction;
friction = RealRightWheel.sidewaysFriction; friction.extremumSlip = WheelExtremumSlip; RealRightWheel.sidewaysFriction = friction;
friction = RealRightWheel.sidewaysFriction; friction.extremumValue = WheelExtremumValue; RealRightWheel.sidewaysFriction = friction;
friction = RealRightWheel.sidewaysFriction; friction.asymptoteSlip = WheelAsymptoteSlip; RealRightWheel.sidewaysFriction = friction;
friction = RealRightWheel.sidewaysFriction; friction.asymptoteValue = WheelAsymptoteValue; RealRightWheel.sidewaysFriction = friction;
friction = RealRightWheel.sidewaysFriction; friction.stiffness = WheelStiffness * sidewaysGrip; RealRightWheel.sidewaysFriction = friction;
}
public void Awake () {
car = transform.GetComponent<Start_Menu_Subaru1>();
CarVolume = CarVolume * 0.2f;
RodesHitAudio = 
this.gameObject.AddComponent<AudioSource>();
RodesHitAudio.loop = false;
RodesHitAudio.playOnAwake = false;
RodesHitAudio.clip = RodesHitSound;
RodesHitAudio.volume = CarVolume;
}
public void Update () {
WheelHit hit;
// Everything except the centre-of-mass line runs only while JSelectMenu.PioJeepExo equals 1.
if( JSelectMenu.PioJeepExo == 1) {
	// Rear-left wheel rpm stands in for engine rpm and is written to the shared field before the
	// torque check below reads it.
	JSelectMenu.EngineRPM = RealLeftWheel.rpm;
	// Torque is applied only below 50 rpm: at 30 rpm with CarGo 1 both left wheels get
	// AllmotorTorque, at 60 rpm both are set to 0. Only the two left wheels get torque in this
	// class.
	if(JSelectMenu.CarGo == 1 && JSelectMenu.EngineRPM < 50 ) {
      // All three rotation axes are frozen while driving; this method only sets the constraints
      // and does not clear them.
      rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
      RealLeftWheel.motorTorque = JSelectMenu.AllmotorTorque;
      FrontLeftWheel.motorTorque = JSelectMenu.AllmotorTorque;
    } else {
      RealLeftWheel.motorTorque = 0;
	  FrontLeftWheel.motorTorque = 0;
	}
	// GetGroundHit is false while the wheel is off the ground, so hit is read only on contact; a
	// force above 100 sets PoioCarsHit to 1, and this method does not reset it.
	if(RealLeftWheel.GetGroundHit (out hit)) {
      double RealLeftForce = hit.force;
	  if(RealLeftForce > 100)  {JSelectMenu.PoioCarsHit = 1;}
} 
}
// Runs every frame whatever the selection, keeping the centre of mass one unit below the body's
// origin in local space.
rigidbody.centerOfMass = new Vector3(0,-1,0);
}
}
