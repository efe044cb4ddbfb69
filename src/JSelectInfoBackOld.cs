/*
 * Draws an info screen with a fixed layout and no scrolling or animation. It shows a header and
 * footer, a credits box, and a text back button to scene 0. When JSelectMenu.IosOrAndroid is 1 it
 * adds three icon labels, each beside a text button that opens an external page; other values show
 * no icons. Reset buttons appear only when AllLevelUnLockAndMoneyButton is 1.
 */
using UnityEngine;
	[System.Serializable]
public class JSelectInfoBackOld : MonoBehaviour {

	public Texture MenuTexture ;
	public Texture MenuTexturePrint ;
	public Texture MenuTextureDown ;
	
	public GUISkin GuiSkin1 ;
	public GUISkin GuiSkin2 ;

	public Texture icon1 ;
	public Texture icon2 ;
	public Texture icon3 ;

	public Font myFont1 ;
	public Font myFontNormal ;

	public virtual void OnGUI (){
		
		if(Screen.width < 500 )GUI.skin = GuiSkin1; else GUI.skin = GuiSkin2;

		GUI.Label(new Rect(0, -4, Screen.width,Screen.height/8),MenuTexture);

		GUI.Label(new Rect(5,  1, Screen.width/5, Screen.height/12),"Info");
		GUI.Label(new Rect(Screen.width/1.55f, 1, Screen.width/1.4f, Screen.height/12),"BLUEFOX STUDIO");


		// The footer starts height/9.7 above the bottom and is 1.25 times the screen width, so it
		// overhangs the right edge.
		GUI.Label(new Rect(0, Screen.height-Screen.height/9.7f, Screen.width+Screen.width/4 ,Screen.height),MenuTextureDown);

		if(JSelectMenu.IosOrAndroid == 1 )
		{

			// The icons are plain labels; only the text buttons beside them at x width/7.5 respond
			// to clicks.
			GUI.Label(new Rect(Screen.width/95 , Screen.height/11 , Screen.width/4.5f , Screen.height/6  ), icon1);
			if(GUI.Button(new Rect(Screen.width/7.5f, Screen.height/8 , Screen.width/3 , Screen.height/12.5f ), "4x4 iMania"))Application.OpenURL("http://store.example/ios/app-one");

			GUI.Label(new Rect(Screen.width/95, Screen.height/4 , Screen.width/4.5f , Screen.height/6  ), icon2);
			if(GUI.Button(new Rect(Screen.width/7.5f, Screen.height/3.5f , Screen.width/3 , Screen.height/12.5f ), "Metal Detector"))Application.OpenURL("http://store.example/ios/app-four");

			GUI.Label(new Rect(Screen.width/95, Screen.height/2.4f , Screen.width/4.5f , Screen.height/6  ), icon3);
			if(GUI.Button(new Rect(Screen.width/7.5f, Screen.height/2.2f , Screen.width/3 , Screen.height/12.5f ), "TopFighter"))Application.OpenURL("http://store.example/ios/app-five");
		}


		GUI.Box(new Rect(Screen.width/10, Screen.height/1.6f, Screen.width/1.25f, Screen.height/3.8f),"Credits :\nDeveloper & Script : Jordan Miles \n3D Graphics      : Jordan Miles \nSound              : Jordan Miles"); 
		

		
		// Each reset button clears its data through FILES or FILES_DATA, then reloads scene 0.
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
		
		// The back button is a small text button at the bottom left; it plays the sound with pitch
		// restored to 1 before loading scene 0.
		if(GUI.Button(new Rect(5,Screen.height/1.06f, Screen.width/10, Screen.height/20),"Back"))
		{
			audio.Play();
			audio.pitch = 1 ;
			Application.LoadLevel(0) ;
		}


	}
	public virtual void Start (){ 
		
		
		// Keeps the AudioSource silent until the back button plays it.
		audio.Stop();

	}
	public virtual void Update (){}
	public virtual void Main (){}

}
