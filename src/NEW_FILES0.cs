/*
 * Creates and reads a small text table of three eight-character fields per line, storing each row
 * into Recors1, Recors2 and Recors3 on PlayerCar_SUBARU. The file name has no directory, so both
 * methods resolve it against the process's current working directory, not the persistent data
 * folder.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class NEW_FILES0 : MonoBehaviour {

    static  public string fileName = "recors.txt";

    public void Start () {
	}
	static public void  CreateFile (){

		// An existing file is left as it is; the two sample lines are written only on first
		// creation.
		if ( File.Exists(fileName) ) 
		return;
		
		StreamWriter sw = File.CreateText(fileName);
		
		// These lines are 26 characters long and have no flag column, so FILES.ReadFile's read at
		// column 27 would throw on them.
		sw.WriteLine("01:02:03 04:05:06 07:08:01");
		sw.WriteLine("02:02:00 00:00:00 00:00:02");
		print("write file");
		sw.Close();
	}
	
	static public void ReadFile() {

		string s1 = string.Empty;
        string s2 = string.Empty;
        string s3 = string.Empty;



        if (File.Exists(fileName)) {
            
			
         	using StreamReader sr = File.OpenText(fileName);
			  string line = sr.ReadLine();
            int ii = 0;
            for (ii=0; line != null; ii++){
                // These offsets require at least 26 characters per line. OkNoPinakas is never
                // written here, so it keeps whatever values it held before.
                s1 = line.Substring(0,8);
                s2 = line.Substring(9,8);
                s3 = line.Substring(18,8);

                PlayerCar_SUBARU.Recors1[ii] = s1;
                PlayerCar_SUBARU.Recors2[ii] = s2;
                PlayerCar_SUBARU.Recors3[ii] = s3;

                line = sr.ReadLine();
		    }
        } 
		
		

		else{
			
			return;
			}
    }
}
