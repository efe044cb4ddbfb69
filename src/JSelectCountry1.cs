/*
 * Shows two fixed-size buttons that set JSelectMenu.WhatCountrySelect to 1 or 2 and load scene 9
 * or 10, plus a back button to scene 0.
 */
using UnityEngine;
	[System.Serializable]
public class JSelectCountry1 : MonoBehaviour {
	
	
	public Font myFont1 ;
	public Font myFontNormal ;

	public virtual void OnGUI (){
		
		GUI.skin.font = myFont1 ;
		if(GUI.Button(new Rect(Screen.width/2 , Screen.height/2-50 , 100 , 50  ),"GREECE"))
		{
			JSelectMenu.WhatCountrySelect = 1 ;
			Application.LoadLevel(9);
		}
		
		GUI.skin.font = myFont1 ;
		
		if(GUI.Button(new Rect(Screen.width/2 , Screen.height/2+50 , 100 , 50  ),"ITALY"))
		{
			JSelectMenu.WhatCountrySelect = 2 ;
			Application.LoadLevel(10);
		}
		// The font on the shared current skin is switched only after the two buttons, so the back
		// button alone uses myFontNormal.
		GUI.skin.font = myFontNormal ;
		
		if(GUI.Button(new Rect(5,Screen.height/1.06f, Screen.width/10, Screen.height/20),"Back"))Application.LoadLevel(0) ;
	}

	// Update is called once per frame
	public virtual void Update (){}
	public virtual void Main (){}
}
