/*
 * Keeps player progress in a 70-line text file under Application.persistentDataPath, one integer
 * per line, and each line matches the slot of the shared PlayerCar_SUBARU.FilesDataDim array with
 * the same index. CreateFile writes the default lines only when no file exists. ResetFile
 * overwrites any file with those same defaults. SaveFile writes the array back after capping slots
 * 6 to 17, and ReadFile loads the lines into the array in order. Every method is static, so none
 * of them needs an instance, and ReadFile finds data only once CreateFile, ResetFile or SaveFile
 * has produced the file.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class FILES_DATA : MonoBehaviour
{
	/// <summary>
	/// Every method joins this name to persistentDataPath with a slash, so changing it leaves any
	/// existing save file unread.
	/// </summary>
	[NonSerialized]
	public static string fileName = "data001.txt";

	/// <summary>
	/// ReadFile replaces this with the full save path, whether or not the file exists.
	/// </summary>
	[NonSerialized]
	public static string SaveTestText = "empty";

	public FILES_DATA()
	{
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// Deletes the save file and writes the default sequence, so all progress is lost. File.Delete
	/// does not throw when the file is absent, so this also works on a first run. These 70 lines
	/// must stay identical to CreateFile's and match the count that SaveFile writes.
	/// </summary>
	public static void ResetFile()
	{
		string path = Application.persistentDataPath + "/" + FILES_DATA.fileName;
		File.Delete(path);
		StreamWriter streamWriter = File.CreateText(path);
		// Line order is the array index, so the values at positions 6 to 17 are the same numbers
		// SaveFile uses as caps.
		streamWriter.WriteLine("6");
		streamWriter.WriteLine("45000");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("35000");
		streamWriter.WriteLine("38000");
		streamWriter.WriteLine("40000");
		streamWriter.WriteLine("40000");
		streamWriter.WriteLine("44000");
		streamWriter.WriteLine("44000");
		streamWriter.WriteLine("48000");
		streamWriter.WriteLine("50000");
		streamWriter.WriteLine("50000");
		streamWriter.WriteLine("55000");
		streamWriter.WriteLine("60000");
		streamWriter.WriteLine("65000");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("4");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("4");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("5");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("0");
		// Close flushes the buffered lines to disk.
		streamWriter.Close();
	}

	/// <summary>
	/// Writes the defaults only when no save exists, so calling it on every start leaves earlier
	/// progress untouched.
	/// </summary>
	public static void CreateFile()
	{
		string path = Application.persistentDataPath + "/" + FILES_DATA.fileName;
		if (File.Exists(path))
		{
			return;
		}
		StreamWriter streamWriter = File.CreateText(path);
		streamWriter.WriteLine("6");
		streamWriter.WriteLine("45000");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("35000");
		streamWriter.WriteLine("38000");
		streamWriter.WriteLine("40000");
		streamWriter.WriteLine("40000");
		streamWriter.WriteLine("44000");
		streamWriter.WriteLine("44000");
		streamWriter.WriteLine("48000");
		streamWriter.WriteLine("50000");
		streamWriter.WriteLine("50000");
		streamWriter.WriteLine("55000");
		streamWriter.WriteLine("60000");
		streamWriter.WriteLine("65000");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("4");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("4");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("5");
		streamWriter.WriteLine("3");
		streamWriter.WriteLine("2");
		streamWriter.WriteLine("1");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("0");
		streamWriter.WriteLine("0");
		streamWriter.Close();
	}

	/// <summary>
	/// Rewrites the whole file from FilesDataDim[0] through FilesDataDim[69].
	/// </summary>
	public static void SaveFile()
	{
		string path = Application.persistentDataPath + "/" + FILES_DATA.fileName;
		File.Delete(path);
		StreamWriter streamWriter = File.CreateText(path);
		// The count of 70 must equal the number of default lines, because ReadFile restores
		// exactly as many lines as the file holds.
		for (int i = 0; i < 70; i++)
		{
			// All twelve caps run together on each pass through indices 6 to 17. The first pass,
			// at i = 6, already caps every slot, so the later passes change nothing. The caps
			// change the shared array itself and not only the file: with FilesDataDim[9] = 42000,
			// both the line written and the value kept in memory become 40000.
			if (i >= 6 && i <= 17)
			{
				if (PlayerCar_SUBARU.FilesDataDim[6] > 35000)
				{
					PlayerCar_SUBARU.FilesDataDim[6] = 35000;
				}
				if (PlayerCar_SUBARU.FilesDataDim[7] > 38000)
				{
					PlayerCar_SUBARU.FilesDataDim[7] = 38000;
				}
				if (PlayerCar_SUBARU.FilesDataDim[8] > 40000)
				{
					PlayerCar_SUBARU.FilesDataDim[8] = 40000;
				}
				if (PlayerCar_SUBARU.FilesDataDim[9] > 40000)
				{
					PlayerCar_SUBARU.FilesDataDim[9] = 40000;
				}
				if (PlayerCar_SUBARU.FilesDataDim[10] > 44000)
				{
					PlayerCar_SUBARU.FilesDataDim[10] = 44000;
				}
				if (PlayerCar_SUBARU.FilesDataDim[11] > 44000)
				{
					PlayerCar_SUBARU.FilesDataDim[11] = 44000;
				}
				if (PlayerCar_SUBARU.FilesDataDim[12] > 48000)
				{
					PlayerCar_SUBARU.FilesDataDim[12] = 48000;
				}
				if (PlayerCar_SUBARU.FilesDataDim[13] > 50000)
				{
					PlayerCar_SUBARU.FilesDataDim[13] = 50000;
				}
				if (PlayerCar_SUBARU.FilesDataDim[14] > 50000)
				{
					PlayerCar_SUBARU.FilesDataDim[14] = 50000;
				}
				if (PlayerCar_SUBARU.FilesDataDim[15] > 55000)
				{
					PlayerCar_SUBARU.FilesDataDim[15] = 55000;
				}
				if (PlayerCar_SUBARU.FilesDataDim[16] > 60000)
				{
					PlayerCar_SUBARU.FilesDataDim[16] = 60000;
				}
				if (PlayerCar_SUBARU.FilesDataDim[17] > 65000)
				{
					PlayerCar_SUBARU.FilesDataDim[17] = 65000;
				}
			}
			streamWriter.WriteLine(PlayerCar_SUBARU.FilesDataDim[i]);
		}
		streamWriter.Close();
	}

	/// <summary>
	/// Reads the file line by line into FilesDataDim starting at index 0, so line n becomes slot n.
	/// When the file is missing, the array keeps its current values.
	/// </summary>
	public static void ReadFile()
	{
		string path = Application.persistentDataPath + "/" + FILES_DATA.fileName;
		FILES_DATA.SaveTestText = path;
		if (File.Exists(path))
		{
			using StreamReader streamReader = new StreamReader(path);
			string line = streamReader.ReadLine();
			int index = 0;
			while (line != null)
			{
				// Every line must hold integer text, which the writers in this class always
				// produce.
				PlayerCar_SUBARU.FilesDataDim[index] = int.Parse(line);
				line = streamReader.ReadLine();
				index++;
			}
			streamReader.Close();
		}
	}
}
