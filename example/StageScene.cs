// The host's part of a stage (levels 10..30): the player car with its wheels, cameras and gauges, the
// checkpoints, the ground, the touch controls, the effects and two computer cars on their waypoint loops.
// Placeholder art is named after the field that holds it. As the follow cameras take it (they sit on the
// car's -x side), a car's forward is its +x axis, with the wheel colliders turned to drive that way; the
// track runs along +x from the start line.
using UnityEngine;

public static class StageScene
{
	static readonly string[] Wheels = { "FrontLeftWheel", "FrontRightWheel", "RealLeftWheel", "RealRightWheel" };

	static readonly string[] Corners = { "FL", "FR", "RL", "RR" };

	// Front left, front right, rear left, rear right of a car facing +x (its left is +z).
	static readonly Vector3[] WheelSpots = { new Vector3(1.3f, 0, 0.8f), new Vector3(1.3f, 0, -0.8f), new Vector3(-1.3f, 0, 0.8f), new Vector3(-1.3f, 0, -0.8f) };

	public static void Build(int level)
	{
		Ground();
		GameObject skid = SkidPrefab();
		GameObject player = PlayerCar(skid);
		Checkpoints();
		Touch();
		Gauges();
		Effects(player);
		Cameras(player);
		// The computer cars' skid marks are not the player's (the player's clones are counted and capped).
		GameObject aiSkid = GameObject.Prefab("AiXoma");
		Add<ParticleEmitter>(aiSkid);
		AiCar("AiCar1", new Vector3(-8, 0.6f, 6), "AiWaypoints1", typeof(AiDrawWaypointGizmosScript), aiSkid);
		AiCar("AiCar2", new Vector3(-8, 0.6f, -6), "AiWaypoints2", typeof(DrawWaypointGizmos_Script), aiSkid);
	}

	static GameObject Obj(string name, Transform parent, Vector3 localPosition)
	{
		GameObject o = new GameObject(name);
		if (parent != null) o.transform.parent = parent;
		o.transform.localPosition = localPosition;
		return o;
	}

	static T Add<T>(GameObject o) where T : Component
	{
		return o.AddComponent<T>();
	}

	static Collider Box(GameObject o, Vector3 center, Vector3 size, bool trigger)
	{
		Collider c = o.AddComponent<Collider>();
		c.center = center;
		c.size = size;
		c.isTrigger = trigger;
		return c;
	}

	static Texture Tex(string name) { return new Texture(name); }

	// The ground: a wide box whose top is at y = 0, where the car's brake discs may touch.
	static void Ground()
	{
		GameObject ground = Obj("Ground", null, Vector3.zero);
		Box(ground, new Vector3(0, -0.5f, 0), new Vector3(4000, 1, 4000), false);
		Add<EDAFOS_TOUCH>(ground);
	}

	// The skid mark spawned under a slipping wheel; the car counts the clones by their tag.
	static GameObject SkidPrefab()
	{
		GameObject skid = GameObject.Prefab("Xoma");
		skid.tag = "XomaClone";
		Add<ParticleEmitter>(skid);
		return skid;
	}

	static GameObject PlayerCar(GameObject skid)
	{
		GameObject player = Obj("Player", null, new Vector3(0, 0.6f, 0));
		player.tag = "Player";
		Add<Rigidbody>(player);
		Box(Obj("Collider_Front_WRX", player.transform, new Vector3(2.2f, 0.3f, 0)), Vector3.zero, new Vector3(0.3f, 0.5f, 1.8f), false);
		GameObject centerOfMass = Obj("CenterOfMass", player.transform, new Vector3(0, -0.3f, 0));
		WheelCollider[] colliders = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject wheel = Obj(Wheels[i], player.transform, WheelSpots[i]);
			wheel.transform.localRotation = Quaternion.Euler(0, 90, 0);
			colliders[i] = Add<WheelCollider>(wheel);
			GameObject model = Obj(Wheels[i] + "Model", player.transform, WheelSpots[i]);
			if (i == 0)
			{
				CarLeftWheelAlignment_Script a = Add<CarLeftWheelAlignment_Script>(model);
				a.CorrespondingCollider = colliders[i];
				a.SlipPrefab = skid;
			}
			else if (i == 1)
			{
				CarRightWheelAlignment_Script a = Add<CarRightWheelAlignment_Script>(model);
				a.CorrespondingCollider = colliders[i];
				a.SlipPrefab = skid;
			}
			else
			{
				WheelAlignment_Script a = Add<WheelAlignment_Script>(model);
				a.CorrespondingCollider = colliders[i];
				a.SlipPrefab = skid;
			}
			Add<CheckRodaYpsos>(model);
			// The brake disc sits inboard on the wheel's axle (the front models spin about their z axis,
			// the rear ones about x), clear of the wheel's ground ray.
			Vector3 disc = i < 2 ? new Vector3(0, 0, 0.3f) : new Vector3(WheelSpots[i].z > 0 ? 0.3f : -0.3f, 0, 0);
			Box(Obj("DiscBrake" + Corners[i] + "Subaru", model.transform, disc), Vector3.zero, new Vector3(0.05f, 0.3f, 0.3f), false);
			if (i >= 2)
			{
				SkidMarks marks = Add<SkidMarks>(Obj("SkidMarks" + Corners[i], player.transform, WheelSpots[i]));
				marks.CorrespondingCollider = colliders[i];
				marks.skidMarkPrefab = Obj("SkidMark" + Corners[i], marks.transform, Vector3.zero);
			}
		}

		PlayerCar_SUBARU car = Add<PlayerCar_SUBARU>(player);
		car.FrontLeftWheel = colliders[0];
		car.FrontRightWheel = colliders[1];
		car.RealLeftWheel = colliders[2];
		car.RealRightWheel = colliders[3];
		car.CenterOfMass = centerOfMass.transform;
		car.CarObject = player;
		car.GearRatio = new float[] { 4.2f, 3.1f, 2.3f, 1.7f, 1.3f, 1.0f };
		Scenes.Placeholders(car);
		car.LapTimeText = Scenes.Text("LapTimeText", 0.5f, 0.95f);
		car.LapTimeTextShadow = Scenes.Text("LapTimeTextShadow", 0.5f, 0.95f);
		car.SpeedText = Scenes.Text("SpeedText", 0.5f, 0.9f);
		car.YouWinText = Scenes.Text("YouWinText", 0.5f, 0.5f);
		return player;
	}

	// Checkpoint 1 at the start line, then 2, 3 and 4 (the finish) down the track; the DestroyAllWhells
	// trigger lies off the track beside it.
	static void Checkpoints()
	{
		System.Type[] scripts = { typeof(Point1Js), typeof(Point2Js), typeof(Point3Js), typeof(Point4Js) };
		for (int i = 0; i < 4; i++)
		{
			GameObject point = Obj("CheckPoint" + (i + 1), null, new Vector3(4 + i * 200, 0, 0));
			Box(point, new Vector3(0, 2.5f, 0), new Vector3(2, 5, 30), true);
			point.AddComponent(scripts[i]);
		}
		GameObject destroy = Obj("DestroyAllWhells", null, new Vector3(300, 0, 60));
		Box(destroy, new Vector3(0, 2.5f, 0), new Vector3(20, 5, 20), true);
		Add<DestroyAllWhellsJs>(destroy);
	}

	// The touch buttons lay themselves out from the screen size when they start.
	static void Touch()
	{
		Add<ArrowUP>(Obj("ArrowUP", null, Vector3.zero)).guiTexture.texture = Tex("ArrowUP");
		Add<ArrowDOWN>(Obj("ArrowDOWN", null, Vector3.zero)).guiTexture.texture = Tex("ArrowDOWN");
		Add<ArrowLEFT>(Obj("ArrowLEFT", null, Vector3.zero)).guiTexture.texture = Tex("ArrowLEFT");
		Add<ArrowRIGHT>(Obj("ArrowRIGHT", null, Vector3.zero)).guiTexture.texture = Tex("ArrowRIGHT");
		// The older UP button (nothing reads its PressUP): laid over ArrowUP's spot, as it has no layout of its own.
		GUITexture okUp = Add<_OKArrowUP>(Obj("_OKArrowUP", null, Vector3.zero)).guiTexture;
		okUp.texture = Tex("_OKArrowUP");
		okUp.transform.localScale = Vector3.zero;
		okUp.pixelInset = new Rect(Screen.width - Screen.width / 8, 0, Screen.width / 8, Screen.height / 3.5f);
		// The nitro button stands clear of the arrows (ArrowNitro.Start sets its height).
		ArrowNitro nitro = Add<ArrowNitro>(Obj("ArrowNitro", null, new Vector3(0.6f, 0, 0)));
		nitro.NitroExo1 = Tex("NitroExo1");
		nitro.NitroExo2 = Tex("NitroExo2");
		nitro.NitroExo3 = Tex("NitroExo3");
		nitro.guiTexture.texture = nitro.NitroExo3;
		nitro.guiTexture.pixelInset = new Rect(-40, -40, 80, 80);
	}

	static void Gauges()
	{
		GameObject dashboard = Obj("Dashboard", null, Vector3.zero);
		Add<tDiktisStrofometro>(Obj("tDiktisStrofometro", dashboard.transform, new Vector3(-1, 0, 0)));
		Add<tDiktisTaximetro>(Obj("tDiktisTaximetro", dashboard.transform, new Vector3(1, 0, 0)));
		Add<Timoni>(Obj("Timoni", dashboard.transform, new Vector3(0, 0, 0)));
		Add<f>(Obj("f", dashboard.transform, new Vector3(-2, 0, 0)));
		Add<g>(Obj("g", dashboard.transform, new Vector3(2, 0, 0)));
		GUISkin skin = new GUISkin("GuiSkin0");
		StrofometroKantran dial = Add<StrofometroKantran>(Obj("StrofometroKantran", null, Vector3.zero));
		dial.GuiSkin0 = skin;
		dial.icon = Tex("StrofometroKantran");
		StrofometroDiktis needle = Add<StrofometroDiktis>(Obj("StrofometroDiktis", null, Vector3.zero));
		needle.GuiSkin0 = skin;
		needle.icon = Tex("StrofometroDiktis");
	}

	static void Effects(GameObject player)
	{
		GameObject flame = Obj("FlogaSkasimata", player.transform, new Vector3(-2.2f, 0.2f, 0.4f));
		Add<ParticleEmitter>(flame);
		Add<FlogaSkasimata>(flame);
		GameObject fireworks = Obj("FlogesWinTermatismos", null, new Vector3(610, 5, 0));
		Add<ParticleEmitter>(fireworks);
		Add<FlogesWinTermatismos>(fireworks);
	}

	// Camera1 follows at the menu's distance and height, Camera2 trails the car, Camera3 watches it from
	// the roadside, Camera4 and Camera5 ride on the car looking ahead.
	static void Cameras(GameObject player)
	{
		Quaternion ahead = Quaternion.Euler(0, 90, 0);
		GameObject point = Obj("ForCamerasPoint", null, new Vector3(-8, 0.6f, 0));
		Add<ForCamerasPoint>(point).Jeep = player;
		GameObject camera1 = Obj("Camera1", null, new Vector3(-42, 50, 0));
		camera1.tag = "MainCamera";
		Add<Camera>(camera1);
		SmoothFollowCamera follow = Add<SmoothFollowCamera>(camera1);
		follow.target1 = player.transform;
		follow.target2 = player.transform;
		follow.target3 = point.transform;
		// SmoothFollow trails its target's z axis: a mark on the car turned to face the car's way.
		GameObject mark = Obj("CameraTarget", player.transform, new Vector3(0, 0.5f, 0));
		mark.transform.localRotation = ahead;
		GameObject camera2 = Obj("Camera2", null, new Vector3(-6, 3.1f, 0));
		Add<Camera>(camera2);
		SmoothFollow trail = Add<SmoothFollow>(camera2);
		trail.target = mark.transform;
		trail.distance = 6;
		trail.height = 2;
		GameObject camera3 = Obj("Camera3", null, new Vector3(100, 4, 15));
		Add<Camera>(camera3);
		Add<SmoothLookAt>(camera3).target = player.transform;
		GameObject camera4 = Obj("Camera4", player.transform, new Vector3(0.2f, 1.2f, 0));
		camera4.transform.localRotation = ahead;
		Add<Camera>(camera4);
		GameObject camera5 = Obj("Camera5", player.transform, new Vector3(2.4f, 0.4f, 0));
		camera5.transform.localRotation = ahead;
		Add<Camera>(camera5);
		PlayerCar_SUBARU car = player.GetComponent<PlayerCar_SUBARU>();
		car.Camera1 = camera1;
		car.Camera2 = camera2;
		car.Camera3 = camera3;
		car.Camera4 = camera4;
		car.Camera5 = camera5;
	}

	// A computer car with its wheels, held by its brakes until GO, then driven round a loop of four
	// waypoints (children of the container, 500 or more apart so that each is reached in turn). AiCar_Script
	// drives toward the car's -x side, so the car is turned round to face down the track.
	static void AiCar(string name, Vector3 start, string route, System.Type gizmos, GameObject skid)
	{
		GameObject container = Obj(route, null, Vector3.zero);
		container.AddComponent(gizmos);
		float side = start.z > 0 ? 500 : -500;
		Vector3[] spots = { new Vector3(600, 0, start.z), new Vector3(600, 0, start.z + side), new Vector3(-400, 0, start.z + side), new Vector3(-400, 0, start.z) };
		for (int i = 0; i < spots.Length; i++) Obj(route + "Point" + (i + 1), container.transform, spots[i]);

		GameObject car = Obj(name, null, start);
		car.transform.localRotation = Quaternion.Euler(0, 180, 0);
		Add<Rigidbody>(car);
		WheelCollider[] colliders = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			Vector3 spot = new Vector3(-WheelSpots[i].x, 0, -WheelSpots[i].z);
			GameObject wheel = Obj(name + Wheels[i], car.transform, spot);
			wheel.transform.localRotation = Quaternion.Euler(0, -90, 0);
			colliders[i] = Add<WheelCollider>(wheel);
			AiWheelAlignment_Script a = Add<AiWheelAlignment_Script>(Obj(name + Wheels[i] + "Model", car.transform, spot));
			a.CorrespondingCollider = colliders[i];
			a.SlipPrefab = skid;
		}
		AiCar_Script ai = Add<AiCar_Script>(car);
		ai.FrontLeftWheel = colliders[0];
		ai.FrontRightWheel = colliders[1];
		ai.RearLeftWheel = colliders[2];
		ai.RearRightWheel = colliders[3];
		ai.GearRatio = new float[] { 4.2f, 3.1f, 2.3f, 1.7f, 1.3f, 1.0f };
		ai.waypointContainer = container;
	}
}
