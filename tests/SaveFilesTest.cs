/*
 * Runs the three save routines directly, with no scene loaded: each creates its default file,
 * reads it into the static arrays of PlayerCar_SUBARU, and saves those arrays back. FILES and
 * FILES_DATA write into DataPath, but NEW_FILES0 writes to the working directory, so its calls run
 * inside InDataPath. Tests change the arrays between a save and a read, which shows that the
 * values came back from the file.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The save files: FILES (recors02.txt), FILES_DATA (data001.txt) and NEW_FILES0 (recors.txt).
public class SaveFilesTest : GameTest
{
	string Records { get { return Path.Combine(DataPath, "recors02.txt"); } }

	string Progress { get { return Path.Combine(DataPath, "data001.txt"); } }

	// NEW_FILES0 names its file without a folder, so it lands in the current directory.
	void InDataPath(Action act)
	{
		string old = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(DataPath);
		try
		{
			act();
		}
		finally
		{
			// Restored in finally so that a failed assert doesn't leave later tests in DataPath.
			Directory.SetCurrentDirectory(old);
		}
	}

	[Fact]
	public void RecordsFileIsCreatedReadAndSavedBack()
	{
		FILES.CreateFile();
		string[] lines = File.ReadAllLines(Records);
		Assert.Equal(60, lines.Length);
		Assert.Equal("99:99:99 99:99:99 00:41:01 no", lines[0]);
		// CreateFile fills the targets even before any ReadFile.
		Assert.Equal("00:41:01", PlayerCar_SUBARU.Recors3Ckeck[0]);
		FILES.ReadFile();
		Assert.Equal("99:99:99", PlayerCar_SUBARU.Recors1[0]);
		// Recors3 holds the targets; stage 2's target is 00:59:02.
		Assert.Equal("00:59:02", PlayerCar_SUBARU.Recors3[1]);
		Assert.Equal("no", PlayerCar_SUBARU.OkNoPinakas[0]);

		// A won stage 1, as the finish stores it.
		PlayerCar_SUBARU.Recors1[0] = "00:30:00";
		PlayerCar_SUBARU.OkNoPinakas[0] = "ok";
		FILES.SaveFile();
		Assert.Equal("00:30:00 99:99:99 00:41:01 ok", File.ReadAllLines(Records)[0]);
		// The memory value is spoiled first, so the read must restore it from the file.
		PlayerCar_SUBARU.Recors1[0] = "x";
		FILES.ReadFile();
		Assert.Equal("00:30:00", PlayerCar_SUBARU.Recors1[0]);
		Assert.Equal("ok", PlayerCar_SUBARU.OkNoPinakas[0]);
	}

	[Fact]
	public void ProgressFileIsCreatedReadAndSavedBack()
	{
		FILES_DATA.CreateFile();
		Assert.Equal(70, File.ReadAllLines(Progress).Length);
		FILES_DATA.ReadFile();
		float[] d = PlayerCar_SUBARU.FilesDataDim;
		// Slot 0 is the rate countdown (6), slot 1 the credits (45000), and slots 6 and 7 car
		// prices.
		Assert.Equal(new float[] { 6, 45000, 1 }, d[0..3]);
		Assert.Equal(35000, d[6]);
		Assert.Equal(38000, d[7]);
		// Engine, suspension, wheel and brake levels of car 1, then car 2.
		Assert.Equal(new float[] { 1, 1, 1, 1, 2, 2, 1, 1 }, d[18..26]);

		d[1] = 10000;
		d[18] = 2;
		FILES_DATA.SaveFile();
		// Cleared so that the read has to bring both values back.
		d[1] = d[18] = 0;
		FILES_DATA.ReadFile();
		Assert.Equal(10000, d[1]);
		Assert.Equal(2, d[18]);
	}

	[Fact]
	public void OldRecordsFileIsCreatedAndRead()
	{
		InDataPath(() =>
		{
			NEW_FILES0.CreateFile();
			Assert.Equal(2, File.ReadAllLines(Path.Combine(DataPath, "recors.txt")).Length);
			NEW_FILES0.ReadFile();
		});
		// NEW_FILES0.ReadFile fills the same Recors arrays that FILES uses.
		Assert.Equal("01:02:03", PlayerCar_SUBARU.Recors1[0]);
		Assert.Equal("04:05:06", PlayerCar_SUBARU.Recors2[0]);
		Assert.Equal("07:08:01", PlayerCar_SUBARU.Recors3[0]);
		Assert.Equal("00:00:02", PlayerCar_SUBARU.Recors3[1]);
	}

	[Fact]
	public void RecordsSaveGivesAStageWithoutRecordItsTargetTimeAndNo()
	{
		FILES.CreateFile();
		FILES.ReadFile();
		// Stage 2 has no record, yet its target and mark were changed in memory.
		PlayerCar_SUBARU.Recors3[1] = "00:00:01";
		PlayerCar_SUBARU.OkNoPinakas[1] = "ok";
		PlayerCar_SUBARU.Recors2[1] = "00:50:00";
		FILES.SaveFile();
		// A stage whose best 1 is still 99:99:99 is written with its default target and no,
		// whatever memory held; best 2 is written as it is.
		Assert.Equal("99:99:99 00:50:00 00:59:02 no", File.ReadAllLines(Records)[1]);
	}

	[Fact]
	public void ProgressSaveCapsCarPricesInFileAndMemory()
	{
		FILES_DATA.CreateFile();
		string[] defaults = File.ReadAllLines(Progress);
		float[] d = PlayerCar_SUBARU.FilesDataDim;
		// Slots 6 to 18 are set to 99999, then slot 6 is set to 0.
		for (int i = 6; i <= 18; i++) d[i] = 99999;
		d[6] = 0;
		FILES_DATA.SaveFile();
		string[] saved = File.ReadAllLines(Progress);
		// An owned car (0) stays owned; every other price falls back to its default.
		Assert.Equal("0", saved[6]);
		// Slots 7 to 17 fall back to their defaults in both the file and the array; slot 18, an
		// upgrade level, keeps 99999.
		for (int i = 7; i <= 17; i++)
		{
			Assert.Equal(defaults[i], saved[i]);
			Assert.Equal(defaults[i], d[i].ToString());
		}
		Assert.Equal("99999", saved[18]);
	}

	[Fact]
	public void CreateFileKeepsAnExistingFile()
	{
		File.WriteAllText(Records, "00:30:00 99:99:99 00:41:01 ok\n");
		File.WriteAllText(Progress, "3\n");
		FILES.CreateFile();
		FILES_DATA.CreateFile();
		// Files that already exist are kept exactly, even when they are a single line.
		Assert.Equal("00:30:00 99:99:99 00:41:01 ok\n", File.ReadAllText(Records));
		Assert.Equal("3\n", File.ReadAllText(Progress));
		// The target times are set even so.
		Assert.Equal("00:59:02", PlayerCar_SUBARU.Recors3Ckeck[1]);

		InDataPath(() =>
		{
			File.WriteAllText("recors.txt", "11:11:11 22:22:22 33:33:33\n");
			NEW_FILES0.CreateFile();
			Assert.Equal("11:11:11 22:22:22 33:33:33\n", File.ReadAllText("recors.txt"));
		});
	}

	[Fact]
	public void ResetFileRewritesTheDefaults()
	{
		FILES.CreateFile();
		FILES_DATA.CreateFile();
		// The defaults are captured before any change, for comparison after the reset.
		string records = File.ReadAllText(Records), progress = File.ReadAllText(Progress);
		FILES.ReadFile();
		PlayerCar_SUBARU.Recors1[0] = "00:30:00";
		FILES.SaveFile();
		PlayerCar_SUBARU.FilesDataDim[1] = 1;
		FILES_DATA.SaveFile();

		FILES.ResetFile();
		FILES_DATA.ResetFile();
		// Reset writes the same text as a fresh CreateFile and drops the saved changes.
		Assert.Equal(records, File.ReadAllText(Records));
		Assert.Equal(progress, File.ReadAllText(Progress));
	}
}
