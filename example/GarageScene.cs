// Level 0, the garage menu: the menu (JSelectMenu with its AudioSource), the lift, the door, the twelve
// cars in their bays with Start_Menu_Subaru1..12, and the menu camera circling the showroom spot.
using System;
using System.Reflection;
using UnityEngine;

public static class GarageScene
{
	// Where the chosen car stands, and each car's bay (as JSelectMenu places them).
	public static readonly Vector3 Showroom = new Vector3(0.381568f, 0.131045f, -3.07092f);

	/// <summary>
	/// Car n stands in Bays[n - 1]; from the second bay on, each bay lies 3 further in x and 4 less
	/// in z.
	/// </summary>
	static readonly Vector3[] Bays =
	{
		new Vector3(103.01943f, 0.1707846f, -18.05677f),
		new Vector3(110.46688f, 0.3237051f, -17.20152f),
		new Vector3(113.46688f, 0.3237051f, -21.20152f),
		new Vector3(116.46688f, 0.3237051f, -25.20152f),
		new Vector3(119.46688f, 0.3237051f, -29.20152f),
		new Vector3(122.46688f, 0.3237051f, -33.20152f),
		new Vector3(125.46688f, 0.3237051f, -37.20152f),
		new Vector3(128.46687f, 0.3237051f, -41.20152f),
		new Vector3(131.46687f, 0.3237051f, -45.20152f),
		new Vector3(134.46687f, 0.3237051f, -49.20152f),
		new Vector3(137.46687f, 0.3237051f, -53.20152f),
		new Vector3(140.46687f, 0.3237051f, -57.20152f)
	};

	public static void Build()
	{
		GameObject lift = new GameObject("Lift");
		// The lift stands at ground height under the showroom spot, and the door 8 further in z.
		lift.transform.position = new Vector3(Showroom.x, 0, Showroom.z);
		GameObject door = new GameObject("Door");
		door.transform.position = new Vector3(Showroom.x, 0, Showroom.z + 8);

		GameObject menu = new GameObject("JSelectMenu");
		AudioSource click = menu.AddComponent<AudioSource>();
		click.clip = new AudioClip("clip");
		JSelectMenu script = menu.AddComponent<JSelectMenu>();
		// Only empty art fields are filled, so the lift and door fields set below are left to
		// these assignments.
		Scenes.Placeholders(script);
		script.RabaGameObject = lift;
		script.DoorMprostaGameObject = door;

		for (int n = 1; n <= 12; n++)
		{
			GameObject jeep = Car(n);
			// The field name pads the number to two digits, so car 3 goes into Jeep03GameObject.
			typeof(JSelectMenu).GetField("Jeep" + n.ToString("00") + "GameObject").SetValue(script, jeep);
		}

		GameObject target = new GameObject("MenuCameraTarget");
		target.transform.position = Showroom;
		GameObject camera = new GameObject("MenuCamera");
		camera.tag = "MainCamera";
		// The camera starts 5 above and 10 behind the showroom spot, with the target there for it
		// to follow.
		camera.transform.position = Showroom + new Vector3(0, 5, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraFollowObjectMainMenu>().target = target.transform;
	}

	// Car n in its bay: a Rigidbody, four wheels and its Start_Menu_Subaru script wired to them.
	static GameObject Car(int n)
	{
		GameObject jeep = new GameObject("Jeep" + n.ToString("00"));
		jeep.transform.position = Bays[n - 1];
		jeep.AddComponent<Rigidbody>();
		WheelCollider fl = Wheel(jeep, "FrontLeftWheel", -0.8f, 1.3f);
		WheelCollider fr = Wheel(jeep, "FrontRightWheel", 0.8f, 1.3f);
		WheelCollider rl = Wheel(jeep, "RealLeftWheel", -0.8f, -1.3f);
		WheelCollider rr = Wheel(jeep, "RealRightWheel", 0.8f, -1.3f);
		// Each car gets its own script class, looked up by number: car 7 gets Start_Menu_Subaru7.
		Type type = typeof(JSelectMenu).Assembly.GetType("Start_Menu_Subaru" + n);
		Component script = jeep.AddComponent(type);
		foreach (WheelCollider w in new[] { fl, fr, rl, rr })
			type.GetField(w.name)?.SetValue(script, w);
		Scenes.Placeholders(script);
		return jeep;
	}

	static WheelCollider Wheel(GameObject car, string name, float x, float z)
	{
		GameObject wheel = new GameObject(name);
		wheel.transform.parent = car.transform;
		// Wheels sit 0.8 to each side in x and 1.3 forward or back in z of the car's centre.
		wheel.transform.localPosition = new Vector3(x, 0, z);
		return wheel.AddComponent<WheelCollider>();
	}
}
