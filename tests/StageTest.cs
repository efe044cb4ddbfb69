/*
 * Plays a stage level (9 + stage) frame by frame. Race.Stage creates and reads the save files,
 * sets PistaSelect and runs the 305 countdown frames. Tests then feed keys, touches, wheel rpm and
 * trigger or collision messages, and check wheel torques, PlayerCar_SUBARU's static race state,
 * drawn items and the save files. Finish passes the three checkpoints in order and sets startTime
 * so that the lap clock shows a chosen time. Tests that change upgrade levels in FilesDataDim call
 * Stage with frames: 0, set the levels, and then run the countdown frames themselves.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Race;

// The stage (levels 10..30) through StageScene and the frame loop; physics reports are set as the typed
// commands set / trigger / collide set them.
public class StageTest : GameTest
{
	/// <summary>
	/// Found again on each call, so it always gives the car of the stage loaded last.
	/// </summary>
	static PlayerCar_SUBARU Car { get { return Engine.Find("Player").GetComponent<PlayerCar_SUBARU>(); } }

	// trigger OBJECT enter Collider_Front_WRX
	static void Trigger(string obj, string other = "Collider_Front_WRX")
	{
		// Sends OnTriggerEnter straight to the object with the car's front collider, with no
		// physics step.
		Engine.SendToObject(Engine.Find(obj), "OnTriggerEnter", Engine.Find(other).GetComponent<Collider>());
	}

	static void Touch(TouchPhase phase, float x, float y)
	{
		// The touch stays set across frames until SetTouches is called again.
		Engine.SetTouches(OwnObject.Touch(phase, x, y));
	}

	/// <summary>
	/// The lap clock is the drawn caption that starts with "Time ".
	/// </summary>
	static string Lap() { return GUI.Drawn.Find(r => r.Caption.StartsWith("Time ")).Caption; }

	[Fact]
	public void CountdownBrakesThenStartsTheLapClock()
	{
		Stage(frames: 1);
		Assert.NotNull(Drawn("Go3Texture"));
		// After one frame the countdown shows 3, and every wheel is held by 2550 brake torque.
		foreach (string w in Wheels) Assert.Equal(2550, Wheel(w).brakeTorque);
		Engine.Frames(100);
		Assert.NotNull(Drawn("Go2Texture"));
		Engine.Frames(100);
		Assert.NotNull(Drawn("Go1Texture"));
		Assert.Equal(0, PlayerCar_SUBARU.Point1);
		Engine.Frames(100);
		Assert.NotNull(Drawn("GoGoTexture"));
		// Point1 and WhatPoint become 1 only at GO, 300 frames in.
		Assert.Equal(1, PlayerCar_SUBARU.Point1);
		Assert.Equal(1, PlayerCar_SUBARU.WhatPoint);
		Engine.Frames(60);
		// 60 frames after GO the clock reads just over one second.
		Assert.StartsWith("Time 00:01.", Lap());
		Assert.Equal(0, Wheel("FrontLeftWheel").brakeTorque);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DrivingByKeysAndTouchButtons()
	{
		Stage(frames: 0);
		// Slot 18 is the engine level and slot 21 the brake level, set before the countdown frames
		// run.
		PlayerCar_SUBARU.FilesDataDim[18] = 2;
		PlayerCar_SUBARU.FilesDataDim[21] = 3;
		Engine.Frames(305);
		Engine.SetKey("up", true);
		Engine.Frames(25);
		// Engine level 2: (350 + 100 - 1) / 4 x 4.2 = 112.25 x 4.2, about 471.5 on each rear
		// wheel.
		Assert.Equal((350 + 50 * 2 - 1) / 4.0 * 4.2, Wheel("RealLeftWheel").motorTorque, 0.01);
		Rpm(500);
		Engine.Frames(2);
		// Pitch = 500 x 4.2 / 3100 x 0.5 + 0.4, about 0.739.
		Assert.Equal(500 * 4.2f / 3100 * 0.5f + 0.4f, Engine.Find("Player").GetComponent<AudioSource>().pitch, 3);
		Engine.SetKey("up", false);
		Engine.SetKey("down", true);
		Engine.Frames(10);
		// Brake level 3 adds 150: 700 on the front wheels and 720 on the rear.
		Assert.Equal(550 + 50 * 3, Wheel("FrontLeftWheel").brakeTorque);
		Assert.Equal(570 + 50 * 3, Wheel("RealRightWheel").brakeTorque);
		// At 0 rpm, holding down stops braking and drives backwards (negative torque).
		Rpm(0);
		Engine.Frames(2);
		Assert.Equal(0, Wheel("FrontLeftWheel").brakeTorque);
		Assert.True(Wheel("RealLeftWheel").motorTorque < 0);
		Engine.SetKey("down", false);
		// A touch at (50, 50) steers left: the wheel angle and TimoniStribi go negative and the
		// heading falls below 360.
		Touch(TouchPhase.Stationary, 50, 50);
		Engine.Frames(10);
		Assert.True(Wheel("FrontLeftWheel").steerAngle < 0 && PlayerCar_SUBARU.TimoniStribi < 0);
		float heading = Engine.Find("Player").transform.eulerAngles.y;
		Assert.True(heading > 270 && heading < 360);
		// The touch at (750, 60) presses UP and drives the car forward.
		Touch(TouchPhase.Stationary, 750, 60);
		Engine.Frames(25);
		Assert.Equal(1, Car.UP);
		Assert.True(Wheel("RealLeftWheel").motorTorque > 400);
		// At speed the sideways grip is the same steering either way.
		Engine.SetTouches();
		Engine.Frames(30);
		Car.rigidbody.velocity = new Vector3(20, 0, 0);
		Engine.SetKey("right", true);
		Engine.Frames(10);
		float grip = Wheel("RealLeftWheel").sidewaysFriction.stiffness;
		Engine.SetKey("right", false);
		Engine.Frames(20);
		Engine.SetKey("left", true);
		Engine.Frames(10);
		Assert.Equal(grip, Wheel("RealLeftWheel").sidewaysFriction.stiffness, 2);
		// Braking goes on without a front left wheel.
		Car.FrontLeftWheel = null;
		Engine.SetKey("down", true);
		Engine.Frames(5);
		Assert.Empty(Engine.Errors);
	}

	// trigger CheckPoint2/3/4 enter Collider_Front_WRX, the lap clock showing the given time at the
	// finish (static PlayerCar_SUBARU startTime).
	static void Finish(float seconds)
	{
		Trigger("CheckPoint2");
		Trigger("CheckPoint3");
		// After the next frame Time.time has grown by 0.02, so the clock reads seconds + 0.005;
		// Finish(30) shows 00:30.00.
		PlayerCar_SUBARU.startTime = Time.time + 0.02f - seconds - 0.005f;
		Engine.Frame();
		Trigger("CheckPoint4");
		// Two frames let the finish pay out and draw the result box.
		Engine.Frames(2);
	}

	[Fact]
	public void CheckpointsAndFinishPayTheWinner()
	{
		Stage();
		Finish(30);
		// A 30 s lap on stage 1 places 1st: 4500 credits (45000 to 49500), saved at once along
		// with best 1 00:30.00 and the mark ok.
		Assert.Equal(2, Car.PauseMenu);
		Assert.NotNull(Drawn(" Cr 4500"));
		Assert.NotNull(Drawn("YouWin1stTexture"));
		Assert.NotNull(Drawn("RestartTexture"));
		Assert.NotNull(Drawn("LeaveTexture"));
		Assert.Equal(49500, PlayerCar_SUBARU.FilesDataDim[1]);
		Assert.Equal("49500", File.ReadAllLines(Path.Combine(DataPath, "data001.txt"))[1]);
		Assert.Equal("00:30.00 99:99:99 00:41:01 ok", File.ReadAllLines(Path.Combine(DataPath, "recors02.txt"))[0]);
		// Next moves PistaSelect on to 2 and goes to the pre-race screen.
		Click("NextTexture");
		Assert.Equal(2, JSelectMenu.PistaSelect);
		Assert.Equal(1, Engine.Level);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void NitroButtonSpendsABoost()
	{
		Stage();
		PlayerCar_SUBARU.NitroPosaExo = 3;
		Engine.Frame();
		GUITexture button = Engine.Find("ArrowNitro").GetComponent<GUITexture>();
		// One frame after NitroPosaExo becomes 3, the button shows NitroExo3.
		Assert.Equal("NitroExo3", button.texture.name);
		Assert.True(button.enabled);
		// A touch that begins and then rests on the button spends one boost and pushes the body
		// 180 along its y.
		Touch(TouchPhase.Began, 480, 117);
		Engine.Frames(2);
		Touch(TouchPhase.Stationary, 480, 117);
		Engine.Frame();
		Assert.Equal(2, PlayerCar_SUBARU.NitroPosaExo);
		Assert.Equal(1, PlayerCar_SUBARU.NitroOn);
		Assert.Contains(new Vector3(0, 180, 0), Car.rigidbody.relativeForces);
		Assert.False(button.enabled);
		// After 60 frames the nitro is off, and the button shows again with 2 left.
		Engine.Frames(60);
		Assert.Equal(0, PlayerCar_SUBARU.NitroOn);
		Assert.True(button.enabled);
		Assert.Equal("NitroExo2", button.texture.name);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void HardHitOrDestroyTriggerBreaksSuspension()
	{
		Stage();
		// A ground hit of 30000 on one wheel breaks the suspension and draws the notice.
		Wheel("FrontLeftWheel").groundHit = new WheelHit { force = 30000 };
		Engine.Frame();
		Assert.Equal(1, PlayerCar_SUBARU.SuspensionBreak);
		Assert.NotNull(Drawn(" Suspension Broken \n \n IMPORTANT: \n "));
		Assert.NotNull(Drawn("Upgrade  Suspension"));
		// A new Stage resets SuspensionBreak to 0; entering DestroyAllWhells then breaks it again.
		Stage();
		Assert.Equal(0, PlayerCar_SUBARU.SuspensionBreak);
		Trigger("DestroyAllWhells");
		Engine.Frame();
		Assert.Equal(1, PlayerCar_SUBARU.SuspensionBreak);
		Assert.NotNull(Drawn("Upgrade  Suspension"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PauseStopsTimeAndOffersPlayRestartLeave()
	{
		Stage();
		Click("PauseTexture");
		// Pause sets the time scale to 0 at once.
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Drawn("PauseLabelTexture"));
		Engine.Frame();
		string lap = Lap();
		// While paused the lap clock stays still.
		Engine.Frames(20);
		Assert.Equal(lap, Lap());
		Click("PlayTexture");
		Assert.Equal(1, Time.timeScale);
		Engine.Frames(20);
		Assert.NotEqual(lap, Lap());
		Click("PauseTexture");
		// Restart goes to the pre-race screen and puts the time scale back to 1.
		Click("RestartTexture");
		Assert.Equal(1, Engine.Level);
		Assert.Equal(1, Time.timeScale);
		Stage();
		Click("PauseTexture");
		// Leave returns to the garage.
		Click("LeaveTexture");
		Assert.Equal(0, Engine.Level);
		Assert.Empty(Engine.Errors);
	}

	static float Behind(string camera)
	{
		Vector3 d = Engine.Find(camera).transform.position - Engine.Find("Player").transform.position;
		// Counts only horizontal distance; height is left out.
		return (float)System.Math.Sqrt(d.x * d.x + d.z * d.z);
	}

	// How far the camera's view is off the car (0 when looking straight at it).
	static float Aim(string camera)
	{
		Transform eye = Engine.Find(camera).transform;
		Vector3 to = Engine.Find("Player").transform.position - eye.position;
		// Distance between the camera's forward and the unit direction to the car: 0 when aligned,
		// 2 when opposite.
		return (eye.rotation * Vector3.forward - to * (1 / to.magnitude)).magnitude;
	}

	[Fact]
	public void CameraButtonCyclesViewsAndCamerasFollow()
	{
		Stage();
		Assert.Equal(2, JSelectMenu.WhatCameraSelect);
		Assert.True(Engine.Find("Camera1").activeInHierarchy);
		// Starts on view 2 with Camera1, 9 behind the car.
		Assert.Equal(9, Behind("Camera1"), 2);
		Assert.Equal(-8, Engine.Find("ForCamerasPoint").transform.position.x, 3);
		// Clicks step the view through 3 to 8 and then back to 2; views 2, 3 and 4 use Camera1,
		// and views 5 to 8 use Camera2 to Camera5.
		string[] active = { "Camera1", "Camera1", "Camera2", "Camera3", "Camera4", "Camera5", "Camera1" };
		for (int i = 0; i < active.Length; i++)
		{
			Click("CameraTexture");
			Assert.Equal(i == 6 ? 2 : i + 3, JSelectMenu.WhatCameraSelect);
			foreach (string c in new[] { "Camera1", "Camera2", "Camera3", "Camera4", "Camera5" })
				Assert.Equal(c == active[i], Engine.Find(c).activeInHierarchy);
			// View 4 sets a distance of 6.75 and a height of 1.8.
			if (i == 1) Assert.True(Car.CameraDistanceSave == 6.75f && JSelectMenu.CameraHeight == 1.8f);
			if (i == 2)
			{
				Engine.Frames(10);
				// Camera2 settles 6 behind the car within 10 frames.
				Assert.Equal(6, Behind("Camera2"), 2);
			}
			if (i == 3)
			{
				float before = Aim("Camera3");
				Engine.Frames(10);
				// Camera3 turns toward the car, at least halving its aim error in 10 frames.
				Assert.True(Aim("Camera3") < before / 2);
			}
		}
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void StageOnItsOwnHasUpAndNitroButtons()
	{
		FILES.CreateFile();
		FILES_DATA.CreateFile();
		// Loaded without Stage: the files are created but not read, and PistaSelect is not set.
		Engine.LoadLevel(10);
		Engine.Frames(5);
		Click("UP");
		// The UP button pushes the body with 5828 along its y.
		Assert.Contains(new Vector3(0, 5828, 0), Car.rigidbody.relativeForces);
		Click("Nitro");
		Engine.Frame();
		Assert.Equal(1, PlayerCar_SUBARU.NitroOn);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void CheckpointsCountOnlyInOrder()
	{
		Stage();
		Trigger("CheckPoint3");
		Trigger("CheckPoint4");
		// Checkpoints 3 and 4 passed before 2 don't count.
		Assert.Equal(1, PlayerCar_SUBARU.WhatPoint);
		Assert.Equal(0, PlayerCar_SUBARU.Point3 + PlayerCar_SUBARU.Point4);
		Trigger("CheckPoint2");
		Trigger("CheckPoint4");
		// 2 counts, but 4 out of order still does not.
		Assert.Equal(2, PlayerCar_SUBARU.WhatPoint);
		Assert.NotNull(Engine.Find("CheckPoint4").GetComponent<Point4Js>());
		Trigger("CheckPoint3");
		Trigger("CheckPoint4");
		Assert.Equal(4, PlayerCar_SUBARU.WhatPoint);
		Assert.Equal(3, PlayerCar_SUBARU.Point2 + PlayerCar_SUBARU.Point3 + PlayerCar_SUBARU.Point4);
		// The frame after all three checkpoints shows the result box.
		Engine.Frame();
		Assert.Equal(2, Car.PauseMenu);
	}

	[Fact]
	public void LapAgainstTheThreeTimesGivesPlaceAndPrize()
	{
		// Stage 1 (target 00:41:01): under it by 4 s 1st, by 2 s 2nd, by less 3rd; prize 1250 x (4 - place) x 1.2.
		(float lap, string place, int prize)[] laps = { (30, "YouWin1stTexture", 4500), (39, "YouWin2ndTexture", 3000), (40.5f, "YouWin3rdTexture", 1500), (42, null, 0) };
		// Credits from a fresh progress file.
		float credits = 45000;
		foreach (var l in laps)
		{
			Stage();
			Finish(l.lap);
			credits += l.prize;
			Assert.Equal(credits, PlayerCar_SUBARU.FilesDataDim[1]);
			Assert.NotNull(Drawn(l.place ?? "YouLoseTexture"));
			Assert.NotNull(Drawn(l.place == null ? "Try Again !!!" : " Cr " + l.prize));
			// Next is drawn only when the lap earns a place.
			Assert.Equal(l.place != null, Drawn("NextTexture") != null);
			Click("RestartTexture");
		}
		// Best 1 becomes 00:30.00 and best 2 becomes 00:39.00; the slower laps are not stored.
		Assert.Equal("00:30.00 00:39.00 00:41:01 ok", File.ReadAllLines(Path.Combine(DataPath, "recors02.txt"))[0]);
		// Stage 5 (target 00:32:05) pays double: 1250 x 3 x (5 / 5 + 1).
		Stage(5);
		Finish(28);
		Assert.NotNull(Drawn(" Cr 7500"));
		Assert.Equal(credits + 7500, PlayerCar_SUBARU.FilesDataDim[1]);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void GearFollowsWheelRpmUpAndDown()
	{
		Stage();
		// rpm 1000 gives gear 2, 400 gives 1 and 100 gives 0, with two frames for each change.
		Rpm(1000);
		Engine.Frames(2);
		Assert.Equal(2, Car.CurrentGear);
		Rpm(400);
		Engine.Frames(2);
		Assert.Equal(1, Car.CurrentGear);
		Rpm(100);
		Engine.Frames(2);
		Assert.Equal(0, Car.CurrentGear);
	}

	[Fact]
	public void SuspensionLimitFollowsItsUpgradeLevel()
	{
		// A wheel hit breaks it over 12200 + 250 x level (+ 4000 from level 10); the box tells only below
		// level 10.
		(int level, float hit, bool broken)[] cases = { (1, 12450, false), (1, 12500, true), (10, 18800, true), (50, 28500, false), (50, 28800, true) };
		// Limits: level 1 is 12450, so 12500 breaks; level 10 is 18700; level 50 is 28700, so
		// 28500 holds and 28800 breaks.
		foreach (var c in cases)
		{
			// The level is set before the countdown frames run.
			Stage(frames: 0);
			PlayerCar_SUBARU.FilesDataDim[19] = c.level;
			Engine.Frames(305);
			Wheel("RealRightWheel").groundHit = new WheelHit { force = c.hit };
			Engine.Frame();
			Assert.Equal(c.broken ? 1 : 0, PlayerCar_SUBARU.SuspensionBreak);
			Assert.Equal(c.broken && c.level < 10, Drawn("Upgrade  Suspension") != null);
		}
	}

	[Fact]
	public void NitroIsSpentOncePerTouch()
	{
		Stage();
		PlayerCar_SUBARU.NitroPosaExo = 2;
		// A touch held over 5 frames spends only one boost.
		Touch(TouchPhase.Began, 480, 117);
		Engine.Frames(5);
		Assert.Equal(1, PlayerCar_SUBARU.NitroPosaExo);
		Engine.SetTouches();
		Engine.Frame();
		// A new touch while the nitro is still on spends nothing.
		Touch(TouchPhase.Began, 480, 117);
		Engine.Frame();
		Assert.Equal(1, PlayerCar_SUBARU.NitroPosaExo);
		Engine.SetTouches();
		Engine.Frames(60);
		Assert.Equal(0, PlayerCar_SUBARU.NitroOn);
		// Once the nitro has ended, a new touch spends the last boost and hides the button.
		Touch(TouchPhase.Began, 480, 117);
		Engine.Frame();
		Assert.Equal(0, PlayerCar_SUBARU.NitroPosaExo);
		Assert.False(Engine.Find("ArrowNitro").GetComponent<GUITexture>().enabled);
	}

	[Fact]
	public void PauseAndWinBoxSetTheTimeScale()
	{
		Stage();
		Click("PauseTexture");
		// While paused, holding up changes no torque.
		float idle = Wheel("RealLeftWheel").motorTorque;
		Engine.SetKey("up", true);
		Engine.Frames(10);
		Assert.Equal(idle, Wheel("RealLeftWheel").motorTorque);
		Click("PlayTexture");
		Engine.Frames(10);
		Assert.True(Wheel("RealLeftWheel").motorTorque > idle);
		Engine.SetKey("up", false);
		Car.rigidbody.velocity = new Vector3(0, 0, 20);
		// A finish with the car moving sets the time scale to 0.9; once the car stops it becomes
		// 0, and Leave puts it back to 1.
		Finish(30);
		Assert.Equal(0.9f, Time.timeScale);
		Car.rigidbody.velocity = Vector3.zero;
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Click("LeaveTexture");
		Assert.Equal(1, Time.timeScale);
	}
}
