/*
 * Moves a car arcade-style by its transform rather than by wheel physics. OnGUI button presses add
 * impulses to Bthrottle and Bsteer. Update copies those into throttle and steer while bleeding
 * them off, and adds the keyboard axes read by GetInput. It then yaws the car by steer times
 * throttle, applies drag, steps the car forward and sets the engine pitch from throttle.
 */
using UnityEngine;


[System.Serializable]
public class drive : MonoBehaviour {

	private float currentEnginePower;

	//the front wheels
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;

	//the back wheels
	public WheelCollider BackLeftWheel;
	public WheelCollider BackRightWheel;
	
	//how much drag while cornering
	public Vector3 dragMultiplier = new Vector3(2,5,1);
	public float initialDragMultiplierX = 10.0f;
	public float speed = 0f;
	public float xx = 0f;
	//a few limits
	public float maxThrottle = 1.5f;
	/// <summary>
	/// These limits gate only keyboard additions; buttons can push throttle past them.
	/// </summary>
	public float minThrottle = -0.6f;
	
	public float MaxSteer = 1.5f;
	public float MinSteer = -1.5f;
	public float rr = 0f;
	
	public float Bthrottle;
	public float PCthrottle;
	public float throttle;

	public float Bsteer;
	public float PCsteer;
	public float steer; 
	public float topSpeed = 160f;
	public int numberOfGears = 5;



	public virtual void OnGUI(){
		
			
		if (GUI.Button(new Rect( Screen.width/1.2f,Screen.height/1.36f, Screen.width/8,Screen.height/16), "up")){
			
						Bthrottle += 0.1f;
		}
		
		if (GUI.Button(new Rect( Screen.width/1.2f,Screen.height/1.16f, Screen.width/8,Screen.height/16), "Down")){
			Bthrottle -= 0.1f;
					
		}
		if (GUI.Button(new Rect( 5,Screen.height/1.16f, Screen.width/7,Screen.height/9), "left")){
			Bsteer -= 0.3f;
		}
		
		if (GUI.Button(new Rect( Screen.width/6,Screen.height/1.16f, Screen.width/7,Screen.height/9), "right")){
			Bsteer += 0.3f;
			
		}
	}
	


	public virtual void Update () {
		//this moves the car in it's forward direction based on throttle.
		Vector3 relativeVelocity = transform.InverseTransformDirection (rigidbody.velocity);
		
		GetInput();
		
		// While Bthrottle is nonzero it replaces throttle every frame, shrinking by 0.001 per
		// frame toward zero.
		if(Bthrottle > 0){
			throttle = Bthrottle;
			Bthrottle = Mathf.Max(Bthrottle - 0.001f, 0);
		}
		if(Bthrottle < 0){
			throttle = Bthrottle;
			Bthrottle = Mathf.Min(Bthrottle + 0.001f, 0);
		}
		
		// A full axis adds 1/22, about 0.045, per frame, so after the 0.03 drag throttle climbs
		// about 0.015 per frame.
		if(PCthrottle > 0){
			if (throttle < maxThrottle)
				throttle += PCthrottle/22;
		}
		if(PCthrottle < 0){
			if (throttle > minThrottle)
				throttle += PCthrottle/22;
		}
		
		// A full axis adds 0.125 steer per frame, up to the 1.5 limits.
		if(PCsteer > 0){
			if (steer < MaxSteer)
				steer += PCsteer/8;
		}
		if(PCsteer < 0){
			if (steer > MinSteer)
				steer += PCsteer/8;
		}
		
		if(steer > 0)
			if (PCsteer < 0.5f)
				steer -= 0.1f;
		
		if(steer < 0)
			if (PCsteer > -0.5f)
				steer += 0.1f;
				
		// Yaw per frame grows with steer times throttle, so reversing throttle turns the car the
		// other way for the same steer.
		if(throttle > 0)
		transform.RotateAround (transform.position, transform.up, steer * throttle);
		
		if(throttle < 0)
		transform.RotateAround (transform.position, transform.up, steer * throttle);
		
		
		//deccelerate by air  resistance 
		if(throttle > 0)
		throttle = throttle - 0.03f;
		if(throttle < 0)
		throttle = throttle + 0.03f;
		
		if(Bsteer > 0){
			steer = Bsteer;
			Bsteer = Mathf.Max(Bsteer - 0.003f, 0);
		}
		if(Bsteer < 0){
			steer = Bsteer;
			Bsteer = Mathf.Min(Bsteer +  0.003f, 0);
		}		
		
		// Moves throttle/5 units per frame along local forward; e.g. throttle 1.5 moves 0.3 units.
		transform.Translate(Vector3.forward * throttle/5);
		transform.Translate(Vector3.up * 0 , Space.World);
		transform.Translate(Vector3.right * rr/5 , Space.World);		
		// Pitch is 1 at rest and 1.5 at throttle 2, capped at 2 from throttle 4 upward.
		audio.pitch = throttle/4+1f;
			
		if(audio.pitch > 2f)
			audio.pitch = 2f;
	}

	public virtual void FixedUpdate () {
		
		Vector3 relativeVelocity = transform.InverseTransformDirection (rigidbody.velocity);
		
	}
	
	public virtual void GetInput() {

		PCthrottle = Input.GetAxis("Vertical");
		PCsteer = Input.GetAxis("Horizontal");

		
	}
	
}
