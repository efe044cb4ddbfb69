/*
 * Drives one car in the selection scene. Awake adds a silent AudioSource at 0.4 × CarVolume. While
 * JSelectMenu.PioJeepExo is 7 or 300, Update publishes the left rear wheel rpm, gives both left
 * wheels the shared torque while CarGo is 1, and sets PoioCarsHit to 7 when a ground force exceeds
 * 6000.
 */
using UnityEngine;


[System.Serializable]
public class Start_Menu_Subaru7 : MonoBehaviour {

public WheelCollider RealLeftWheel;
public WheelCollider FrontLeftWheel;
public AudioClip RodesHitSound;
AudioSource RodesHitAudio;

private Start_Menu_Subaru2 car;
public float CarVolume=1.0f;

public void Awake(){
	
	  car = (Start_Menu_Subaru2)transform.GetComponent( typeof( Start_Menu_Subaru2 ) );

    CarVolume = CarVolume * 0.4f;

        RodesHitAudio = (AudioSource) gameObject.AddComponent( typeof( AudioSource ) );
        RodesHitAudio.loop = false;
        RodesHitAudio.playOnAwake = false;
        RodesHitAudio.clip = RodesHitSound;
        RodesHitAudio.volume = CarVolume;
}

public void Update(){

	var hit = new WheelHit();

if(JSelectMenu.PioJeepExo==7||JSelectMenu.PioJeepExo==300){

JSelectMenu.EngineRPM=RealLeftWheel.rpm;

// There is no rpm cap and no else branch, so once CarGo leaves 1 the wheels keep the last torque
// this method set.
if(JSelectMenu.CarGo==1){

RealLeftWheel.motorTorque=JSelectMenu.AllmotorTorque;
FrontLeftWheel.motorTorque=JSelectMenu.AllmotorTorque;

}


if ( RealLeftWheel.GetGroundHit( out hit ) ) {
float hitCaseForce = hit.force;
if(hitCaseForce>6000)JSelectMenu.PoioCarsHit=7;
}
if ( FrontLeftWheel.GetGroundHit( out hit ) ) {
float hitCaseForce = hit.force;
if(hitCaseForce>6000)JSelectMenu.PoioCarsHit=7;
}

}
rigidbody.centerOfMass = new Vector3(0,-1,0);

}
}
