/*
 * Drives a computer car with WheelColliders along a looping route of waypoints. Start sets mass,
 * interpolation, centre of mass and sideways friction, with front stiffness 45000 less
 * NaGlleistraeiKialo and rear stiffness 35000, then gathers the waypoints. Each Update steers
 * toward the current waypoint, derives engine RPM from the front wheels and the gear ratio, and
 * shifts gears. Torque and steering reach the front wheels only once the shared Go321Int reaches
 * zero; before that, 500 brake torque holds them.
 */
using UnityEngine;

[System.Serializable]
public class AiCar_Script : MonoBehaviour {

	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;
	/// <summary>
	/// Must hold at least one ratio, and CurrentGear must index it before the first Update.
	/// </summary>
	public float[] GearRatio;
	public int CurrentGear;
	public float NaGlleistraeiKialo;
	public float EngineTorque = 600.0f;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	private float EngineRPM;


	public GameObject waypointContainer;
	private UnityScript.Lang.Array waypoints;
	private int currentWaypoint = 0;

	private float inputSteer = 0.0f;
	private float inputTorque = 0.0f;
	
	public virtual void Start(){
		rigidbody.mass = 23;
		rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
		
		//Our own center Of mass, so the car won't flip over easily.
		Vector3 ourCenterOfMass = rigidbody.centerOfMass;
		// Update overwrites this height with -0.5 every frame.
		ourCenterOfMass.y = 30.1f;
		rigidbody.centerOfMass = ourCenterOfMass;
		
		WheelFrictionCurve ourFrontLeftWFC =  FrontLeftWheel.sidewaysFriction;
		ourFrontLeftWFC.stiffness = 45000 - NaGlleistraeiKialo;
		FrontLeftWheel.sidewaysFriction = ourFrontLeftWFC;
		
		WheelFrictionCurve ourFrontRightWFC = FrontRightWheel.sidewaysFriction;
		ourFrontRightWFC.stiffness = 45000 - NaGlleistraeiKialo;
		FrontRightWheel.sidewaysFriction = ourFrontRightWFC;

		WheelFrictionCurve ourRearLeftWFC = RearLeftWheel.sidewaysFriction;
		ourRearLeftWFC.stiffness = 35000;
		RearLeftWheel.sidewaysFriction = ourRearLeftWFC;

		WheelFrictionCurve ourRearRightWFC = RearRightWheel.sidewaysFriction;
		ourRearRightWFC.stiffness = 35000;
		RearRightWheel.sidewaysFriction = ourRearRightWFC;

		//get the waypoints from the waypoint container
		GetWaypoints();
		
		
		
	}
	
	public virtual void Update() {
		//center of mass each update of the object
		Vector3 centerOfMass = rigidbody.centerOfMass;
		centerOfMass.y = -0.5f;
		rigidbody.centerOfMass = centerOfMass;
		
		//navigate through waypoints each update
		NavigateTowardsWaypoint();
		
		//get the engine RPM
		EngineRPM = ( FrontLeftWheel.rpm + FrontRightWheel.rpm )/2 * GearRatio[CurrentGear];
		//shift the car gears
		ShiftGears();
		
		if(PlayerCar_SUBARU.Go321Int <= 0){
			
			//Control the car's wheel torque
			FrontLeftWheel.motorTorque = -(EngineTorque / GearRatio[CurrentGear]) * inputTorque;
			FrontRightWheel.motorTorque = -(EngineTorque / GearRatio[CurrentGear]) * inputTorque;
			
			//Control the car's wheel steer angle
			FrontLeftWheel.steerAngle = 10 * inputSteer;
			// inputSteer stays within -1 to 1, so the front wheels turn at most 10 degrees.
			FrontRightWheel.steerAngle = 10 * inputSteer;
			
			FrontLeftWheel.brakeTorque = 0;
			FrontRightWheel.brakeTorque =0;
		} else {
			FrontLeftWheel.brakeTorque = 500;
			FrontRightWheel.brakeTorque =500;
		}
	}
	
	public virtual void ShiftGears() {
		// This function shift the gears of the car , depands on the current gear & speed of the car
		int AppropriateGear = CurrentGear;
		
		// EngineRPM is the front wheels' mean rpm times the current ratio; e.g. 400 and 600 rpm at
		// ratio 4 give 2000. At the maximum, the scan picks the first gear whose ratio keeps
		// front-left rpm under it: ratios 4, 3, 2 at 800 rpm choose index 1.
		if (EngineRPM >= MaxEngineRPM) {
			for (int i = 0; i < GearRatio.Length ; i ++ ) {
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM) {
					AppropriateGear = i;
					break;
				}
			}
			
			CurrentGear = AppropriateGear;
		}
		
		// At or below the minimum, the scan runs from the last gear down and picks the first whose
		// product exceeds the minimum; if none does, the gear is kept.
		if (EngineRPM <= MinEngineRPM) {
			for (int j = GearRatio.Length -1 ; j >= 0 ; j -- ) {
				if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM ) {
					AppropriateGear = j;
					break;
				}
			}
			
			CurrentGear = AppropriateGear;
		}
	}
	
	public virtual void GetWaypoints() {
		//get the waypoint container transform components (the parent)
		Component[] potentialWaypoints = waypointContainer.GetComponentsInChildren (typeof(Transform));
		waypoints = new UnityScript.Lang.Array();
		
		
		//iterate through each of the transforms found within the container
		//and add each transform (except the parent) to the array of waypoints.
		foreach(Transform potentialWaypoint in potentialWaypoints) {
			if(potentialWaypoint != waypointContainer.transform) {
				// Writing at index length appends, growing the array.
				waypoints[waypoints.length] = potentialWaypoint;
			}
		}
	}

	public virtual void NavigateTowardsWaypoint() {
		Transform waypoint = waypoints[currentWaypoint] as Transform;
	
		//find the relative position of the next waypoint
		Vector3 waypointRelativePos = Vector3.zero;
		
		// The waypoint is taken at the car's own height, so height differences don't affect
		// steering. The steer value is then the waypoint's local z share of its distance.
		if(waypoint != null)
		waypointRelativePos = transform.InverseTransformPoint (new Vector3 (waypoint.position.x,transform.position.y, waypoint.position.z));
		
		
		
		//find the angle between the transform's position and the next waypoint
		inputSteer = -waypointRelativePos.z / waypointRelativePos.magnitude;
		
		
		//steer the car if needed
		if(Mathf.Abs(inputSteer) < 0.3f)
		{
			//Normal accelration
				inputTorque = -waypointRelativePos.x / waypointRelativePos.magnitude - Mathf.Abs(inputSteer);
			
				// E.g. a waypoint at local (-100, 0, 20) is about 102 away, giving steer about
				// -0.2 and torque 0.98 - 0.2 = 0.78. Above 30 units per second, torque becomes 5.
				if(rigidbody.velocity.magnitude > 30)
				inputTorque = 5.0f;
        }
        else
		{
			inputTorque = 0;
		}
		
		//check whether we've reached the waypoint
		//as the distance between the car and the waypoint gets closer, move onto the next one.
		if(waypointRelativePos.magnitude < 120)
		{
			// Within 120 units the next waypoint becomes the target, wrapping to the first so the
			// route loops.
			currentWaypoint ++;
			if(currentWaypoint >= waypoints.length) {
				currentWaypoint = 0;
			}
		}
	}
}
