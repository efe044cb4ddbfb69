/*
 * Draws a fixed thanks screen in immediate-mode GUI on every OnGUI pass. It shows header and
 * footer textures, a white box, shadowed text lines, and a back button that plays the attached
 * audio and loads scene 0. The skin is chosen by screen width before anything is drawn, so every
 * later control uses it.
 */
using UnityEngine;
	[System.Serializable]
public class JSelectComingSoon : MonoBehaviour {

	public Texture ButtonBackTexture;
	public Texture MenuTexture ;
	public Texture MenuTexturePrint ;
	public Texture MenuTextureDown ;
	public GUISkin GuiSkin1 ;
	public GUISkin GuiSkin2 ;
	
	public Font myFont1 ;
	public Font myFontNormal ;

	public virtual void OnGUI (){
		
		// Screens narrower than 500 pixels get GuiSkin1 and all others get GuiSkin2. This runs
		// first because each control uses whatever skin is current when it is drawn.
		if(Screen.width < 500 )GUI.skin = GuiSkin1; else GUI.skin = GuiSkin2;

		GUI.Label(new Rect(0, -4, Screen.width,Screen.height/8),MenuTexture);
		GUI.Label(new Rect(Screen.width/1.55f, 1, Screen.width/1.4f, Screen.height/12),"BLUEFOX STUDIO");
		
		GUI.color = Color.white;
		GUI.Box(new Rect(Screen.width/10,  Screen.height/4.5f, Screen.width/1.228f, Screen.height/2.6f),string.Empty);
		
		// Each line is drawn twice: black first, then yellow slightly higher (height/3.5 above
		// height/3.48). The black copy shows through as a drop shadow because later draws sit on
		// top.
		GUI.color = Color.black;
		GUI.Label(new Rect(Screen.width/4.5f,  Screen.height/3.48f, Screen.width/1.5f, Screen.height/1.2f),"Thank you for your support ! ! !");
		GUI.Label(new Rect(Screen.width/5.5f,  Screen.height/2.97f, Screen.width/1.5f, Screen.height/1.2f),"Fully Developed by Jordan Miles");
		GUI.Label(new Rect(Screen.width/3.9f,  Screen.height/2.59f, Screen.width/1.5f, Screen.height/1.2f),"If you like this Game please");
		
		GUI.color = Color.yellow;
		GUI.Label(new Rect(Screen.width/4.5f,  Screen.height/3.5f, Screen.width/1.5f, Screen.height/1.2f),"Thank you for your support ! ! !");
		GUI.Label(new Rect(Screen.width/5.5f,  Screen.height/2.99f, Screen.width/1.5f, Screen.height/1.2f),"Fully Developed by Jordan Miles");
		GUI.Label(new Rect(Screen.width/3.9f,  Screen.height/2.61f, Screen.width/1.5f, Screen.height/1.2f),"If you like this Game please ");
		
		GUI.color = Color.black;
		GUI.Label(new Rect(Screen.width/3.5f,  Screen.height/2.28f, Screen.width/1.5f, Screen.height/1.2f),"Rate it for more updates !");
		
		GUI.color = Color.green;
		GUI.Label(new Rect(Screen.width/3.5f,  Screen.height/2.3f, Screen.width/1.5f, Screen.height/1.2f),"Rate it for more updates !");

		// Colour goes back to white so the footer texture and back button draw untinted.
		GUI.color = Color.white;
		GUI.Label(new Rect(0, Screen.height/1.09f, Screen.width/1, Screen.height),MenuTextureDown);


		if(GUI.Button(new Rect(5,Screen.height/1.15f, Screen.width/5, Screen.height/5), ButtonBackTexture ))
		{
			// Plays the AudioSource on this object, then loads scene 0 straight away.
			audio.Play();
			Application.LoadLevel(0) ;
		}


		
		
	}


	
	// Update is called once per frame
	public virtual void Update (){}
	public virtual void Main (){}
}
