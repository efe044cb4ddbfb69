/*
 * Sets up a car's wheel physics once and then drives it while it is the selected car. Awake runs
 * before Start, finds a sibling Start_Menu_Subaru2 component and adds a non-playing AudioSource.
 * Start writes suspension, mass and friction settings into all four WheelColliders. Each frame,
 * Update reads and writes static fields on JSelectMenu while PioJeepExo is 3 or 300: it publishes
 * the left rear wheel rpm, feeds torque to the two left wheels and sets a hit flag on hard ground
 * contact.
 */
using UnityEngine;


[System.Serializable]
public class Start_Menu_Subaru3 : MonoBehaviour {

/// <summary>
/// All four colliders must be assigned in the Inspector, because Start dereferences each one;
/// Update uses only RealLeftWheel and FrontLeftWheel.
/// </summary>
public WheelCollider RealLeftWheel;
public WheelCollider RealRightWheel;
public WheelCollider FrontLeftWheel;
public WheelCollider FrontRightWheel;
public AudioClip RodesHitSound;
AudioSource RodesHitAudio;

private Start_Menu_Subaru2 car;
/// <summary>
/// Awake scales this value by 0.4 before using it as the audio volume, so an Inspector value of 1.0
/// becomes 0.4 and 2.5 becomes 1.0.
/// </summary>
public float CarVolume=1.0f;

/// <summary>
/// The front wheels get more suspension travel (0.16) than the rear (0.12), a softer spring (38
/// against 42) and a lower damper (0.63 against 0.66).
/// </summary>
public void Start(){

	FrontLeftWheel.suspensionDistance = 0.16f;
	FrontRightWheel.suspensionDistance = 0.16f;
	RealLeftWheel.suspensionDistance = 0.12f;
	RealRightWheel.suspensionDistance = 0.12f;
	// suspensionSpring returns a JointSpring struct by value, so each change is made on a local
	// copy and assigned back; setting the field on the property directly would not alter the
	// collider.
	var suspensionF7 = FrontLeftWheel.suspensionSpring;
suspensionF7.spring = 38;
	FrontLeftWheel.suspensionSpring = suspensionF7;

	var suspensionF8 = FrontRightWheel.suspensionSpring;
suspensionF8.spring = 38;
	FrontRightWheel.suspensionSpring = suspensionF8;

	var suspensionR7 = RealLeftWheel.suspensionSpring;
suspensionR7.spring = 42;
	RealLeftWheel.suspensionSpring = suspensionR7;

	var suspensionR8 = RealRightWheel.suspensionSpring;
suspensionR8.spring = 42;
	RealRightWheel.suspensionSpring = suspensionR8;

	// Each block re-reads the spring the previous block wrote back, so the spring values set above
	// survive when only the damper is changed here.
	var suspensionF71 = FrontLeftWheel.suspensionSpring;
suspensionF71.damper = 0.63f;
	FrontLeftWheel.suspensionSpring = suspensionF71;

	var suspensionF81 = FrontRightWheel.suspensionSpring;
suspensionF81.damper = 0.63f;
	FrontRightWheel.suspensionSpring = suspensionF81;

	var suspensionR71 = RealLeftWheel.suspensionSpring;
suspensionR71.damper = 0.66f;
	RealLeftWheel.suspensionSpring = suspensionR71;

	var suspensionR81 = RealRightWheel.suspensionSpring;
suspensionR81.damper = 0.66f;
	RealRightWheel.suspensionSpring = suspensionR81;

	var suspensionF72 = FrontLeftWheel.suspensionSpring;
// In WheelCollider terms, a targetPosition of 0 puts the suspension's rest point at full
// extension.
suspensionF72.targetPosition = 0;
	FrontLeftWheel.suspensionSpring = suspensionF72;

	var suspensionF82 = FrontRightWheel.suspensionSpring;
suspensionF82.targetPosition = 0;
	FrontRightWheel.suspensionSpring = suspensionF82;

	var suspensionR72 = RealLeftWheel.suspensionSpring;
suspensionR72.targetPosition = 0;
	RealLeftWheel.suspensionSpring = suspensionR72;

	var suspensionR82 = RealRightWheel.suspensionSpring;
suspensionR82.targetPosition = 0;
	RealRightWheel.suspensionSpring = suspensionR82;

// Each wheel gets a mass of 1 against a body mass of 23.
rigidbody.mass = 23;

FrontLeftWheel.mass =1;
FrontRightWheel.mass =1;
RealLeftWheel.mass =1;
RealRightWheel.mass =1;

// All four wheels get these same curve points for both forward and sideways friction; only the
// stiffness differs, through the grip factors below.
float extremumSlip 	= 1;
float extremumValue 	= .01f;
float asymptoteSlip 	= .9f;
float asymptoteValue 	= .04f;
float stiffness 	= 9000;

var forwardGrip = 12.4f;
var sidewaysGrip = 0.2f;

// WheelFrictionCurve is also a struct, so every field uses the same read, modify and write-back
// pattern as the suspension.
var myStiffness11 = FrontLeftWheel.forwardFriction;
myStiffness11.extremumSlip = extremumSlip;
FrontLeftWheel.forwardFriction = myStiffness11;

var myStiffness12 = FrontLeftWheel.forwardFriction;
myStiffness12.extremumValue = extremumValue;
FrontLeftWheel.forwardFriction = myStiffness12;

var myStiffness13 = FrontLeftWheel.forwardFriction;
myStiffness13.asymptoteSlip = asymptoteSlip;
FrontLeftWheel.forwardFriction = myStiffness13;

var myStiffness14 = FrontLeftWheel.forwardFriction;
myStiffness14.asymptoteValue = asymptoteValue;
FrontLeftWheel.forwardFriction = myStiffness14;

var myStiffness15 = FrontLeftWheel.forwardFriction;
// With the values above, forward stiffness is 9000 × 12.4 = 111600.
myStiffness15.stiffness = stiffness*forwardGrip;
FrontLeftWheel.forwardFriction = myStiffness15;
	
	
var myStiffness21 = FrontLeftWheel.sidewaysFriction;
myStiffness21.extremumSlip = extremumSlip;
FrontLeftWheel.sidewaysFriction = myStiffness21;

var myStiffness22 = FrontLeftWheel.sidewaysFriction;
myStiffness22.extremumValue = extremumValue;
FrontLeftWheel.sidewaysFriction = myStiffness22;

var myStiffness23 = FrontLeftWheel.sidewaysFriction;
myStiffness23.asymptoteSlip = asymptoteSlip;
FrontLeftWheel.sidewaysFriction = myStiffness23;

var myStiffness24 = FrontLeftWheel.sidewaysFriction;
myStiffness24.asymptoteValue = asymptoteValue;
FrontLeftWheel.sidewaysFriction = myStiffness24;

var myStiffness25 = FrontLeftWheel.sidewaysFriction;
// Sideways stiffness is 9000 × 0.2 = 1800, about one sixty-second of the forward value, so the
// wheels slide sideways far more easily than they spin out.
myStiffness25.stiffness = stiffness*sidewaysGrip;
FrontLeftWheel.sidewaysFriction = myStiffness25;


var myStiffness31 = FrontRightWheel.forwardFriction;
myStiffness31.extremumSlip = extremumSlip;
FrontRightWheel.forwardFriction = myStiffness31;

var myStiffness32 = FrontRightWheel.forwardFriction;
myStiffness32.extremumValue = extremumValue;
FrontRightWheel.forwardFriction = myStiffness32;

var myStiffness33 = FrontRightWheel.forwardFriction;
myStiffness33.asymptoteSlip = asymptoteSlip;
FrontRightWheel.forwardFriction = myStiffness33;

var myStiffness34 = FrontRightWheel.forwardFriction;
myStiffness34.asymptoteValue = asymptoteValue;
FrontRightWheel.forwardFriction = myStiffness34;

var myStiffness35 = FrontRightWheel.forwardFriction;
myStiffness35.stiffness = stiffness*forwardGrip;
FrontRightWheel.forwardFriction = myStiffness35;
	
var myStiffness41 = FrontRightWheel.sidewaysFriction;
myStiffness41.extremumSlip = extremumSlip;
FrontRightWheel.sidewaysFriction = myStiffness41;

var myStiffness42 = FrontRightWheel.sidewaysFriction;
myStiffness42.extremumValue = extremumValue;
FrontRightWheel.sidewaysFriction = myStiffness42;

var myStiffness43 = FrontRightWheel.sidewaysFriction;
myStiffness43.asymptoteSlip = asymptoteSlip;
FrontRightWheel.sidewaysFriction = myStiffness43;

var myStiffness44 = FrontRightWheel.sidewaysFriction;
myStiffness44.asymptoteValue = asymptoteValue;
FrontRightWheel.sidewaysFriction = myStiffness44;

var myStiffness45 = FrontRightWheel.sidewaysFriction;
myStiffness45.stiffness = stiffness*sidewaysGrip;
FrontRightWheel.sidewaysFriction = myStiffness45;

var myStiffness51 = RealLeftWheel.forwardFriction;
myStiffness51.extremumSlip = extremumSlip;
RealLeftWheel.forwardFriction = myStiffness51;

var myStiffness52 = RealLeftWheel.forwardFriction;
myStiffness52.extremumValue = extremumValue;
RealLeftWheel.forwardFriction = myStiffness52;

var myStiffness53 = RealLeftWheel.forwardFriction;
myStiffness53.asymptoteSlip = asymptoteSlip;
RealLeftWheel.forwardFriction = myStiffness53;

var myStiffness54 = RealLeftWheel.forwardFriction;
myStiffness54.asymptoteValue = asymptoteValue;
RealLeftWheel.forwardFriction = myStiffness54;

var myStiffness55 = RealLeftWheel.forwardFriction;
myStiffness55.stiffness = stiffness*forwardGrip;
RealLeftWheel.forwardFriction = myStiffness55;
	
var myStiffness61 = RealLeftWheel.sidewaysFriction;
myStiffness61.extremumSlip = extremumSlip;
RealLeftWheel.sidewaysFriction = myStiffness61;

var myStiffness62 = RealLeftWheel.sidewaysFriction;
myStiffness62.extremumValue = extremumValue;
RealLeftWheel.sidewaysFriction = myStiffness62;

var myStiffness63 = RealLeftWheel.sidewaysFriction;
myStiffness63.asymptoteSlip = asymptoteSlip;
RealLeftWheel.sidewaysFriction = myStiffness63;

var myStiffness64 = RealLeftWheel.sidewaysFriction;
myStiffness64.asymptoteValue = asymptoteValue;
RealLeftWheel.sidewaysFriction = myStiffness64;

var myStiffness65 = RealLeftWheel.sidewaysFriction;
myStiffness65.stiffness = stiffness*sidewaysGrip;
RealLeftWheel.sidewaysFriction = myStiffness65;

var myStiffness71 = RealRightWheel.forwardFriction;
myStiffness71.extremumSlip = extremumSlip;
RealRightWheel.forwardFriction = myStiffness71;

var myStiffness72 = RealRightWheel.forwardFriction;
myStiffness72.extremumValue = extremumValue;
RealRightWheel.forwardFriction = myStiffness72;

var myStiffness73 = RealRightWheel.forwardFriction;
myStiffness73.asymptoteSlip = asymptoteSlip;
RealRightWheel.forwardFriction = myStiffness73;

var myStiffness74 = RealRightWheel.forwardFriction;
myStiffness74.asymptoteValue = asymptoteValue;
RealRightWheel.forwardFriction = myStiffness74;

var myStiffness75 = RealRightWheel.forwardFriction;
myStiffness75.stiffness = stiffness*forwardGrip;
RealRightWheel.forwardFriction = myStiffness75;
	
var myStiffness81 = RealRightWheel.sidewaysFriction;
myStiffness81.extremumSlip = extremumSlip;
RealRightWheel.sidewaysFriction = myStiffness81;

var myStiffness82 = RealRightWheel.sidewaysFriction;
myStiffness82.extremumValue = extremumValue;
RealRightWheel.sidewaysFriction = myStiffness82;

var myStiffness83 = RealRightWheel.sidewaysFriction;
myStiffness83.asymptoteSlip = asymptoteSlip;
RealRightWheel.sidewaysFriction = myStiffness83;

var myStiffness84 = RealRightWheel.sidewaysFriction;
myStiffness84.asymptoteValue = asymptoteValue;
RealRightWheel.sidewaysFriction = myStiffness84;

var myStiffness85 = RealRightWheel.sidewaysFriction;
myStiffness85.stiffness = stiffness*sidewaysGrip;
RealRightWheel.sidewaysFriction = myStiffness85;
}

public void Awake(){
	
	  car = (Start_Menu_Subaru2)transform.GetComponent( typeof( Start_Menu_Subaru2 ) );

    CarVolume = CarVolume * 0.4f;

        // Each time Awake runs, it adds another AudioSource to the GameObject. With playOnAwake
        // false, the clip stays silent until something calls Play.
        RodesHitAudio = (AudioSource) gameObject.AddComponent( typeof( AudioSource ) );
        RodesHitAudio.loop = false;
        RodesHitAudio.playOnAwake = false;
        RodesHitAudio.clip = RodesHitSound;
        RodesHitAudio.volume = CarVolume;
}

public void Update(){

	// One WheelHit is reused for both wheels; each GetGroundHit call overwrites it through the out
	// parameter.
	var hit = new WheelHit();

// The other Start_Menu_Subaru scripts also accept 300. When the value is 300, each of them writes
// EngineRPM, and the value left over depends on the order in which Unity updates the components.
if(JSelectMenu.PioJeepExo==3||JSelectMenu.PioJeepExo==300){

JSelectMenu.EngineRPM=RealLeftWheel.rpm;

// This check uses the rpm stored on the line above. At 30 rpm with CarGo 1, torque is applied; at
// 60 rpm, the else branch zeroes it. The left rear wheel is therefore pushed only while it turns
// slower than 50 rpm.
if(JSelectMenu.CarGo==1 && JSelectMenu.EngineRPM<50){
// Rotation is frozen on every frame that torque is applied, so the body cannot tip while the
// wheels push it.
rigidbody.constraints=RigidbodyConstraints.FreezeRotation;
RealLeftWheel.motorTorque=JSelectMenu.AllmotorTorque;
FrontLeftWheel.motorTorque=JSelectMenu.AllmotorTorque;
}else{
// This branch runs both when CarGo is not 1 and when rpm has reached 50. Zeroing the torque stops
// the last value from staying on the wheels.
RealLeftWheel.motorTorque=0;
FrontLeftWheel.motorTorque=0;
}


// The threshold is strict: a force of exactly 6000 does not set the flag. This code only sets
// PoioCarsHit to 3 and never clears it.
if ( RealLeftWheel.GetGroundHit( out hit ) ) {
float hitCaseForce = hit.force;
if(hitCaseForce>6000)JSelectMenu.PoioCarsHit=3;
}
if ( FrontLeftWheel.GetGroundHit( out hit ) ) {
float hitCaseForce = hit.force;
if(hitCaseForce>6000)JSelectMenu.PoioCarsHit=3;
}

}
// This runs every frame, even when this car is not selected. It keeps the local centre of mass one
// unit below the body's origin, which resists rolling over.
rigidbody.centerOfMass = new Vector3(0,-1,0);

}
}
