using UnityEngine;
using Xunit;
using static Race;

// The stage's brake discs, wheels, skids, effects, gauges, touch buttons and computer cars
// through StageScene and the frame loop; physics reports are set as the typed commands set / collide do.
public class StageEffectsTest : GameTest
{
	static GameObject Obj(string name) { return Engine.Find(name); }

	static Transform Model(string wheel) { return Obj(wheel + "Model").transform; }

	// collide OBJECT enter|exit OTHER
	static void Collide(string obj, string message, string other)
	{
		Engine.SendToObject(Obj(obj), message, new Collision(Obj(other).GetComponent<Collider>(), Vector3.zero));
	}

	// set WHEEL WheelCollider.groundHit.sidewaysSlip S (the wheel is on the ground)
	static void Slip(string wheel, float slip)
	{
		Wheel(wheel).groundHit = new WheelHit { sidewaysSlip = slip, point = new Vector3(1, 0, 2) };
	}

	static int Clones { get { return GameObject.FindGameObjectsWithTag("XomaClone").Length; } }

	static AudioSource SkidSound
	{
		get
		{
			foreach (AudioSource a in Obj("Player").GetComponentsInChildren(typeof(AudioSource)))
				if (a.clip != null && a.clip.name == "DSkidSound") return a;
			return null;
		}
	}

	static void Touch(params (TouchPhase phase, float x, float y)[] touches)
	{
		Engine.SetTouches(System.Array.ConvertAll(touches, t => OwnObject.Touch(t.phase, t.x, t.y)));
		Engine.Frame();
	}

	[Fact]
	public void BrakeDiscOnTheGroundSlowsTheCarUntilTheContactEnds()
	{
		Stage();
		Engine.SetKey("up", true);
		Obj("Player").GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
		Engine.Frames(30);
		float full = Wheel("RealLeftWheel").motorTorque;
		Assert.True(full > 400);
		Collide("Ground", "OnCollisionEnter", "Collider_Front_WRX");
		Engine.Frame();
		Assert.Equal(0, PlayerCar_SUBARU.PataoXoma);
		Collide("Ground", "OnCollisionEnter", "DiscBrakeRLSubaru");
		Engine.Frame();
		Assert.Equal(full / 4, Wheel("RealLeftWheel").motorTorque, 2);
		foreach (string w in Wheels) Assert.Equal(550, Wheel(w).brakeTorque);
		Collide("Ground", "OnCollisionExit", "DiscBrakeRLSubaru");
		Engine.Frame();
		Assert.Equal(full, Wheel("RealLeftWheel").motorTorque, 2);
		Assert.Equal(0, Wheel("FrontLeftWheel").brakeTorque);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void WheelsSitOnTheirCollidersSpinAndSkid()
	{
		Stage(frames: 5);
		foreach (string w in Wheels) Assert.Equal(0.5f, Model(w).position.y, 3);
		Rpm(100);
		Rpm(100, "AiCar1");
		Engine.Frames(2);
		Assert.Equal(24, Model("FrontLeftWheel").localEulerAngles.z, 1);
		Assert.Equal(336, Model("FrontRightWheel").localEulerAngles.z, 1);
		Assert.Equal(12, Model("RealRightWheel").localEulerAngles.x, 1);
		Assert.Equal(12, Model("AiCar1RealLeftWheel").localEulerAngles.x, 1);
		Slip("RealLeftWheel", 13);
		Engine.Frame();
		Assert.Equal(13, PlayerCar_SUBARU.SkidMetritis);
		Assert.Equal(1, Clones);
		Assert.Equal(new Vector3(1, 0, 2), GameObject.FindGameObjectsWithTag("XomaClone")[0].transform.position);
		Assert.True(Obj("SkidMarkRL").active);
		Assert.False(Obj("SkidMarkRR").active);
		Engine.Frames(40);
		Assert.Equal(30, Clones);
		Assert.True(SkidSound.isPlaying);
		// The car pressed down on its springs: the wheels would ride above their spots.
		Obj("Player").transform.position = new Vector3(0, 0.3f, 0);
		Engine.Frame();
		foreach (string w in Wheels) Assert.Equal(0, Model(w).localPosition.y);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DownshiftFlameAndWinFireworks()
	{
		Stage();
		ParticleEmitter flame = Obj("FlogaSkasimata").GetComponent<ParticleEmitter>();
		ParticleEmitter fireworks = Obj("FlogesWinTermatismos").GetComponent<ParticleEmitter>();
		Rpm(2000);
		Engine.Frames(2);
		Assert.Equal(4, Obj("Player").GetComponent<PlayerCar_SUBARU>().CurrentGear);
		Rpm(500);
		Engine.Frames(2);
		Assert.Equal(2, Obj("Player").GetComponent<PlayerCar_SUBARU>().CurrentGear);
		Assert.True(flame.emit);
		Engine.Frames(30);
		Assert.False(flame.emit);
		Assert.False(fireworks.emit);
		foreach (string point in new[] { "CheckPoint2", "CheckPoint3", "CheckPoint4" })
		{
			PlayerCar_SUBARU.startTime = Time.time - 30;
			Engine.SendToObject(Obj(point), "OnTriggerEnter", Obj("Collider_Front_WRX").GetComponent<Collider>());
			Engine.Frame();
		}
		Engine.Frame();
		Assert.Equal(1, PlayerCar_SUBARU.YouWinPosition);
		Assert.True(fireworks.emit);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void GaugesFollowRpmSpeedAndSteering()
	{
		Stage();
		Obj("Player").GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
		Rpm(250);
		Engine.SetKey("right", true);
		Engine.Frames(10);
		Assert.True(PlayerCar_SUBARU.TimoniStribi > 0);
		float wheel = Obj("Timoni").transform.localEulerAngles.y;
		Assert.True(wheel > 0 && wheel < 80);
		Engine.SetKey("right", false);
		Engine.Frames(200);
		// Back to the centre, where the 260 degrees a second spring keeps it within one frame's step.
		wheel = Obj("Timoni").transform.localEulerAngles.y;
		Assert.InRange(wheel > 180 ? wheel - 360 : wheel, -5.2f, 5.2f);
		Assert.Equal(250 * 4.2f / 7, Obj("tDiktisStrofometro").transform.localEulerAngles.y, 0);
		Assert.Equal(20 * 4, Obj("tDiktisTaximetro").transform.localEulerAngles.y, 0);
		Assert.Equal(100, Drawn("StrofometroDiktis").rotation);
		Assert.Equal(new Rect(350, 450, 100, 60), Drawn("StrofometroKantran").rect);
		Assert.Equal(0, Drawn("StrofometroKantran").rotation);
		Assert.InRange(Obj("f").transform.localEulerAngles.y, 1, 40);
		// g has turned 22 degrees a second about its own x and about the world's y since the first frame.
		float a = 22 * 0.02f * Engine.FrameCount;
		Assert.True((Obj("g").transform.up - Quaternion.Euler(a, a, 0) * Vector3.up).magnitude < 0.01f);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TouchButtonsPressWhileAFingerRestsOnThem()
	{
		Screen.width = 1000;
		Screen.height = 600;
		Stage(frames: 2);
		Assert.Equal(new Rect(875, 0, 125, 600 / 3.5f), Obj("ArrowUP").GetComponent<GUITexture>().pixelInset);
		Assert.Equal(new Rect(687.5f, 0, 125, 600 / 5.5f), Obj("ArrowDOWN").GetComponent<GUITexture>().pixelInset);
		Touch((TouchPhase.Stationary, 900, 80));
		Assert.Equal(1, ArrowUP.PressUP);
		Assert.Equal(1, _OKArrowUP.PressUP);
		Touch((TouchPhase.Moved, 500, 500));
		Assert.Equal(1, ArrowUP.PressUP);
		Touch((TouchPhase.Ended, 500, 500));
		Assert.Equal(0, ArrowUP.PressUP);
		Assert.Equal(1, _OKArrowUP.PressUP);
		Touch((TouchPhase.Stationary, 60, 100), (TouchPhase.Stationary, 720, 50));
		Assert.Equal(1, ArrowLEFT.PressLEFT);
		Assert.Equal(1, ArrowDOWN.PressDOWN);
		Assert.Equal(0, ArrowRIGHT.PressRIGHT);
		Touch((TouchPhase.Stationary, 60, 100), (TouchPhase.Ended, 720, 50));
		Assert.Equal(0, ArrowLEFT.PressLEFT);
		Touch();
		Assert.Equal(0, ArrowDOWN.PressDOWN);
		Assert.Equal(0, _OKArrowUP.PressUP);
		Assert.Empty(Engine.Errors);
	}

	// The computer car placed (as physics would move it) 130 then 100 short of each waypoint, facing it.
	[Fact]
	public void ComputerCarDrivesRoundItsWaypointLoop()
	{
		Stage();
		Transform car = Obj("AiCar1").transform;
		WheelCollider front = Wheel("AiCar1FrontLeftWheel");
		Transform[] points = new Transform[4];
		for (int i = 0; i < 4; i++) points[i] = Obj("AiWaypoints1Point" + (i + 1)).transform;
		for (int i = 0; i <= 4; i++)
		{
			Vector3 to = points[i % 4].position, from = points[(i + 3) % 4].position;
			Vector3 way = (to - from) / (to - from).magnitude;
			car.rotation = Quaternion.LookRotation(way) * Quaternion.Euler(0, 90, 0);
			car.position = to - way * 130 + new Vector3(0, 0.6f, 0);
			Engine.Frame();
			Assert.Equal(0, front.steerAngle, 2);
			Assert.Equal(-600 / 4.2f, front.motorTorque, 2);
			car.position = to - way * 100 + new Vector3(0, 0.6f, 0);
			Engine.Frames(2);
			Assert.InRange(System.Math.Abs(front.steerAngle), 9, 10);
			Assert.Equal(0, front.motorTorque);
		}
		Rpm(1000, "AiCar1");
		Engine.Frame();
		Assert.Equal(2, car.GetComponent<AiCar_Script>().CurrentGear);
		Rpm(300, "AiCar1");
		Engine.Frame();
		Assert.Equal(0, car.GetComponent<AiCar_Script>().CurrentGear);
		foreach (string route in new[] { "AiWaypoints1", "AiWaypoints2" })
			foreach (Transform point in Obj(route).GetComponentsInChildren(typeof(Transform)))
				Assert.Contains((point.position, 1f), Gizmos.Spheres);
		Assert.Empty(Engine.Errors);
	}

	// A clone per frame only while a wheel slips sideways over 6, no more once 30 are counted; the skid
	// sound starts once more than 6 are counted and stops when the slip falls under 5.
	[Fact]
	public void SkidClonesOverSlip6CappedAt30WithSoundPast6()
	{
		Stage(frames: 5);
		Slip("RealLeftWheel", 6);
		Engine.Frames(5);
		Assert.Equal(0, Clones);
		Slip("RealLeftWheel", 6.5f);
		Engine.Frames(7);
		Assert.Equal(7, Clones);
		Assert.False(SkidSound.isPlaying);
		Engine.Frame();
		Assert.True(SkidSound.isPlaying);
		Engine.Frames(30);
		Assert.Equal(30, Clones);
		Slip("RealLeftWheel", 4);
		Engine.Frames(2);
		Assert.False(SkidSound.isPlaying);
	}

	// Marks show over 12 and hide at 9.5 or less; in between they stay as they were.
	[Fact]
	public void SkidMarksShowOver12AndHideAt9_5()
	{
		Stage(frames: 2);
		foreach ((float slip, bool shown) in new[] { (12f, false), (12.5f, true), (10f, true), (9.5f, false), (11f, false), (-13f, true) })
		{
			Slip("RealRightWheel", slip);
			Engine.Frame();
			Assert.Equal(shown, Obj("SkidMarkRR").active);
		}
	}

	// From 4th gear (rpm 2000), a fall to 600, 400 and 500 rpm shifts down to gears 3, 1 and 2: only gear 2
	// fires the flame and its sound.
	[Fact]
	public void FlameOnlyOnADownshiftToGear2()
	{
		Stage();
		PlayerCar_SUBARU car = Obj("Player").GetComponent<PlayerCar_SUBARU>();
		foreach ((float rpm, int gear) in new[] { (600f, 3), (400f, 1), (500f, 2) })
		{
			Rpm(2000);
			Engine.Frames(2);
			Rpm(rpm);
			Engine.Frames(2);
			Assert.Equal(gear, car.CurrentGear);
			Assert.Equal(gear == 2, Obj("FlogaSkasimata").GetComponent<ParticleEmitter>().emit);
		}
		Assert.Single(Obj("Player").GetComponentsInChildren(typeof(AudioSource)), a => ((AudioSource)a).Played.Contains("DSkasimataSound"));
	}

	// Through the countdown the computer cars' front wheels are held by 500 brake torque with no torque
	// or steering, though their route lies ahead; at GO the brakes let go.
	[Fact]
	public void ComputerCarsBrakedUntilGo()
	{
		Stage(frames: 1);
		for (int frame = 0; frame < 300; frame += 50)
		{
			Assert.True(PlayerCar_SUBARU.Go321Int > 0);
			foreach (string car in new[] { "AiCar1", "AiCar2" })
			{
				WheelCollider front = Wheel(car + "FrontRightWheel");
				Assert.Equal(500, front.brakeTorque);
				Assert.Equal(0, front.motorTorque);
			}
			Engine.Frames(50);
		}
		Engine.Frames(5);
		Assert.Equal(0, Wheel("AiCar2FrontRightWheel").brakeTorque);
		Assert.Equal(-600 / 4.2f, Wheel("AiCar2FrontRightWheel").motorTorque, 2);
	}
}
