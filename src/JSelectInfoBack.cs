/*
 * Draws an info screen with a header, footer, credits box and a row of icons. Which icons appear
 * depends on JSelectMenu.IosOrAndroid, and each one opens an external page. The icons spread
 * rightward as apomakrinonte falls from 14 toward 8, and they follow the same momentum scrolling
 * driven by JSelectCountry.GuiHowFastMoveLR. When JSelectMenu.AllLevelUnLockAndMoneyButton is 1,
 * two extra buttons call FILES.ResetFile or FILES_DATA.ResetFile and reload scene 0.
 */
using UnityEngine;
	[System.Serializable]
public class JSelectInfoBack : MonoBehaviour {

	public Texture MenuTexture ;
	public Texture MenuTexturePrint ;
	public Texture MenuTextureDown ;
	public Texture ButtonBackTexture ;

	public GUISkin GuiSkin1 ;
	public GUISkin GuiSkin2 ;

	public Texture icon1 ;
	public Texture icon2 ;
	public Texture icon3 ;

	public Font myFont1 ;
	public Font myFontNormal ;
	public float GuiMoveLR ;
	public float GuiMoveLRmioneteSiga ;
	/// <summary>
	/// Divisor for the icons' spreading offset; Start sets it to 14 and OnGUI lowers it while it is
	/// above 8.
	/// </summary>
	public float apomakrinonte ;

	public virtual void OnGUI ()
	{
		
		if(Screen.width < 500 )GUI.skin = GuiSkin1; else GUI.skin = GuiSkin2;

		GUI.Label(new Rect(0, -4, Screen.width,Screen.height/8),MenuTexture);
		
		GUI.Label(new Rect(5,  1, Screen.width/5, Screen.height/12),"Info");
		GUI.Label(new Rect(Screen.width/1.55f, 1, Screen.width/1.4f, Screen.height/12),"BLUEFOX STUDIO");


		GUI.Label(new Rect(0, Screen.height-Screen.height/9.7f, Screen.width+Screen.width/4 ,Screen.height),MenuTextureDown);

		// Same velocity rule as the selection screen: copy the shared static speed while it is
		// nonzero, otherwise divide the local velocity by 1.1 on each pass.
		if(JSelectCountry.GuiHowFastMoveLR != 0 )GuiMoveLRmioneteSiga = JSelectCountry.GuiHowFastMoveLR ;
		else
		{
			if(GuiMoveLRmioneteSiga > 0 )
				GuiMoveLRmioneteSiga /= 1.1f ;
			else
				if(GuiMoveLRmioneteSiga < 0 )
				GuiMoveLRmioneteSiga /= 1.1f ;
		}
		
		if(GuiMoveLRmioneteSiga > 0 )
		if(GuiMoveLR < Screen.width-200)GuiMoveLR += GuiMoveLRmioneteSiga ;
		
		if(GuiMoveLRmioneteSiga < 0 )
		if(GuiMoveLR > -50)GuiMoveLR += GuiMoveLRmioneteSiga ;

		if(JSelectMenu.IosOrAndroid == 1 )
		{

			// Falls by 2.8 per second of frame time and stops at or below 8, so from 14 it takes
			// just over two seconds. OnGUI can run several times per frame with the same
			// deltaTime, which makes the real fall faster.
			if(apomakrinonte > 8)apomakrinonte -= Time.deltaTime*2.8f ;

			// Icon x is width/95 (integer division) plus GuiMoveLR plus width/apomakrinonte times
			// 1, 3.5 or 6. At width 800 the third icon's offset grows from about 343 at 14 to 600
			// at 8.
			if(GUI.Button(new Rect(Screen.width/95 + (float)GuiMoveLR + Screen.width/(float)apomakrinonte*1, Screen.height/12 , Screen.width/4.5f , Screen.height/3 ), icon1))Application.OpenURL("http://store.example/ios/app-one");
			
			if(GUI.Button(new Rect(Screen.width/95+ (float)GuiMoveLR + Screen.width/(float)apomakrinonte*3.5f, Screen.height/11 , Screen.width/4.5f , Screen.height/3  ), icon2))Application.OpenURL("https://store.example/ios/app-two");
			
			if(GUI.Button(new Rect(Screen.width/95+ (float)GuiMoveLR + Screen.width/(float)apomakrinonte*6, Screen.height/11 , Screen.width/4.5f , Screen.height/3  ), icon3))Application.OpenURL("https://store.example/ios/app-three");
		}
		
		// The second platform value shows only icon2 and icon3, at the same positions as above.
		if(JSelectMenu.IosOrAndroid == 2 )
		{
			
			if(apomakrinonte > 8)apomakrinonte -= Time.deltaTime*2.8f ;

			if(GUI.Button(new Rect(Screen.width/95+ (float)GuiMoveLR + Screen.width/(float)apomakrinonte*3.5f, Screen.height/11 , Screen.width/4.5f , Screen.height/3  ), icon2))Application.OpenURL("https://store.example/android/app-two");
			if(GUI.Button(new Rect(Screen.width/95+ (float)GuiMoveLR + Screen.width/(float)apomakrinonte*6, Screen.height/11 , Screen.width/4.5f , Screen.height/3  ), icon3))Application.OpenURL("https://store.example/android/app-three");
		}
		

		// Yellow content colour tints the credits text and the reset button labels until it is set
		// back to white before the back button.
		GUI.contentColor = Color.yellow;
		GUI.Box(new Rect(Screen.width/10, Screen.height/1.6f, Screen.width/1.25f, Screen.height/3.8f),"Credits :\nDeveloper & Script : Jordan Miles \n3D Graphics      : Jordan Miles \nSound              : Jordan Miles"); 
		

		
		if(JSelectMenu.AllLevelUnLockAndMoneyButton == 1 )
		{
			if(GUI.Button(new Rect(Screen.width/1.3f,Screen.height/1.06f, Screen.width/5, Screen.height/20),"Reset RECOR"))
			{
				FILES.ResetFile() ;
				Application.LoadLevel(0) ;
			}
			
			if(GUI.Button(new Rect(Screen.width/2,Screen.height/1.06f, Screen.width/5, Screen.height/20),"Reset BUY"))
			{
				FILES_DATA.ResetFile() ;
				Application.LoadLevel(0) ;
			}
		}
		GUI.contentColor = Color.white;
		if(GUI.Button(new Rect(5,Screen.height/1.15f, Screen.width/5, Screen.height/5), ButtonBackTexture ))
		{
			// Plays the click sound, restores pitch to 1 and returns to scene 0.
			audio.Play();
			audio.pitch = 1 ;
			Application.LoadLevel(0) ;
		}


	}

	public virtual void Start ()
	{
		// Restarting at 14 makes the icons begin close together each time the scene opens.
		apomakrinonte = 14 ;
		audio.Stop();
	}
	public virtual void Update (){}
	public virtual void Main (){}
}
