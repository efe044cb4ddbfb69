/*
 * Drives the player's car each frame. It works out engine RPM from the front wheels, picks a gear
 * automatically, sets sound pitch, turns keyboard or touch input into throttle and brakes, and
 * steers while holding the heading near 180 degrees. ShiftGears runs before the throttle is
 * computed, so that frame's torque already uses the new gear. GearRatio must be non-empty, and
 * CurrentGear must be a valid index into it.
 */
using UnityEngine;


[System.Serializable]
public class PlayerCar_Script : MonoBehaviour {

	
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	
	public WheelCollider RealLeftWheel;
	public WheelCollider RealRightWheel;
	
	public float WheelStrofes;
	public float[] GearRatio;
	public int CurrentGear = 0;
	
	public int Speed = 0;
	
	public float GetGkazi = 0.5f;
	
	public float EngineTorque = 600.0f;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	public float EngineRPM = 0.0f;
	
	public float throttle;
	
	public float GetPliktroGkazi;
	public float JxInput;
	public float JyInput;
	public float JxInputUP = 0.1f;
	public float JyInputUP = 0.1f;
	
	public float GetTouchGkazi;
	public float PosoGrigoraNaEpanerxete;
	public Vector3 PosoRotateZ;
	public float PosoRotate;
	
	public void Start () 
	{
		// Lowers the centre of mass to local height 0.1 so the car tips less easily.
		Vector3 centerOfMass = this.GetComponent<Rigidbody>().centerOfMass;
		centerOfMass.y = 0.1f;
		this.GetComponent<Rigidbody>().centerOfMass = centerOfMass;
	}
	
	public void Update()
	{
		Vector3 localVelocity = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);	

		// Drag grows with speed, e.g. a speed of 50 gives drag 0.2.
		GetComponent<Rigidbody>().drag =  GetComponent<Rigidbody>().velocity.magnitude / 250;
		
		//Gear stuff!
		EngineRPM = (( FrontLeftWheel.rpm + FrontRightWheel.rpm)/2) * GearRatio[CurrentGear];
		// Both take the average front-wheel rpm times the current ratio, e.g. 300 rpm in ratio 4
		// gives 1200; Speed drops the sign and the fraction.
		Speed = (int)Mathf.Abs((( FrontLeftWheel.rpm + FrontRightWheel.rpm)/2) * GearRatio[CurrentGear]);
		ShiftGears();
		
		//Sound stuff!
		GetComponent<AudioSource>().pitch = (Mathf.Abs((EngineRPM / MaxEngineRPM))+1) / (1.4f);
		// Pitch is about 0.71 at rest and about 1.43 at MaxEngineRPM, and it is capped at 2.
		if(GetComponent<AudioSource>().pitch > 2)
			GetComponent<AudioSource>().pitch = 2;
		
	
		GetPliktroGkazi = Input.GetAxis("Vertical");
		GetTouchGkazi = JoystickUp.JyUP;
		
		
		// The keyboard wins; touch is read only when the keyboard axis is exactly 0. When both are
		// 0, GetGkazi and the brake torques keep last frame's values.
		if(GetPliktroGkazi > 0)
		{
			GetGkazi = GetPliktroGkazi;
			
			FrontLeftWheel.brakeTorque=0;
        	FrontRightWheel.brakeTorque=0;
			
			RealLeftWheel.brakeTorque=0;
        	RealRightWheel.brakeTorque=0;
		}
		else
		if(GetPliktroGkazi < 0)
		{
			GetGkazi = GetPliktroGkazi;
			
			// Negative input brakes only while the wheels still turn forward. At EngineRPM 0 or
			// below the brakes release, and the negative GetGkazi drives the wheels backward.
			if(EngineRPM >0)
			{
				FrontLeftWheel.brakeTorque=200;
	        	FrontRightWheel.brakeTorque=200;
				
				RealLeftWheel.brakeTorque=100;
	        	RealRightWheel.brakeTorque=100;
			}
			else
			{
				FrontLeftWheel.brakeTorque=0;
	        	FrontRightWheel.brakeTorque=0;
				
				RealLeftWheel.brakeTorque=0;
	        	RealRightWheel.brakeTorque=0;
			}
		}
		else
		if(GetTouchGkazi > 0)
		{
			GetGkazi = GetTouchGkazi;
			
			FrontLeftWheel.brakeTorque=0;
        	FrontRightWheel.brakeTorque=0;
        
			RealLeftWheel.brakeTorque=0;
        	RealRightWheel.brakeTorque=0;
		}
		else
		if(GetTouchGkazi < 0)
		{
			GetGkazi = GetTouchGkazi;
			
			if(EngineRPM >0)
			{
				FrontLeftWheel.brakeTorque=200;
	        	FrontRightWheel.brakeTorque=200;
				
				RealLeftWheel.brakeTorque=100;
	        	RealRightWheel.brakeTorque=100;
			}
			else
			{
				FrontLeftWheel.brakeTorque=0;
	        	FrontRightWheel.brakeTorque=0;
				
				RealLeftWheel.brakeTorque=0;
	        	RealRightWheel.brakeTorque=0;
			}
		}
		
		// Torque goes to the front wheels only and is divided by the ratio, e.g. 600 / 4 * 0.5 =
		// 75.
		throttle = ((EngineTorque / GearRatio[CurrentGear])*GetGkazi);
		
		FrontLeftWheel.motorTorque = throttle;
    	FrontRightWheel.motorTorque = throttle;
		
		WheelStrofes = FrontLeftWheel.motorTorque;
		JxInput = JoystickLR.JxInput/2;
		// Joystick steering is halved, and any nonzero keyboard axis replaces it.
		if(Input.GetAxis("Horizontal") != 0)
			JxInput = Input.GetAxis("Horizontal");
			
				PosoRotate = transform.localEulerAngles.y;
			// Steering of up to 15 degrees applies only while the heading is strictly between 155
			// and 205; otherwise the wheels keep their last angle.
			if(PosoRotate < 205 && PosoRotate > 155)
			{
				
				FrontLeftWheel.steerAngle = 15 * JxInput;
				FrontRightWheel.steerAngle = 15 * JxInput;
			}
			
			
			if(PosoRotate > 210)
			{
				int maxHeading  = 210;
				Vector3 angles = transform.localEulerAngles;
       			angles.y = maxHeading;
       			transform.localEulerAngles = angles;
			}
			if(PosoRotate < 150)
			{
				int minHeading  = 150;
				Vector3 angles = transform.localEulerAngles;
       			angles.y = minHeading;
       			transform.localEulerAngles = angles;
			}
			
			
			// After clamping to 150..210, the heading is pulled an eighth of its distance toward
			// 180 each frame, e.g. 200 becomes 197.5. The direction comes from PosoRotate, read
			// before clamping, and a heading of exactly 180 is left alone.
			PosoGrigoraNaEpanerxete = Mathf.Abs(transform.localEulerAngles.y - 180)/8;
			
			if(PosoRotate > 180)
			{
				float easedHeading  = transform.localEulerAngles.y - PosoGrigoraNaEpanerxete;
				Vector3 angles = transform.localEulerAngles;
       			angles.y = easedHeading;
       			transform.localEulerAngles = angles;
			}
			
			if(PosoRotate < 180)
			{
				float easedHeading  = transform.localEulerAngles.y + PosoGrigoraNaEpanerxete;
				Vector3 angles = transform.localEulerAngles;
       			angles.y = easedHeading;
       			transform.localEulerAngles = angles;
			}
	}
	
	/// <summary>
	/// Both checks use EngineRPM from before any shift. The upshift takes the first gear from index
	/// 0 that puts front-left rpm under MaxEngineRPM, e.g. 800 rpm with ratios 4, 3, 2 gives index
	/// 1 (3200, then 2400). If no gear fits, the gear stays.
	/// </summary>
	public void ShiftGears() {
		int AutomaticGearIndexSubaru=0;
		
		if ( EngineRPM >= MaxEngineRPM) {
			AutomaticGearIndexSubaru = CurrentGear;
			
			for ( int i = 0; i < GearRatio.Length; i ++ ) {
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM ) {
					AutomaticGearIndexSubaru = i;
					break;
				
				}
			}
		
			CurrentGear = AutomaticGearIndexSubaru;
		}
		
		// The downshift searches from the top gear down for a ratio that lifts front-left rpm
		// above MinEngineRPM, and otherwise keeps the gear.
		if ( EngineRPM <= MinEngineRPM ) {
			AutomaticGearIndexSubaru = CurrentGear;
			
			for ( int j = GearRatio.Length-1; j >= 0; j -- ) {
				if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM ) {
					AutomaticGearIndexSubaru = j;
					break;
				
				}
			}
		
			CurrentGear = AutomaticGearIndexSubaru;
		}
		
	}

}
