/*
 * Keeps a 60-line text table in the platform's persistent data folder and moves it to and from
 * static arrays on PlayerCar_SUBARU. Each line holds three eight-character colon-separated fields
 * and a short flag, separated by single spaces. CreateFile seeds default rows only when the file
 * is missing, and ResetFile always overwrites it with the same rows. ReadFile loads each line into
 * Recors1, Recors2, Recors3 and OkNoPinakas by row index, and SaveFile writes 60 rows back from
 * those arrays. ReadFile, or other code that fills the arrays, has to run before SaveFile, because
 * SaveFile reads the first two characters of every Recors1 entry.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class FILES : MonoBehaviour {

    /// <summary>
    /// Every method here joins this name to Application.persistentDataPath with a "/", so changing
    /// it at runtime redirects all later reads and writes to another file.
    /// </summary>
    static public string  fileName = "recors02.txt";
    /// <summary>
    /// ReadFile overwrites this with the full file path on every call, before it checks whether the
    /// file exists, so after any ReadFile call it never holds its starting text.
    /// </summary>
    static  public string SaveTestText ="empty";

	public void Start () {

	}

    /// <summary>
    /// Rewrites the file with the default rows whether or not it already exists. It does not touch
    /// the PlayerCar_SUBARU arrays, so in-memory data stays as it was until ReadFile runs again.
    /// </summary>
    static public void ResetFile(){

        string path = Application.persistentDataPath +"/"+ fileName;
        // File.Delete does not throw when the file is missing, so a first-time reset still works;
        // File.CreateText would also truncate an existing file.
        File.Delete(path);
        StreamWriter sw = File.CreateText(path);

        // Each row is 29 characters: field one at columns 0-7, a space, field two at 9-16, a
        // space, field three at 18-25, a space, and the flag at 27-28. ReadFile's Substring
        // offsets depend on exactly this layout.
        sw.WriteLine("99:99:99 99:99:99 00:41:01 no");
        sw.WriteLine("99:99:99 99:99:99 00:59:02 no");
        sw.WriteLine("99:99:99 99:99:99 02:10:03 no");
        sw.WriteLine("99:99:99 99:99:99 03:55:04 no");
        sw.WriteLine("99:99:99 99:99:99 00:32:05 no");
        sw.WriteLine("99:99:99 99:99:99 00:41:06 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:07 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:08 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:09 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:10 no");

        sw.WriteLine("99:99:99 99:99:99 99:00:11 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:12 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:13 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:14 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:15 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:16 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:17 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:18 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:19 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:20 no");

        sw.WriteLine("99:99:99 99:99:99 99:00:21 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:22 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:23 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:24 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:25 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:26 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:27 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:28 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:29 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:30 no");

        sw.WriteLine("99:99:99 99:99:99 99:08:31 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:32 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:33 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:34 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:35 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:36 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:37 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:38 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:39 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:40 no");

        sw.WriteLine("99:99:99 99:99:99 99:08:41 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:42 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:43 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:44 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:45 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:46 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:47 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:48 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:49 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:50 no");

        sw.WriteLine("99:99:99 99:99:99 99:08:51 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:52 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:53 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:54 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:55 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:56 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:57 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:58 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:59 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:60 no");

        // Closing the writer flushes the buffered lines; without it the file could be left empty
        // or partly written.
        sw.Close();

    }
	/// <summary>
	/// Fills Recors3Ckeck slots 0-59 with default third fields every time it is called, then writes
	/// the default file only if none exists yet, so an existing file is never overwritten here.
	/// </summary>
	static public void  CreateFile (){

        // SaveFile writes these values as the third field for any row whose first field starts
        // with "99", so they must be set before SaveFile runs even when the file already exists.
        PlayerCar_SUBARU.Recors3Ckeck[0] ="00:41:01";
        PlayerCar_SUBARU.Recors3Ckeck[1] = "00:59:02";
        PlayerCar_SUBARU.Recors3Ckeck[2] = "02:10:03";
        PlayerCar_SUBARU.Recors3Ckeck[3] = "03:55:04";
        PlayerCar_SUBARU.Recors3Ckeck[4] = "00:32:05";
        PlayerCar_SUBARU.Recors3Ckeck[5] = "00:41:06";

        PlayerCar_SUBARU.Recors3Ckeck[6] = "99:00:07";
        PlayerCar_SUBARU.Recors3Ckeck[7] = "99:00:08";
        PlayerCar_SUBARU.Recors3Ckeck[8] = "99:00:09";
        PlayerCar_SUBARU.Recors3Ckeck[9] = "99:00:10";

        PlayerCar_SUBARU.Recors3Ckeck[10] = "99:00:11";
        PlayerCar_SUBARU.Recors3Ckeck[11] = "99:00:12";
        PlayerCar_SUBARU.Recors3Ckeck[12] = "99:00:13";
        PlayerCar_SUBARU.Recors3Ckeck[13] = "99:00:14";
        PlayerCar_SUBARU.Recors3Ckeck[14] = "99:00:15";
        PlayerCar_SUBARU.Recors3Ckeck[15] = "99:00:16";
        PlayerCar_SUBARU.Recors3Ckeck[16] = "99:00:17";
        PlayerCar_SUBARU.Recors3Ckeck[17] = "99:00:18";
        PlayerCar_SUBARU.Recors3Ckeck[18] = "99:00:19";
        PlayerCar_SUBARU.Recors3Ckeck[19] = "99:00:20";

        PlayerCar_SUBARU.Recors3Ckeck[20] = "99:00:21";
        PlayerCar_SUBARU.Recors3Ckeck[21] = "99:00:22";
        PlayerCar_SUBARU.Recors3Ckeck[22] = "99:00:23";
        PlayerCar_SUBARU.Recors3Ckeck[23] = "99:00:24";
        PlayerCar_SUBARU.Recors3Ckeck[24] = "99:00:25";
        PlayerCar_SUBARU.Recors3Ckeck[25] = "99:00:26";
        PlayerCar_SUBARU.Recors3Ckeck[26] = "99:00:27";
        PlayerCar_SUBARU.Recors3Ckeck[27] = "99:00:28";
        PlayerCar_SUBARU.Recors3Ckeck[28] = "99:00:29";
        PlayerCar_SUBARU.Recors3Ckeck[29] = "99:00:30";

        PlayerCar_SUBARU.Recors3Ckeck[30] = "99:00:31";
        PlayerCar_SUBARU.Recors3Ckeck[31] = "99:00:32";
        PlayerCar_SUBARU.Recors3Ckeck[32] = "99:00:33";
        PlayerCar_SUBARU.Recors3Ckeck[33] = "99:00:34";
        PlayerCar_SUBARU.Recors3Ckeck[34] = "99:00:35";
        PlayerCar_SUBARU.Recors3Ckeck[35] = "99:00:36";
        PlayerCar_SUBARU.Recors3Ckeck[36] = "99:00:37";
        PlayerCar_SUBARU.Recors3Ckeck[37] = "99:00:38";
        PlayerCar_SUBARU.Recors3Ckeck[38] = "99:00:39";
        PlayerCar_SUBARU.Recors3Ckeck[39] = "99:00:40";

        PlayerCar_SUBARU.Recors3Ckeck[40] = "99:00:41";
        PlayerCar_SUBARU.Recors3Ckeck[41] = "99:00:42";
        PlayerCar_SUBARU.Recors3Ckeck[42] = "99:00:43";
        PlayerCar_SUBARU.Recors3Ckeck[43] = "99:00:44";
        PlayerCar_SUBARU.Recors3Ckeck[44] = "99:00:45";
        PlayerCar_SUBARU.Recors3Ckeck[45] = "99:00:46";
        PlayerCar_SUBARU.Recors3Ckeck[46] = "99:00:47";
        PlayerCar_SUBARU.Recors3Ckeck[47] = "99:00:48";
        PlayerCar_SUBARU.Recors3Ckeck[48] = "99:00:49";
        PlayerCar_SUBARU.Recors3Ckeck[49] = "99:00:50";

        PlayerCar_SUBARU.Recors3Ckeck[50] = "99:00:51";
        PlayerCar_SUBARU.Recors3Ckeck[51] = "99:00:52";
        PlayerCar_SUBARU.Recors3Ckeck[52] = "99:00:53";
        PlayerCar_SUBARU.Recors3Ckeck[53] = "99:00:54";
        PlayerCar_SUBARU.Recors3Ckeck[54] = "99:00:55";
        PlayerCar_SUBARU.Recors3Ckeck[55] = "99:00:56";
        PlayerCar_SUBARU.Recors3Ckeck[56] = "99:00:57";
        PlayerCar_SUBARU.Recors3Ckeck[57] = "99:00:58";
        PlayerCar_SUBARU.Recors3Ckeck[58] = "99:00:59";
        PlayerCar_SUBARU.Recors3Ckeck[59] = "99:00:60";



       	string path =Application.persistentDataPath +"/"+ fileName;
		// This check comes after the array assignments, so Recors3Ckeck is filled even when this
		// early return is taken.
		if ( File.Exists(path) ) 
		return;
		
		StreamWriter sw = File.CreateText(path);

		sw.WriteLine("99:99:99 99:99:99 00:41:01 no");
        sw.WriteLine("99:99:99 99:99:99 00:59:02 no");
        sw.WriteLine("99:99:99 99:99:99 02:10:03 no");
        sw.WriteLine("99:99:99 99:99:99 03:55:04 no");
		sw.WriteLine("99:99:99 99:99:99 00:32:05 no");
        sw.WriteLine("99:99:99 99:99:99 00:41:06 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:07 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:08 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:09 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:10 no");

        sw.WriteLine("99:99:99 99:99:99 99:00:11 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:12 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:13 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:14 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:15 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:16 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:17 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:18 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:19 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:20 no");

		sw.WriteLine("99:99:99 99:99:99 99:00:21 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:22 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:23 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:24 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:25 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:26 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:27 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:28 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:29 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:30 no");

        sw.WriteLine("99:99:99 99:99:99 99:08:31 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:32 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:33 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:34 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:35 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:36 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:37 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:38 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:39 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:40 no");

        sw.WriteLine("99:99:99 99:99:99 99:08:41 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:42 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:43 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:44 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:45 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:46 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:47 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:48 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:49 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:50 no");

        sw.WriteLine("99:99:99 99:99:99 99:08:51 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:52 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:53 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:54 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:55 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:56 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:57 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:58 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:59 no");
        sw.WriteLine("99:99:99 99:99:99 99:00:60 no");

		sw.Close();
	}
	
	/// <summary>
	/// Replaces the file with 60 rows built from the PlayerCar_SUBARU arrays. Slots 0-59 of
	/// Recors1, Recors2, Recors3, Recors3Ckeck and OkNoPinakas must all be readable, and each
	/// Recors1 entry must be a non-null string of at least two characters, or the cast or Substring
	/// call throws.
	/// </summary>
	static public void  SaveFile (){

        string path =Application.persistentDataPath +"/"+ fileName;
        // Deleting before CreateText leaves no trace of the old contents. If writing then fails
        // partway, the earlier file is already gone.
        File.Delete(path);
        StreamWriter sw = File.CreateText(path);

		// The row count is fixed at 60 and does not depend on how many lines ReadFile loaded.
		for (var i =0;i<60 ; i ++){
            
            string record = (string) PlayerCar_SUBARU.Recors1[i];
            // The first two characters decide which source supplies the third field and the flag.
            string recordPrefix = record.Substring(0,2);
          
            // For example, with Recors1[3] = "99:99:99" the row becomes Recors1[3], Recors2[3],
            // Recors3Ckeck[3] and the literal "no", so Recors3[3] and OkNoPinakas[3] are ignored.
            // With Recors1[3] = "00:41:01" the row uses Recors3[3] and OkNoPinakas[3] instead.
            if (recordPrefix=="99") sw.WriteLine(PlayerCar_SUBARU.Recors1[i]+ " "+PlayerCar_SUBARU.Recors2[i]+ " "+PlayerCar_SUBARU.Recors3Ckeck[i]+ " no");
		   else          sw.WriteLine(PlayerCar_SUBARU.Recors1[i]+ " "+PlayerCar_SUBARU.Recors2[i]+ " "+PlayerCar_SUBARU.Recors3[i]+ " "+PlayerCar_SUBARU.OkNoPinakas[i]);
        }
        // Flushes and releases the file so that a later ReadFile sees all 60 rows.
        sw.Close();
	}
		/// <summary>
		/// Parses the file line by line into the four PlayerCar_SUBARU arrays at the same row
		/// index. If the file is missing it returns without changing any array, so the previous
		/// in-memory values remain.
		/// </summary>
		static public void ReadFile() {

		string s1 = string.Empty;
        string s2 = string.Empty;
        string s3 = string.Empty;
        string s4 = string.Empty;


        string path =Application.persistentDataPath +"/"+ fileName;
        // Exposes the resolved path through SaveTestText before the existence check.
        SaveTestText = path;

        if ( File.Exists(path) ) {

            using StreamReader sr = new StreamReader(path);
            string line = sr.ReadLine();
            int ii = 0;

            // The loop stops at the first null from ReadLine, so the row count follows the file. A
            // file with more lines than the arrays hold would index past their end.
            for (ii=0; line != null; ii++){

                // Fixed offsets match the 29-character layout written by ResetFile and CreateFile.
                // Any line shorter than 29 characters makes Substring throw
                // ArgumentOutOfRangeException partway through loading, leaving earlier rows
                // already stored.
                s1 = line.Substring(0, 8);  // R1
                s2 = line.Substring(9, 8);  // R2
                s3 = line.Substring(18, 8); // R3
                s4 = line.Substring(27, 2); // OK NO

                // Row ii of the file always lands in slot ii of all four arrays, which keeps the
                // columns aligned for SaveFile.
                PlayerCar_SUBARU.Recors1[ii] = s1;
                PlayerCar_SUBARU.Recors2[ii] = s2;
                PlayerCar_SUBARU.Recors3[ii] = s3;
                PlayerCar_SUBARU.OkNoPinakas[ii] = s4;
			    
			    // Reading the next line at the end of the body lets the loop condition detect end
			    // of file before any parsing.
			    line = sr.ReadLine();
		    }
            // The using declaration would also dispose the reader when the block ends; Close
            // releases it earlier, right after the last line.
            sr.Close();
        } 
		
		

		else{
			
			return;
			}
    }
}
