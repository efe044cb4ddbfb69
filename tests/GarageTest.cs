/*
 * Plays the garage menu through the frame loop. Each test loads level 0 and runs two frames, then
 * clicks drawn elements by caption or texture name. It checks what later frames draw, the lines of
 * data001.txt and the game's shared data array. Click runs only the frame in which the click
 * lands, so many clicks are followed by an extra Engine.Frame before Drawn reads what the last
 * frame drew.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The garage menu, level 0, played through GarageScene and the frame loop.
public class GarageTest : GameTest
{
	/// <summary>
	/// Index 1 holds the credits; the buying test checks it against the drawn "Cr:" figure.
	/// </summary>
	static float[] Data { get { return PlayerCar_SUBARU.FilesDataDim; } }

	static void Start()
	{
		Engine.LoadLevel(0);
		Engine.Frames(2);
	}

	/// <summary>
	/// Opens the buy box and confirms it with the buy button, then runs one more frame so the
	/// garage redraws with the car owned.
	/// </summary>
	static void BuyShownCar()
	{
		Click("ButtonBuyNewTruckTexture");
		Click("ButtonBuyTexture");
		Engine.Frame();
	}

	string Saved(int slot)
	{
		return File.ReadAllLines(Path.Combine(DataPath, "data001.txt"))[slot];
	}

	static WheelCollider Wheel(string path)
	{
		return Commands.Find(path).GetComponent<WheelCollider>();
	}

	static AudioSource MenuAudio(string clip)
	{
		// The menu object carries several AudioSource components, so the one whose clip has the
		// given name is picked; First throws if none has it.
		return Engine.Find("JSelectMenu").GetComponents(typeof(AudioSource)).Cast<AudioSource>().First(a => a.clip.name == clip);
	}

	[Fact]
	public void FirstStartCreatesTheFilesAndOffersCarOne()
	{
		Start();
		Assert.True(File.Exists(Path.Combine(DataPath, "data001.txt")));
		Assert.True(File.Exists(Path.Combine(DataPath, "recors02.txt")));
		Assert.NotNull(Drawn("Cr: 45000"));
		Assert.NotNull(Drawn("300HP  #1"));
		Assert.NotNull(Drawn("Cr 35000"));
		Assert.NotNull(Drawn("ButtonBuyNewTruckTexture"));
		Assert.Null(Drawn("ButtonStartTexture"));
	}

	[Fact]
	public void BuyingACarPaysItsPriceAndSaves()
	{
		Start();
		BuyShownCar();
		Assert.NotNull(Drawn("Cr: 10000"));
		Assert.Equal("10000", Saved(1));
		Assert.Equal("0", Saved(6));
		Assert.NotNull(Drawn("ButtonStartTexture"));
		Assert.NotNull(Drawn("ButtonUpgradeTexture"));

		// Two Next clicks move from car one to car three, which the remaining 10000 can't pay for,
		// so the warning appears instead of the buy button; Cancel closes it and spends nothing.
		Click("ButtonNextTexture");
		Click("ButtonNextTexture");
		Engine.Frame();
		Click("ButtonBuyNewTruckTexture");
		Engine.Frame();
		Assert.NotNull(Drawn("Not enough CASH !"));
		Assert.Null(Drawn("ButtonBuyTexture"));
		Click("ButtonCancelTexture");
		Engine.Frame();
		Assert.Null(Drawn("Not enough CASH !"));
		Assert.Equal(10000, Data[1]);
	}

	[Fact]
	public void NextShowsCarTwoInTheShowroom()
	{
		Start();
		Click("ButtonNextTexture");
		Engine.Frame();
		Assert.NotNull(Drawn("325HP  #2"));
		Assert.NotNull(Drawn("Cr 38000"));
		Assert.Equal(GarageScene.Showroom, Engine.Find("Jeep02").transform.position);
		Assert.Equal(new Vector3(103.01943f, 0.1707846f, -18.05677f), Engine.Find("Jeep01").transform.position);
	}

	[Fact]
	public void UpgradeRaisesTheLiftAndBuysALevel()
	{
		Start();
		BuyShownCar();
		Click("ButtonUpgradeTexture");
		// After 70 frames the lift is above 1.7 and four upgrade offers priced 750 are drawn;
		// Click takes the first one Drawn finds.
		Engine.Frames(70);
		Assert.True(Engine.Find("Lift").transform.position.y > 1.7f);
		Assert.Equal(4, GUI.Drawn.Count(r => r.Caption == "Cr 750"));
		Click("Cr 750");
		Engine.Frame();
		Click("ButtonBuyTexture");
		Engine.Frame();
		Assert.NotNull(Drawn("325HP  #1"));
		Assert.Equal(9250, Data[1]);
		Assert.Equal("2", Saved(18));
		Click("ButtonDoneTexture");
		Engine.Frames(100);
		Assert.True(Engine.Find("Lift").transform.position.y <= 0);
		Assert.NotNull(Drawn("ButtonUpgradeTexture"));
	}

	[Fact]
	public void StartDrivesTheCarOutAndLoadsTheCountries()
	{
		Start();
		BuyShownCar();
		Click("ButtonStartTexture");
		Engine.Frame();
		Assert.Equal(50, Wheel("Jeep01/RealLeftWheel").motorTorque);
		Assert.Equal(50, Wheel("Jeep01/FrontLeftWheel").motorTorque);
		// The save files are deleted while the car drives out, so the checks below prove they are
		// written again once level 8 loads.
		File.Delete(Path.Combine(DataPath, "data001.txt"));
		File.Delete(Path.Combine(DataPath, "recors02.txt"));
		// After 200 frames the garage is still level 0; 50 frames later level 8 has loaded.
		Engine.Frames(200);
		Assert.Equal(0, Engine.Level);
		Engine.Frames(50);
		Assert.Equal(8, Engine.Level);
		Assert.Equal("10000", Saved(1));
		Assert.True(File.Exists(Path.Combine(DataPath, "recors02.txt")));
	}

	[Fact]
	public void InfoButtonLoadsLevelSeven()
	{
		Start();
		Click("  ");
		Assert.Equal(7, Engine.Level);
	}

	[Fact]
	public void ShowroomCarsSetUpDriveWhenChosenAndReportHits()
	{
		Start();
		Assert.Equal(0.16f, Wheel("Jeep01/FrontLeftWheel").suspensionDistance);
		Assert.Equal(42, Wheel("Jeep02/RealRightWheel").suspensionSpring.spring);
		Assert.Equal(0.12f, Wheel("Jeep03/RealLeftWheel").suspensionDistance);
		Assert.Equal(new Vector3(0, -1, 0), Engine.Find("Jeep05").GetComponent<Rigidbody>().centerOfMass);

		// CarGo 1 gives only car one's wheels the torque of 50, and it is reset to 0 before the
		// ground-hit check.
		JSelectMenu.CarGo = 1;
		Engine.Frame();
		Assert.Equal(50, Wheel("Jeep01/RealLeftWheel").motorTorque);
		Assert.Equal(0, Wheel("Jeep02/RealLeftWheel").motorTorque);
		JSelectMenu.CarGo = 0;

		// A ground contact of force 200 on car one's rear wheel makes the menu play its hit sound
		// within two frames.
		Commands.Run("set Jeep01/RealLeftWheel WheelCollider.groundHit.force 200", Console.Out);
		Engine.Frames(2);
		Assert.Contains("RodesHitSound", MenuAudio("RodesHitSound").Played);
	}

	[Fact]
	public void EngineSoundFollowsTheRpmAndTheCameraCirclesTheCar()
	{
		Start();
		Wheel("Jeep01/RealLeftWheel").rpm = 600;
		Engine.Frames(2);
		AudioSource engine = MenuAudio("CarEngineSound");
		Assert.True(engine.loop && engine.isPlaying);
		Assert.InRange(engine.pitch, 1.3f, 1.33f);

		Transform camera = Engine.Find("MenuCamera").transform;
		float before = camera.eulerAngles.y;
		// Over 500 frames the camera's heading goes from between 0 and 20 degrees to about 90, and
		// it stays about 10 units from the showroom across the ground plane.
		Engine.Frames(500);
		Vector3 d = camera.position - GarageScene.Showroom;
		Assert.InRange(before, 0, 20);
		Assert.InRange(camera.eulerAngles.y, 89, 91);
		Assert.InRange((float)Math.Sqrt(d.x * d.x + d.z * d.z), 9.9f, 10.1f);
	}

	[Fact]
	public void BrowsingWrapsAroundTheThreeCars()
	{
		Start();
		// Going back from car one wraps to car three, and going forward from car three wraps to
		// car one.
		Click("ButtonPreviewTexture");
		Engine.Frame();
		Assert.NotNull(Drawn("350HP  #3"));
		Assert.Equal(GarageScene.Showroom, Engine.Find("Jeep03").transform.position);
		Click("ButtonNextTexture");
		Engine.Frame();
		Assert.NotNull(Drawn("300HP  #1"));
		Assert.Equal(GarageScene.Showroom, Engine.Find("Jeep01").transform.position);
	}

	[Theory]
	[InlineData("20000", "Cr 20000")]
	[InlineData("99999", "Cr 35000")]
	public void PriceComesFromTheSaveSlotCappedAtItsDefault(string saved, string shown)
	{
		FILES_DATA.ResetFile();
		string path = Path.Combine(DataPath, "data001.txt");
		string[] lines = File.ReadAllLines(path);
		lines[6] = saved;
		File.WriteAllLines(path, lines);
		Start();
		Assert.NotNull(Drawn(shown));
	}

	[Theory]
	[InlineData(35000, true)]
	[InlineData(34999, false)]
	public void BuyingNeedsTheWholePrice(float credits, bool bought)
	{
		Start();
		// Credits are set after the level has loaded: exactly 35000 buys car one, and one less
		// shows the warning.
		Data[1] = credits;
		Click("ButtonBuyNewTruckTexture");
		Engine.Frame();
		Assert.Equal(bought, Drawn("ButtonBuyTexture") != null);
		Assert.Equal(!bought, Drawn("Not enough CASH !") != null);
	}

	[Theory]
	[InlineData(750, "UPGRADE ENGINE:")]
	[InlineData(749, "WARNING:                      \nNot enough CASH !\n\n ")]
	public void UpgradingNeedsTheWholePrice(float credits, string box)
	{
		Start();
		BuyShownCar();
		Click("ButtonUpgradeTexture");
		Engine.Frames(70);
		// The credits are set after the lift has risen: 750 opens the upgrade box, and 749 shows
		// the warning.
		Data[1] = credits;
		Click("Cr 750");
		Engine.Frame();
		Assert.NotNull(Drawn(box));
	}
}
