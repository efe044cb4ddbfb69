/*
 * Tests game scripts that no scene places by building each one on a bare object and driving it
 * frame by frame through the test engine's touches, keys, clicks and GUI holds. Assertions are
 * made on wheel colliders, transforms, static fields, played sounds and drawn GUI. Each car test
 * builds its car through a helper, then alternates setting input with Engine.Frame. Touch state
 * set by SetTouches persists across frames until it is set again.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static OwnObject;

// Scripts that no scene places, each on an object of its own.
public class UnplacedScriptsTest : GameTest
{
	/// <summary>
	/// Short alias so held touches read compactly in the many Touch calls below.
	/// </summary>
	const TouchPhase Still = TouchPhase.Stationary;

	// The car heads 180; JoystickUp's pad is centred at (600, 240), JoystickLR's at (200, 240), each
	// 200 x 240 pixels; gears 4, 3, 2.
	static PlayerCar_Script Car()
	{
		// Viewport fractions: 0.75 and 0.5 place the centre, and the 0.25 x 0.5 scale from Pad
		// gives the pad size quoted above.
		Pad(Make<JoystickUp>("JoystickUp"), 0.75f);
		Pad(Make<JoystickLR>("JoystickLR"), 0.25f);
		PlayerCar_Script car = Make<PlayerCar_Script>("Car", typeof(Rigidbody), typeof(AudioSource));
		car.transform.eulerAngles = new Vector3(0, 180, 0);
		car.FrontLeftWheel = Make<WheelCollider>("FrontLeftWheel");
		car.FrontRightWheel = Make<WheelCollider>("FrontRightWheel");
		car.RealLeftWheel = Make<WheelCollider>("RealLeftWheel");
		car.RealRightWheel = Make<WheelCollider>("RealRightWheel");
		car.GearRatio = new float[] { 4, 3, 2 };
		return car;
	}

	/// <summary>
	/// Shared by both joysticks so they differ only in horizontal centre; the pixel sizes in the
	/// comment above come from this scale.
	/// </summary>
	static void Pad(Component pad, float x)
	{
		pad.transform.position = new Vector3(x, 0.5f, 0);
		pad.transform.localScale = new Vector3(0.25f, 0.5f, 1);
	}

	/// <summary>
	/// Sets only the front wheels, so the rpm-dependent gear, pitch and brake logic is expected to
	/// read those wheels alone.
	/// </summary>
	static void Rpm(PlayerCar_Script car, float rpm)
	{
		car.FrontLeftWheel.rpm = car.FrontRightWheel.rpm = rpm;
	}

	static float[] Brakes(PlayerCar_Script car)
	{
		// Fixed order FL, FR, RL, RR, so expected arrays read front pair first.
		return new[] { car.FrontLeftWheel.brakeTorque, car.FrontRightWheel.brakeTorque, car.RealLeftWheel.brakeTorque, car.RealRightWheel.brakeTorque };
	}

	[Fact]
	public void PlayerCarScript_JoystickAndKeysDriveSteerAndShift()
	{
		PlayerCar_Script car = Car();
		// (600, 300) is 60 px above the up pad's centre, half its 120 px half-height, giving 0.5
		// throttle and the expected 75 torque; (250, 240) is 50 px right of the steer pad's
		// centre, a +0.5 input that is expected to give a 3.75 steer angle.
		Engine.SetTouches(Touch(Still, 600, 300), Touch(Still, 250, 240));
		Engine.Frame();
		Assert.Equal(75, car.FrontLeftWheel.motorTorque);
		Assert.Equal(75, car.FrontRightWheel.motorTorque);
		Assert.Equal(0, car.RealLeftWheel.motorTorque);
		Assert.Equal(3.75f, car.FrontRightWheel.steerAngle);
		// Touches are cleared so the key alone drives this frame.
		Engine.SetTouches();
		Engine.SetKey("up", true);
		Rpm(car, 800);
		Engine.Frame();
		Assert.Equal(1, car.CurrentGear);
		Assert.Equal(200, car.FrontLeftWheel.motorTorque);
		// 3200 is the 800 wheel rpm times the first gear ratio, 4.
		Assert.Equal((3200f / 3000 + 1) / 1.4f, car.GetComponent<AudioSource>().pitch, 4);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PlayerCarScript_KeyboardWinsOverTouch()
	{
		PlayerCar_Script car = Car();
		// These touches would give -0.5 throttle and -0.5 steer, so the full 150 torque and 15
		// steer show that the keys override them.
		Engine.SetTouches(Touch(Still, 600, 180), Touch(Still, 150, 240));
		Engine.SetKey("up", true);
		Engine.SetKey("right", true);
		Engine.Frame();
		Assert.Equal(1, car.GetGkazi);
		Assert.Equal(150, car.FrontLeftWheel.motorTorque);
		Assert.Equal(15, car.FrontLeftWheel.steerAngle);
	}

	[Fact]
	public void PlayerCarScript_BrakesOnlyWhileWheelsTurnForward()
	{
		PlayerCar_Script car = Car();
		Rpm(car, 300);
		Engine.SetKey("down", true);
		Engine.Frame();
		// Forward rpm with reverse input brakes the fronts at 200 and the rears at 100 while the
		// torque still goes negative.
		Assert.Equal(new float[] { 200, 200, 100, 100 }, Brakes(car));
		Assert.Equal(-150, car.FrontLeftWheel.motorTorque);
		Rpm(car, -50);
		Engine.Frame();
		Assert.Equal(new float[] { 0, 0, 0, 0 }, Brakes(car));
		Assert.Equal(-150, car.FrontLeftWheel.motorTorque);
		Engine.SetKey("down", false);
		// 60 px below the up pad's centre is -0.5 throttle, so reverse torque is half the key's.
		Engine.SetTouches(Touch(Still, 600, 180));
		Rpm(car, 300);
		Engine.Frame();
		Assert.Equal(new float[] { 200, 200, 100, 100 }, Brakes(car));
		Assert.Equal(-75, car.FrontLeftWheel.motorTorque);
		Rpm(car, 0);
		Engine.Frame();
		Assert.Equal(new float[] { 0, 0, 0, 0 }, Brakes(car));
	}

	[Fact]
	public void PlayerCarScript_HeadingClampedAndPulledTo180()
	{
		PlayerCar_Script car = Car();
		Engine.SetKey("right", true);
		// The expected headings fit a clamp into 150..210 followed by an eighth of the way back to
		// 180: 250 to 210 to 206.25, 200 to 197.5, 120 to 150 to 153.75.
		car.transform.eulerAngles = new Vector3(0, 250, 0);
		Engine.Frame();
		Assert.Equal(206.25f, car.transform.eulerAngles.y, 2);
		// Out of range, the held right key gives no steer; inside range it gives the full 15.
		Assert.Equal(0, car.FrontLeftWheel.steerAngle);
		car.transform.eulerAngles = new Vector3(0, 200, 0);
		Engine.Frame();
		Assert.Equal(197.5f, car.transform.eulerAngles.y, 2);
		Assert.Equal(15, car.FrontLeftWheel.steerAngle);
		car.transform.eulerAngles = new Vector3(0, 120, 0);
		Engine.Frame();
		Assert.Equal(153.75f, car.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void Joysticks_OffsetFromCentreScaledAndZeroWithoutTouch()
	{
		Car();
		// (650, 420) is 180 px above the up pad's centre, beyond its 120 px half-height, so it
		// counts as no touch; (150, 300) is 50 px left of the steer pad's centre, giving -0.5.
		Engine.SetTouches(Touch(Still, 650, 420), Touch(Still, 150, 300));
		Engine.Frame();
		Assert.Equal(0, JoystickUp.JyUP);
		Assert.Equal(-0.5f, JoystickLR.JxInput);
		// A moved touch 60 px below centre counts like a still one; 99 of 100 px right gives 0.99.
		Engine.SetTouches(Touch(TouchPhase.Moved, 699, 180), Touch(Still, 299, 240));
		Engine.Frame();
		Assert.Equal(-0.5f, JoystickUp.JyUP);
		Assert.Equal(0.99f, JoystickLR.JxInput, 4);
		// An ended touch, even at a valid offset, reads as zero.
		Engine.SetTouches(Touch(TouchPhase.Ended, 600, 300));
		Engine.Frame();
		Assert.Equal(0, JoystickUp.JyUP);
		Engine.SetTouches();
		Engine.Frame();
		Assert.Equal(0, JoystickLR.JxInput);
	}

	// The test car: wheel colliders on the wheel objects RodaFL..RodaRR, loose wheels RodaXXXalasmeni.
	static PlayerCar_SUBARU_test TestCar()
	{
		PlayerCar_SUBARU_test car = null;
		// The whole car is built inside the Level callback, so its fields are set before the level
		// runs.
		Level(() =>
		{
			car = Make<PlayerCar_SUBARU_test>("Player", typeof(Rigidbody));
			car.GuiSkin1 = new GUISkin("GuiSkin1");
			car.GuiSkin2 = new GUISkin("GuiSkin2");
			car.DGo321Sound = new AudioClip("DGo321Sound");
			car.DGoGoSound = new AudioClip("DGoGoSound");
			car.GearRatio = new float[] { 4, 3, 2 };
			string[] at = { "FL", "FR", "RL", "RR" };
			for (int i = 0; i < 4; i++)
			{
				GameObject wheel = Make("Roda" + at[i], typeof(WheelCollider));
				wheel.transform.position = new Vector3(i, 0, 2);
				// Reflection pairs each wheel object and its loose twin with the field of the same
				// name, which must exist on the class or GetField returns null.
				typeof(PlayerCar_SUBARU_test).GetField("Roda" + at[i]).SetValue(car, wheel);
				typeof(PlayerCar_SUBARU_test).GetField("Roda" + at[i] + "Xalasmeni").SetValue(car, Make("Roda" + at[i] + "Xalasmeni"));
			}
			car.FrontLeftWheel = car.RodaFL.GetComponent<WheelCollider>();
			car.FrontRightWheel = car.RodaFR.GetComponent<WheelCollider>();
			car.RealLeftWheel = car.RodaRL.GetComponent<WheelCollider>();
			car.RealRightWheel = car.RodaRR.GetComponent<WheelCollider>();
		});
		return car;
	}

	static string Played(GameObject o)
	{
		// Gathers clip names played by every AudioSource on the object or its children, dropping
		// empty names, in component order.
		return string.Join(",", o.GetComponentsInChildren(typeof(AudioSource)).SelectMany(a => ((AudioSource)a).Played).Where(n => n != ""));
	}

	[Fact]
	public void TestCar_CountdownDrivingAndWheelsComingOff()
	{
		PlayerCar_SUBARU_test car = TestCar();
		Engine.SetKey("up", true);
		Engine.Frame();
		Assert.Equal("DGo321Sound", Played(car.gameObject));
		// During the countdown the rear wheels hold 2550 brake torque even with the up key down.
		Assert.Equal(2550, car.RealRightWheel.brakeTorque);
		// 310 frames cover three countdown beeps and the go sound, after which the brakes release.
		Engine.Frames(310);
		Assert.Equal("DGo321Sound,DGo321Sound,DGo321Sound,DGoGoSound", Played(car.gameObject));
		Assert.Equal(0, car.RealRightWheel.brakeTorque);
		// 2900 / 4 is integer division, 725, scaled by GKAZI.
		Assert.Equal(2900 / 4 * car.GKAZI, car.FrontLeftWheel.motorTorque);
		Assert.True(car.GKAZI > 1);
		// A 13000 ground-hit force on the front left wheel is expected to break it off: the wheel
		// object and its collider go, and the loose wheel takes the wheel's place at (0, 0, 2).
		car.FrontLeftWheel.groundHit = new WheelHit { force = 13000 };
		Engine.Frame();
		Assert.True(car.RodaFL == null && car.FrontLeftWheel == null);
		Assert.Equal(new Vector3(0, 0, 2), car.RodaFLXalasmeni.transform.position);
		Assert.Equal(1, PlayerCar_SUBARU_test.SuspensionBreak);
		Assert.NotNull(Drawn(" Suspension Broken \n \n IMPORTANT: \n "));
		Assert.Empty(Engine.Errors);
	}
	[Fact]
	public void Drive_ButtonsAndArrowKeysMoveTheArcadeCar()
	{
		drive car = Make<drive>("Car", typeof(Rigidbody), typeof(AudioSource));
		Engine.SetKey("up", true);
		Engine.Frames(10);
		// Each held frame is expected to add 1/22 and bleed 0.03, so 10 frames give about 0.1545.
		Assert.Equal(10 * (1f / 22 - 0.03f), car.throttle, 4);
		Assert.Equal(1 + car.throttle / 4, car.GetComponent<AudioSource>().pitch, 4);
		Assert.Equal(0.17f, car.transform.position.z, 3);
		Assert.Equal(0, car.transform.eulerAngles.y);
		Engine.SetKey("left", true);
		Engine.Frames(5);
		// A small left turn wraps the yaw to just under 360.
		Assert.InRange(car.transform.eulerAngles.y, 359, 360);
		Engine.SetKey("up", false);
		Engine.SetKey("left", false);
		// The Down button alone, with keys released, must move the car backwards and drop the
		// pitch below 1.
		Click("Down");
		Engine.Frame();
		float z = car.transform.position.z;
		Engine.Frame();
		Assert.True(car.transform.position.z < z);
		Assert.True(car.GetComponent<AudioSource>().pitch < 1);
		Click("right");
		Engine.Frame();
		Assert.Equal(0.3f, car.steer);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Drive_ButtonImpulsesBleedOff()
	{
		drive car = Make<drive>("Car", typeof(Rigidbody), typeof(AudioSource));
		Engine.Frame();
		// Clicks take effect at once, without a frame, as impulses of 0.1 throttle and -0.3 steer.
		Click("up");
		Assert.Equal(0.1f, car.Bthrottle);
		Click("left");
		Assert.Equal(-0.3f, car.Bsteer);
		Engine.Frames(50);
		// After 50 frames the steer impulse is halved; the reported steer follows it closely.
		Assert.Equal(0.049f, car.Bthrottle, 4);
		Assert.Equal(-0.15f, car.Bsteer, 4);
		Assert.Equal(-0.153f, car.steer, 4);
		Engine.Frames(50);
		Assert.InRange(car.Bthrottle, -0.001f, 0.001f);
		Assert.InRange(car.Bsteer, -0.003f, 0.003f);
		// Spent impulses leave the arrow keys in charge.
		Engine.Frames(10);
		Engine.SetKey("up", true);
		Engine.SetKey("right", true);
		Engine.Frames(20);
		Assert.Equal(20 * (1f / 22 - 0.03f), car.throttle, 2);
		Assert.InRange(car.steer, 1.5f, 1.625f);
	}
	[Fact]
	public void Drive_KeyboardSteerReturnsToCentreFromEitherSide()
	{
		drive car = Make<drive>("Car", typeof(Rigidbody), typeof(AudioSource));
		// The right pass starts from whatever the left pass left, within 0.1 of centre.
		foreach (string key in new[] { "left", "right" })
		{
			Engine.SetKey(key, true);
			Engine.Frames(20);
			Assert.Equal(key == "left" ? -1.5f : 1.5f, car.steer, 3);
			Engine.SetKey(key, false);
			Engine.Frames(20);
			Assert.InRange(car.steer, -0.1f, 0.1f);
		}
	}

	[Fact]
	public void NitroPressButton_SpendsOneBoostPerPressAndHides()
	{
		ArrowNitroPrinApoTriaNITROPRESS nitro = Make<ArrowNitroPrinApoTriaNITROPRESS>("ArrowNitro");
		GUITexture button = nitro.GetComponent<GUITexture>();
		button.pixelInset = new Rect(0, 0, 96, 96);
		// Two boosts are available; holding the button for five frames spends exactly one.
		PlayerCar_SUBARU.NitroPosaExo = 2;
		Engine.SetTouches(Touch(Still, 50, 160));
		Engine.Frames(5);
		Assert.Equal(1, PlayerCar_SUBARU.NitroPosaExo);
		Assert.Equal(1, ArrowNitroPrinApoTriaNITROPRESS.PressNITRO);
		Assert.True(button.enabled);
		// A second finger lifting elsewhere leaves the held press latched.
		Engine.SetTouches(Touch(Still, 50, 160), Touch(TouchPhase.Ended, 700, 400));
		Engine.Frame();
		Engine.SetTouches(Touch(Still, 50, 160));
		Engine.Frame();
		Assert.Equal(1, PlayerCar_SUBARU.NitroPosaExo);
		Engine.SetTouches(Touch(TouchPhase.Ended, 50, 160));
		Engine.Frame();
		Assert.Equal(0, ArrowNitroPrinApoTriaNITROPRESS.PressNITRO);
		// While nitro is on, the held press spends nothing and the button hides; once it clears,
		// the still-held press spends the last boost and the button stays hidden.
		PlayerCar_SUBARU.NitroOn = 1;
		Engine.SetTouches(Touch(Still, 50, 160));
		Engine.Frame();
		Assert.Equal(1, PlayerCar_SUBARU.NitroPosaExo);
		Assert.False(button.enabled);
		PlayerCar_SUBARU.NitroOn = 0;
		Engine.Frame();
		Assert.Equal(0, PlayerCar_SUBARU.NitroPosaExo);
		Assert.False(button.enabled);
		// With none left, a new press on the hidden button spends nothing.
		Engine.SetTouches(Touch(TouchPhase.Ended, 50, 160));
		Engine.Frame();
		Engine.SetTouches(Touch(Still, 50, 160));
		Engine.Frame();
		Assert.Equal(0, PlayerCar_SUBARU.NitroPosaExo);
	}
	[Fact]
	public void CarsMove_SlidesBackAlongZInFixedSteps()
	{
		CarsMove car = Make<CarsMove>("Car");
		Engine.Frames(10);
		// Ten frames move z by -0.1 each to -1, while A is expected to read -0.9.
		Assert.Equal(-1, car.transform.position.z, 4);
		Assert.Equal(-0.9f, car.A, 4);
		// With time frozen the position must not change.
		Time.timeScale = 0;
		Engine.Frames(10);
		Assert.Equal(-1, car.transform.position.z, 4);
	}

	[Fact]
	public void Cam_TurnsOneDegreeAboutEachAxisPerFrame()
	{
		Cam cam = Make<Cam>("Camera");
		Quaternion turn = Quaternion.Euler(1, 1, 1), expected = turn * turn * turn;
		Engine.Frames(3);
		Quaternion q = cam.transform.localRotation;
		// Components are compared directly, so the rotation must match in sign as well as in
		// effect.
		Assert.Equal(new[] { expected.x, expected.y, expected.z, expected.w }, new[] { q.x, q.y, q.z, q.w }, (a, b) => Math.Abs(a - b) < 1e-6);
	}

	[Fact]
	public void IFpressCube_DragMovesIt()
	{
		IFpressCube cube = Make<IFpressCube>("Cube");
		// The touch's delta (50, -25) moves the cube by 0.02 per unit each frame: two frames give
		// (2, -1, 0).
		Engine.SetTouches(Touch(TouchPhase.Moved, 400, 240, 50, -25));
		Engine.Frames(2);
		Assert.Equal(new Vector3(2, -1, 0), cube.transform.position);
		// The same delta on a stationary touch must not move it.
		Engine.SetTouches(Touch(Still, 400, 240, 50, -25));
		Engine.Frame();
		Assert.Equal(new Vector3(2, -1, 0), cube.transform.position);
	}

	[Fact]
	public void ParticleGenerator_TapWhoseRayHitsSpawnsTheParticle()
	{
		// The camera is tagged so it can be found as the main camera for the tap ray.
		Make<Camera>("Main Camera").gameObject.tag = "MainCamera";
		Make<Collider>("Wall").transform.position = new Vector3(0, 0, 10);
		ParticleGenerator gen = Make<ParticleGenerator>("Generator");
		gen.transform.position = new Vector3(3, 0, 5);
		gen.particle = GameObject.Prefab("Spark");
		// A corner tap misses the wall at z 10; a centre tap hits it, and the spark appears at the
		// generator's position, not at the hit point.
		Engine.SetTouches(Touch(TouchPhase.Began, 0, 0));
		Engine.Frame();
		Assert.Null(Engine.Find("Spark(Clone)"));
		Engine.SetTouches(Touch(TouchPhase.Began, 400, 240));
		Engine.Frame();
		Assert.Equal(new Vector3(3, 0, 5), Engine.Find("Spark(Clone)").transform.position);
		// Only a Began touch spawns, so holding still adds no second spark.
		Engine.SetTouches(Touch(Still, 400, 240));
		Engine.Frame();
		Assert.Single(Engine.Objects, o => o.name == "Spark(Clone)");
	}

	[Fact]
	public void Test_RepeatButtonRaisesTheSliderMaximum()
	{
		test gui = Make<test>("Gui");
		Engine.Frame();
		Assert.NotNull(Drawn("Slider Value: 1"));
		GUIRecord button = Drawn("Increase max\nSlider Value");
		// Holding just inside the button's corner repeats the press each frame; 50 frames raise
		// the maximum to 13.
		Engine.Hold(button.rect.x + 1, button.rect.y + 1);
		Engine.Frames(50);
		Assert.Equal(13, gui.maxSliderValue, 3);
		GUIRecord slider = GUI.Drawn.Find(r => r.kind == "slider");
		// Holding at a quarter of the slider's width sets a quarter of 13, 3.25.
		Engine.Hold(slider.rect.x + slider.rect.width / 4, slider.rect.y + 1);
		Engine.Frames(2);
		Engine.Release();
		Assert.Equal(3.25f, gui.sliderValue, 3);
		Assert.NotNull(Drawn("Slider Value: 3"));
	}

	static string Crash(Type script)
	{
		GameObject o = Make("Car", script);
		// A frame first lets the script start before the collision is sent.
		Engine.Frame();
		StringWriter output = new StringWriter();
		TextWriter stdout = Console.Out;
		Console.SetOut(output);
		// Relative velocity (0, 30, 40) has magnitude 50; console output is captured only around
		// this call.
		Engine.SendToObject(o, "OnCollisionEnter", new Collision(null, new Vector3(0, 30, 40)));
		Console.SetOut(stdout);
		return output.ToString().Trim();
	}

	[Fact]
	public void CrashController_WorksOutTheStrengthButPrintsNothing()
	{
		Assert.Equal("", Crash(typeof(CrashController)));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void CrashController1_PrintsTheCrashStrength()
	{
		Assert.Equal("4", Crash(typeof(CrashController1)));
	}

	[Fact]
	public void InertScripts_AttachAndRunFramesWithoutError()
	{
		// Each script is attached to its own object named after its type, so Find by name can
		// check that its component survived.
		Type[] inert = { typeof(e), typeof(Car_test), typeof(iAdShow), typeof(iAdHide), typeof(iAdShowDestrory), typeof(JGreeceSS1), typeof(ForCamerasMoveTarget), typeof(CAMERASmoothFollow) };
		foreach (Type t in inert) Make(t.Name, t);
		Engine.Frames(5);
		foreach (Type t in inert) Assert.NotNull(Engine.Find(t.Name).GetComponent(t));
		Assert.Empty(Engine.Errors);
		Assert.Empty(GUI.Drawn);
	}
}
