/*
 * Drives the garage-area menus (info, country select, stage select, the pre-race screen and coming
 * soon) by loading levels, running frames and clicking drawn GUI items, then checks the level that
 * loads, the links opened and the two save files. Most tests first load level 0 through
 * AfterGarage, so that the records and progress files exist and have been read. Choices pass
 * between levels through JSelectMenu statics such as WhatCountrySelect and PistaSelect, so tests
 * set those before loading. Scripts that no scene places run through Own, each on an object of its
 * own.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The menus around the garage, through the example's scenes and the frame loop.
public class MenusTest : GameTest
{
	/// <summary>
	/// Path of the records file that FILES writes.
	/// </summary>
	string Records { get { return Path.Combine(DataPath, "recors02.txt"); } }

	string Data { get { return Path.Combine(DataPath, "data001.txt"); } }

	// The garage (level 0) creates and reads both save files and sets the version's settings.
	static void AfterGarage()
	{
		Load(0);
	}

	static void Load(int level)
	{
		Engine.LoadLevel(level);
		// One frame after loading lets the new scene draw, so Drawn and Click find its items
		// straight away.
		Engine.Frame();
	}

	// A script that no scene places, on an object of its own.
	static void Own<T>() where T : MonoBehaviour
	{
		// The object also carries an AudioSource, and the frame that follows runs the script once
		// so its buttons are drawn.
		Scenes.Placeholders(OwnObject.Make<T>(typeof(T).Name, typeof(AudioSource)));
		Engine.Frame();
	}

	static string Text(string name)
	{
		return Engine.Find(name).GetComponent<GUIText>().text;
	}

	static int Locks()
	{
		// Counts the lock textures drawn in the last frame: fresh records give 5, and one more
		// stage marked ok gives 4.
		return GUI.Drawn.Count(r => r.texture == "StageLockTexture");
	}

	[Fact]
	public void InfoShowsCreditsSlidesStoreIconsInAndGoesBack()
	{
		AfterGarage();
		Load(7);
		// Exactly one box is drawn, and it holds the credits text.
		Assert.StartsWith("Credits :", GUI.Drawn.Single(r => r.kind == "box").text);
		Assert.Null(Drawn("icon1"));
		float x = Drawn("icon2").rect.x;
		Engine.Frames(200);
		// The icons slide in: after 200 frames icon2 has moved more than 100 to the right.
		Assert.True(Drawn("icon2").rect.x > x + 100);
		Click("icon2");
		Click("icon3");
		// Each icon click opens its link once, in click order.
		Assert.Equal(new[] { "https://store.example/android/app-two", "https://store.example/android/app-three" }, Engine.Urls);
		// With AllLevelUnLockAndMoneyButton not set to 1, the reset buttons are not drawn.
		Assert.Null(Drawn("Reset RECOR"));
		Click("ButtonBackTexture");
		Assert.Equal(0, Engine.Level);
	}

	[Fact]
	public void TestModeResetsRewriteTheFilesAndLoadTheGarage()
	{
		AfterGarage();
		JSelectMenu.AllLevelUnLockAndMoneyButton = 1;
		// Both files are emptied so that the checks below can tell which reset rewrote which file.
		File.WriteAllText(Records, "");
		File.WriteAllText(Data, "");
		Load(7);
		Click("Reset RECOR");
		Assert.Equal(0, Engine.Level);
		// Reset RECOR rewrites only the records file, back to its default first line; the emptied
		// progress file stays empty.
		Assert.Equal("99:99:99 99:99:99 00:41:01 no", File.ReadLines(Records).First());
		Assert.Equal("", File.ReadAllText(Data));
		Load(7);
		Click("Reset BUY");
		Assert.Equal(0, Engine.Level);
		// Reset BUY rewrites the progress file, and its credits line is back to 45000.
		Assert.Equal("45000", File.ReadLines(Data).ElementAt(1));
	}

	[Fact]
	public void OldInfoOpensItsNamedLinksAndGoesBack()
	{
		// Set before the script first runs; with it at 1, the named buttons open the links checked
		// below.
		JSelectMenu.IosOrAndroid = 1;
		Own<JSelectInfoBackOld>();
		Click("4x4 iMania");
		Click("Metal Detector");
		Click("TopFighter");
		Assert.Equal(new[] { "http://store.example/ios/app-one", "http://store.example/ios/app-four", "http://store.example/ios/app-five" }, Engine.Urls);
		Click("Back");
		Assert.Equal(0, Engine.Level);
	}

	[Fact]
	public void CountrySelectPicksTheFirstCountry()
	{
		AfterGarage();
		Load(8);
		Assert.NotNull(Drawn("Lite"));
		// Country 2 does not open anything: the level stays 8 and the click only plays the sound
		// once.
		Click("Country02Texture");
		Assert.Equal(8, Engine.Level);
		Assert.Single(Engine.Find("JSelectCountry").GetComponent<AudioSource>().Played);
		// Country 1 stores 1 in WhatCountrySelect and opens stage select (level 9).
		Click("Country01Texture");
		Assert.Equal(1, JSelectMenu.WhatCountrySelect);
		Assert.Equal(9, Engine.Level);
		Load(8);
		Click("ButtonBackTexture");
		Assert.Equal(0, Engine.Level);
	}

	[Fact]
	public void DragOrKeyScrollsWithEasingAndCardClickIsIgnoredMeanwhile()
	{
		AfterGarage();
		Load(8);
		float x = Drawn("Country01Texture").rect.x;
		// A touch moved 30 to the right scrolls the cards 5.4 in one frame.
		Engine.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(30, 0) });
		Engine.Frame();
		Assert.Equal(x + 5.4f, Drawn("Country01Texture").rect.x, 3);
		// A card click while a touch is moving or resting is ignored, so the level stays 8.
		Click("Country01Texture");
		Engine.SetTouches(new Touch { phase = TouchPhase.Stationary });
		Click("Country01Texture");
		Assert.Equal(8, Engine.Level);
		Engine.SetTouches();
		// After 10 frames of holding left, each frame moves the cards 2 to the left, and a click
		// in that time is still ignored.
		Engine.SetKey("left", true);
		Engine.Frames(10);
		x = Drawn("Country01Texture").rect.x;
		Engine.Frame();
		Assert.Equal(x - 2, Drawn("Country01Texture").rect.x, 3);
		Click("Country01Texture");
		Assert.Equal(8, Engine.Level);
		Engine.SetKey("left", false);
		// After the key is released the cards keep moving left in shrinking steps: the first step
		// is larger than the third, and the third is still above 0.
		float[] xs = new float[4];
		for (int i = 0; i < 4; i++)
		{
			Engine.Frame();
			xs[i] = Drawn("Country01Texture").rect.x;
		}
		Assert.True(xs[0] - xs[1] > xs[2] - xs[3] && xs[2] - xs[3] > 0);
		// Four frames after the release the click is accepted and loads level 9.
		Click("Country01Texture");
		Assert.Equal(9, Engine.Level);
	}

	[Fact]
	public void OldCountrySelectPicksGreeceOrItaly()
	{
		// Each click loads another level, so the script is placed again before every click.
		Own<JSelectCountry1>();
		Click("GREECE");
		Assert.Equal(1, JSelectMenu.WhatCountrySelect);
		Assert.Equal(9, Engine.Level);
		Own<JSelectCountry1>();
		Click("ITALY");
		Assert.Equal(2, JSelectMenu.WhatCountrySelect);
		Assert.Equal(10, Engine.Level);
		Own<JSelectCountry1>();
		Click("Back");
		Assert.Equal(0, Engine.Level);
	}

	[Fact]
	public void StageOneIsOpenAndLoadsTheRace()
	{
		AfterGarage();
		JSelectMenu.WhatCountrySelect = 1;
		Load(9);
		// With fresh records only stage 1 is open; its click stores PistaSelect 1 and loads the
		// pre-race screen (level 1).
		Assert.Equal(5, Locks());
		Click("Stage01Texture");
		Assert.Equal(1, JSelectMenu.PistaSelect);
		Assert.Equal(1, Engine.Level);
	}

	// Stage n opens only once stage n-1 is marked "ok" in the records file; a locked one loads nothing.
	[Fact]
	public void EachStageUnlocksOnlyByThePreviousOne()
	{
		AfterGarage();
		JSelectMenu.WhatCountrySelect = 1;
		for (int n = 2; n <= 6; n++)
		{
			// Reset and read again on every pass, so only one stage at a time is ever marked ok.
			FILES.ResetFile();
			FILES.ReadFile();
			Load(9);
			Click("Stage0" + n + "Texture");
			// Stage n is still locked here, so the click leaves the level at 9.
			Assert.Equal(9, Engine.Level);
			string[] lines = File.ReadAllLines(Records);
			// Line n-2 holds stage n-1; its mark changes from no to ok.
			lines[n - 2] = lines[n - 2].Replace(" no", " ok");
			File.WriteAllLines(Records, lines);
			// Read back so that the marks in memory match the edited file before level 9 draws.
			FILES.ReadFile();
			Load(9);
			Assert.Equal(4, Locks());
			Click("Stage0" + n + "Texture");
			Assert.Equal(n, JSelectMenu.PistaSelect);
			Assert.Equal(1, Engine.Level);
		}
	}

	[Fact]
	public void BeforeTheRaceShowsTimesAndRaceLoadsTheStage()
	{
		AfterGarage();
		JSelectMenu.PistaSelect = 1;
		Load(1);
		// A best time of 99:99:99 shows as --:--.--, and the target 00:41:01 is the time to beat.
		Assert.Equal("Best time 1:  --:--.--", Text("RecorText1"));
		Assert.Equal("Beat Time ->  00:41:01 to UNLOCK next Stage", Text("RecorText3"));
		// The three prize labels are the target less 4 and 2 seconds, and the target itself:
		// 37.01, 39.01 and 41.01.
		Assert.NotNull(Drawn(" 00:37.01 YouWin1osTexture"));
		Assert.NotNull(Drawn(" 00:39.01 YouWin2osTexture"));
		Assert.NotNull(Drawn(" 00:41.01 YouWin3osTexture"));
		// Cancel goes back to country select (level 8).
		Click("ButtonCancelTexture");
		Assert.Equal(8, Engine.Level);
		// Loading level 1 reads this one-line file again, so stage 1's new best time shows.
		File.WriteAllLines(Records, new[] { "00:35:10 99:99:99 00:41:01 ok" });
		Load(1);
		Assert.Equal("Best time 1:  00:35:10", Text("RecorText1"));
		Assert.Equal("Best time 2:  --:--.--", Text("RecorText2"));
		Click("ButtonRaceTexture");
		// Race loads level 9 + stage, which is 10 for stage 1.
		Assert.NotNull(Drawn("Loading   20"));
		Assert.Equal(10, Engine.Level);
	}

	// The last stage this version has (6) races on level 15; past it Race goes to coming soon.
	[Fact]
	public void RaceLoadsTheLastStageOrComingSoonPastIt()
	{
		AfterGarage();
		// Stage 6 loads 9 + 6 = 15; stage 7 goes to level 2, the coming soon screen.
		foreach ((int stage, int level) in new[] { (6, 15), (7, 2) })
		{
			JSelectMenu.PistaSelect = stage;
			Load(1);
			Click("ButtonRaceTexture");
			Assert.Equal(level, Engine.Level);
		}
	}

	// Each visit counts slot 0 down from 6; at 0 the rate box asks, and each answer sets the next count.
	[Fact]
	public void RateCountdownAndItsThreeAnswers()
	{
		AfterGarage();
		JSelectMenu.PistaSelect = 1;
		for (int visit = 1; visit <= 5; visit++)
		{
			Load(1);
			Assert.Null(Drawn("ButtonRateTexture"));
			Assert.Equal((6 - visit).ToString(), File.ReadLines(Data).First());
		}
		Load(1);
		Assert.NotNull(Drawn("ButtonRateTexture"));
		Assert.Null(Drawn("ButtonRaceTexture"));
		Assert.Equal("2", File.ReadLines(Data).First());
		foreach ((string answer, string count, string credits) in new[] { ("ButtonRateTexture", "120", "65000"), ("ButtonLaterTexture", "16", "45000"), ("ButtonNoThanksTexture", "120", "45000") })
		{
			// Each answer starts from count 1 and 45000 credits, so the next visit brings the box
			// up again.
			PlayerCar_SUBARU.FilesDataDim[0] = 1;
			PlayerCar_SUBARU.FilesDataDim[1] = 45000;
			FILES_DATA.SaveFile();
			Engine.Urls.Clear();
			Load(1);
			Click(answer);
			Engine.Frame();
			Assert.NotNull(Drawn("ButtonRaceTexture"));
			// Rate gives 120 and adds 20000 credits (45000 to 65000), Later gives 16, and No
			// Thanks gives 120 with no credits.
			Assert.Equal(new[] { count, credits }, File.ReadLines(Data).Take(2));
			// Only Rate opens the store page.
			Assert.Equal(answer == "ButtonRateTexture" ? 1 : 0, Engine.Urls.Count(u => u.Contains("play.google.com")));
		}
	}

	[Fact]
	public void ComingSoonShowsTheMessageAndGoesBack()
	{
		// Coming soon loads without AfterGarage, so it needs no save files.
		Load(2);
		Assert.NotNull(Drawn("Rate it for more updates !"));
		Click("ButtonBackTexture");
		Assert.Equal(0, Engine.Level);
	}
}
