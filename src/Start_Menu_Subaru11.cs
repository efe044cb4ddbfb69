/*
 * Drives a start-menu car body while JSelectMenu.PioJeepExo is 11 or 300: it reports rear-left
 * wheel rpm, gives both left wheels AllmotorTorque when CarGo is 1, and sets PoioCarsHit to 11
 * when either left wheel meets a ground force above 6000.
 */
using UnityEngine;

public class Start_Menu_Subaru11 : MonoBehaviour {
public WheelCollider RealLeftWheel;
public WheelCollider FrontLeftWheel;
public AudioClip RodesHitSound;
private AudioSource RodesHitAudio;
private Start_Menu_Subaru2 car;
public float CarVolume = 1.0f;
public void Awake () {
car = transform.GetComponent<Start_Menu_Subaru2>();
CarVolume = CarVolume * 0.4f;
RodesHitAudio = 
this.gameObject.AddComponent<AudioSource>();
RodesHitAudio.loop = false;
RodesHitAudio.playOnAwake = false;
RodesHitAudio.clip = RodesHitSound;
RodesHitAudio.volume = CarVolume;
}
public void Update () {
WheelHit hit;
if( JSelectMenu.PioJeepExo == 11 || JSelectMenu.PioJeepExo == 300) {
	JSelectMenu.EngineRPM = RealLeftWheel.rpm;
	// There is no else branch, so once CarGo leaves 1 the wheels keep the last torque assigned to
	// them.
	if(JSelectMenu.CarGo == 1) {
      RealLeftWheel.motorTorque = JSelectMenu.AllmotorTorque;
      FrontLeftWheel.motorTorque = JSelectMenu.AllmotorTorque;
    }
	if(RealLeftWheel.GetGroundHit (out hit)) {
      double RealLeftForce = hit.force;
	  if(RealLeftForce > 6*1000)  {JSelectMenu.PoioCarsHit = 11;}
}
	if(FrontLeftWheel.GetGroundHit (out hit)) {
      double FrontLeftForce = hit.force;
	  if(FrontLeftForce > 6*1000)  {JSelectMenu.PoioCarsHit = 11;}
}
}
rigidbody.centerOfMass = new Vector3(0,-1,0);
}
}
