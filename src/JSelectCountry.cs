/*
 * Draws a level-selection screen whose buttons slide sideways with momentum. A chosen button
 * writes its index to JSelectMenu.WhatCountrySelect before loading scene 9. The static
 * GuiHowFastMoveLR drives the scroll velocity and blocks selection while it is nonzero; once it is
 * zero, the velocity decays on each pass. JSelectMenu.LiteOrFull picks which button set appears,
 * and Start resets all scroll state.
 */
using UnityEngine;
	[System.Serializable]
public class JSelectCountry : MonoBehaviour {
	
	
	public Texture Country05Texture ;
	public Texture Country06Texture ;
	public Texture Country07Texture ;
	public Texture Country08Texture ;

	public Texture Country01Texture ;
	public Texture Country02Texture ;
	public Texture Country03Texture ;
	public Texture Country04Texture ;

	public Texture ButtonBackTexture ;
	public Texture ButtonFullVersionTexture ;
	public Texture LabelOffroadTexture ;

	public Texture MenuTexture ;
	public Texture MenuTexturePrint ;

	public Texture MenuTextureDown ;
	

	public GUISkin GuiSkin1 ;
	public GUISkin GuiSkin2 ;

	/// <summary>
	/// Current scroll velocity in pixels per GUI pass. It is copied from GuiHowFastMoveLR while
	/// that is nonzero and decays otherwise.
	/// </summary>
	public float GuiMoveLRmioneteSiga ;

	/// <summary>
	/// Horizontal offset added to every selection button's x. Start sets it to 50, and scrolling
	/// only moves it while it lies between -50 and width-200.
	/// </summary>
	public float GuiMoveLR ;

	public Font myFont1 ;
	public Font myFontNormal ;
	/// <summary>
	/// Static and not serialized, so all instances and other classes share one value. It keeps that
	/// value across scene loads until Start clears it.
	/// </summary>
	[System.NonSerialized]
	public static float GuiHowFastMoveLR ;

	public virtual void OnGUI (){
		
		if(Screen.width < 500 )GUI.skin = GuiSkin1; else GUI.skin = GuiSkin2;

		GUI.Label(new Rect(Screen.width/3.72f,  Screen.height/70, Screen.width/1.1f, Screen.height/8),LabelOffroadTexture);

		// Dividing by 1.1 on each pass shrinks the velocity geometrically: 10 becomes about 9.09,
		// then 8.26, and drops under 1 after about 25 passes. Only float underflow ever takes it
		// to exactly zero, so the offset keeps creeping by tiny amounts.
		if(GuiHowFastMoveLR != 0 )GuiMoveLRmioneteSiga = GuiHowFastMoveLR ;
		else
		{
			if(GuiMoveLRmioneteSiga > 0 )
				GuiMoveLRmioneteSiga /= 1.1f ;
			else
				if(GuiMoveLRmioneteSiga < 0 )
				GuiMoveLRmioneteSiga /= 1.1f ;
		}
		
		// The bound is checked before adding, so one step can overshoot it. At width 800 and
		// offset 590, a speed of 20 gives 610, past the 600 limit, and further rightward movement
		// then stops.
		if(GuiMoveLRmioneteSiga > 0 )
		if(GuiMoveLR < Screen.width-200)GuiMoveLR += GuiMoveLRmioneteSiga ;
		
		if(GuiMoveLRmioneteSiga < 0 )
		if(GuiMoveLR > -50)GuiMoveLR += GuiMoveLRmioneteSiga ;
		
		GUI.Label(new Rect(0, -4, Screen.width,Screen.height/8),MenuTexture);
		
			// Three footer tiles at x 0, width/3 and width/1.5 cover the bottom strip.
			GUI.Label(new Rect(0, Screen.height/1.09f, Screen.width/1,Screen.height), MenuTextureDown);
		
		GUI.Label(new Rect(Screen.width/3, Screen.height/1.09f, Screen.width/1,Screen.height), MenuTextureDown);
		GUI.Label(new Rect(Screen.width/1.5f, Screen.height/1.09f, Screen.width/1,Screen.height), MenuTextureDown);
		
		
		// A value of 0 shows two large texture buttons and a yellow "Lite" tag with a black
		// shadow. A value of 1 shows four text buttons, and any other value shows only the back
		// button.
		if(JSelectMenu.LiteOrFull == 0 )
		{
			
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width/1.195f, Screen.height/9.68f, Screen.width/2, Screen.height/2), "Lite");
			GUI.color = Color.yellow;
			GUI.Label(new Rect(Screen.width/1.2f, Screen.height/9.7f, Screen.width/2, Screen.height/2), "Lite");
			GUI.color = Color.white;
			
			
			// GUI.Button is evaluated before the speed test, so the button still draws during
			// scrolling but a press is ignored until the speed is zero.
			if(GUI.Button(new Rect(Screen.width/7.9f + (float)GuiMoveLR       , Screen.height/5 , Screen.width/3.5f , Screen.height/1.5f  ), Country01Texture) && GuiHowFastMoveLR == 0)
			{
				audio.Play();
				JSelectMenu.WhatCountrySelect = 1 ;
				Application.LoadLevel(9);
			}
			if(GUI.Button(new Rect(Screen.width/2.45f + (float)GuiMoveLR, Screen.height/5 , Screen.width/3.5f , Screen.height/1.5f  ), Country02Texture) && GuiHowFastMoveLR == 0)
				audio.Play();
			
			
		}
		
		if(JSelectMenu.LiteOrFull == 1 )
		{
			
			// Tiers 1 to 3 share the row at height/4, and tier 4 starts a second row at height/2.
			// Each writes its number to WhatCountrySelect and loads scene 9.
			if(GUI.Button(new Rect((float)Screen.width/7.9f + (float)GuiMoveLR, (float)Screen.height/4 , (float)Screen.width/4.5f , (float)Screen.height/6 ), "TIER 1") && GuiHowFastMoveLR == 0)
			{
				audio.Play();
				JSelectMenu.WhatCountrySelect = 1 ;
				Application.LoadLevel(9);
			}
			if(GUI.Button(new Rect((float)Screen.width/2.45f + (float)GuiMoveLR, (float)Screen.height/4 , (float)Screen.width/4.5f , (float)Screen.height/6  ), "TIER 2") && GuiHowFastMoveLR == 0)
			{
				audio.Play();
				JSelectMenu.WhatCountrySelect = 2 ;
				Application.LoadLevel(9);
			}
			if(GUI.Button(new Rect((float)Screen.width/1.45f + (float)GuiMoveLR, (float)Screen.height/4 , (float)Screen.width/4.5f , (float)Screen.height/6  ), "TIER 3") && GuiHowFastMoveLR == 0)
			{
				audio.Play();
				JSelectMenu.WhatCountrySelect = 3 ;
				Application.LoadLevel(9);
			}
			if(GUI.Button(new Rect((float)Screen.width/7.9f + (float)GuiMoveLR, (float)Screen.height/2 , (float)Screen.width/4.5f , (float)Screen.height/6  ), "TIER 4") && GuiHowFastMoveLR == 0)
			{
				audio.Play();
				JSelectMenu.WhatCountrySelect = 4 ;
				Application.LoadLevel(9);
			}
		}
		
		if(GUI.Button(new Rect(5,Screen.height/1.15f, Screen.width/5, Screen.height/5), ButtonBackTexture ))
		{
			audio.Play();
			Application.LoadLevel(0) ;
		}
	}


	public virtual void Start (){
		GuiMoveLRmioneteSiga = 0 ;
		// The static speed outlives the previous scene, so it is cleared here before the first
		// OnGUI pass.
		GuiHowFastMoveLR = 0 ;
		GuiMoveLR = 50 ;
		// Silences the AudioSource until a button plays it.
		audio.Stop();
	}


	public virtual void Update (){


	}
	public virtual void Main (){}
}
