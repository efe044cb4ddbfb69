/*
 * Draws a stage-selection screen with Unity's immediate-mode GUI, showing up to six stage buttons
 * for the country held in JSelectMenu.WhatCountrySelect. In one layout the grid slides sideways at
 * a decaying speed taken from the static JSelectCountry.GuiHowFastMoveLR. A stage button appears
 * only when JSelectMenu.PosesPistesExo reaches that stage's number. It can be clicked only when
 * its OkNoPinakas entry reads "ok" or JSelectMenu.AllLevelUnLockAndMoneyButton is 1; otherwise a
 * lock button takes its place and only plays a sound. Choosing a stage writes its number to
 * JSelectMenu.PistaSelect and loads scene 1, while Start resets the shared scroll state so the
 * grid begins at rest.
 */
using UnityEngine;

[System.Serializable]
public class JSelectStage : MonoBehaviour
{
	 /// <summary>
	 /// Pictures for the six textured buttons of country 1's LiteOrFull 0 layout, in stage order.
	 /// Odd stages sit in the top row and even stages in the bottom row, two per column.
	 /// </summary>
	 public  Texture Stage01Texture;
	 public Texture Stage02Texture ;
	 public Texture Stage03Texture ;
	 public Texture Stage04Texture ;
	 public Texture Stage05Texture ;
	 public  Texture Stage06Texture ;
	 
	 /// <summary>
	 /// Drawn over a stage's own picture when that stage is reachable but not unlocked; clicking it
	 /// only plays the sound. ButtonBackTexture is the bottom-left back button, and
	 /// LabelOffroadTexture is the title banner near the top.
	 /// </summary>
	 public  Texture StageLockTexture;
	 public  Texture ButtonBackTexture;
	 public Texture LabelOffroadTexture ;
	
	

	 /// <summary>
	 /// MenuTexture fills the top strip, and MenuTextureDown is tiled three times along the bottom
	 /// edge.
	 /// </summary>
	 public  Texture MenuTexture;
	 public  Texture MenuTexturePrint;
	 public  Texture MenuTextureDown;
	
	 /// <summary>
	 /// GuiSkin1 is used on screens narrower than 500 pixels and GuiSkin2 on all others. The choice
	 /// is made again on every OnGUI call, so a resized screen switches skins at once.
	 /// </summary>
	 public  GUISkin GuiSkin1;
	 public  GUISkin GuiSkin2;
	 public  Font myFont1 ;
	 public  Font myFontNormal ;
	
	 /// <summary>
	 /// Horizontal offset in pixels added to every textured stage button. Start sets it to 50, and
	 /// OnGUI moves it right only while it is below Screen.width - 200 and left only while it is
	 /// above -(Screen.width/2).
	 /// </summary>
	 public float GuiMoveLR = 0;
	 /// <summary>
	 /// Current scroll speed in pixels per OnGUI call. It copies JSelectCountry.GuiHowFastMoveLR
	 /// while that value is nonzero, then shrinks by a factor of 1.1 on each call once that value
	 /// is back to zero.
	 /// </summary>
	 public float GuiMoveLRmioneteSiga = 0;

	/// <summary>
	/// Unity may call this several times per frame (layout, repaint and input events), so the speed
	/// decay and the offset step below run once per call, not once per frame. Controls are drawn in
	/// call order, so later ones appear on top of earlier ones.
	/// </summary>
	public void OnGUI()
	{
		
		if(Screen.width < 500)
		GUI.skin = GuiSkin1;
		else
		GUI.skin = GuiSkin2;
		
		
	
		
		// Screen.height/70 is integer division, so on a 480-high screen the banner sits at y = 6
		// and starts at x ≈ 215 on an 800-wide screen.
		GUI.Label(new Rect(Screen.width/3.72f , Screen.height/70 , Screen.width/1.1f , Screen.height/8) , LabelOffroadTexture);
		
		
		// While the shared speed is nonzero, it drives the scroll directly. Once it returns to
		// zero, the last speed keeps acting and decays geometrically: 10 becomes 9.09, then 8.26,
		// and about 3.86 after ten calls. The two else branches do the same for either sign, and a
		// speed of exactly zero is left unchanged.
		if(JSelectCountry.GuiHowFastMoveLR != 0)
			GuiMoveLRmioneteSiga = JSelectCountry.GuiHowFastMoveLR;
		else if(GuiMoveLRmioneteSiga > 0)
			GuiMoveLRmioneteSiga = GuiMoveLRmioneteSiga / 1.1f ;
		else if(GuiMoveLRmioneteSiga < 0)
			GuiMoveLRmioneteSiga = GuiMoveLRmioneteSiga / 1.1f ;
		
		// The bounds only stop further movement in one direction. An offset already past a bound
		// is not pulled back, and a single large step can overshoot the bound. On an 800-wide
		// screen the offset can grow while it is under 600 and shrink while it is above -400.
		if(GuiMoveLRmioneteSiga > 0 && GuiMoveLR < Screen.width - 200)
			GuiMoveLR += GuiMoveLRmioneteSiga ;
		
		 if(GuiMoveLRmioneteSiga < 0 && GuiMoveLR > -(Screen.width/2))
			GuiMoveLR += GuiMoveLRmioneteSiga ;
		
		
			
			
		// The header sits 4 pixels above the top edge. The three footer copies start at x 0,
		// width/3 and width/1.5 at about 92 percent of the screen height, and each is sized to the
		// whole screen, so they overlap and extend below the visible area.
		GUI.Label(new Rect(0 , -4, Screen.width , Screen.height/8) , MenuTexture);
		GUI.Label(new Rect(0 , Screen.height/1.09f, Screen.width/1 , Screen.height) , MenuTextureDown);
		GUI.Label(new Rect(Screen.width/3 , Screen.height/1.09f, Screen.width/1 , Screen.height) , MenuTextureDown);
		GUI.Label(new Rect(Screen.width/1.5f, Screen.height/1.09f, Screen.width/1 , Screen.height) , MenuTextureDown);
		
		// Country 1 is the only block with the "Lite" caption and the only one with textured,
		// scrolling stage buttons; the other countries use text buttons.
		if(JSelectMenu.WhatCountrySelect == 1)
		{	
			
			// Drop shadow: the black copy is drawn about 3 pixels right of the yellow one on an
			// 800-wide screen. GUI.color is then reset to white so later controls are not tinted.
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width/1.195f , Screen.height/9.68f , Screen.width/2 , Screen.height/2) , "Lite");
			GUI.color = Color.yellow;
			GUI.Label(new Rect(Screen.width/1.2f , Screen.height/9.7f , Screen.width/2 , Screen.height/2) , "Lite");
			GUI.color = Color.white;
			
			
			// Textured layout on an 800x480 screen: columns at x 8, 347.8 and 686.7 plus
			// GuiMoveLR, rows at y 64 and 240, and each button 320x192. With GuiMoveLR at 50, the
			// third column starts at about 737 and runs past the right edge, so the sideways
			// scroll is what brings it into view.
			if(JSelectMenu.LiteOrFull == 0)
			{
					
			// GUI.Button is evaluated before the speed test, so the button is always drawn and
			// takes the click. The stage opens only when JSelectCountry.GuiHowFastMoveLR is zero;
			// a click made while it is nonzero is ignored. Stage 1 has no lock check and is always
			// offered.
			if(GUI.Button(new Rect(Screen.width/98 + GuiMoveLR , Screen.height/7.5F , Screen.width/2.5F , Screen.height/2.5F) , Stage01Texture) && JSelectCountry.GuiHowFastMoveLR == 0)
			{
				audio.Play();
				JSelectMenu.PistaSelect = 1;
				Application.LoadLevel(1);
			}
				
				
			// Gate for stage N: nothing is drawn unless JSelectMenu.PosesPistesExo is at least N.
			// The else below binds to the inner if, so the lock appears only when the count allows
			// the stage but OkNoPinakas[N - 2] is not "ok" and the unlock-all flag is not 1. Stage
			// 2 reads index 0, stage 3 reads index 1, and so on.
			if(2 <= JSelectMenu.PosesPistesExo)	
			if((string)PlayerCar_SUBARU.OkNoPinakas[0] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/98 + GuiMoveLR , Screen.height/2f, Screen.width/2.5F , Screen.height/2.5F) , Stage02Texture)&& JSelectCountry.GuiHowFastMoveLR == 0)
			{
				audio.Play();
				JSelectMenu.PistaSelect = 2;
				Application.LoadLevel(1);
			}
			}
			else
			{
			 // Locked stage: the stage picture is drawn as a button whose click is discarded, then
			 // the lock picture is drawn on top at the same rect. Clicking the lock only plays the
			 // sound.
			 GUI.Button(new Rect(Screen.width/98 +GuiMoveLR , Screen.height/2f, Screen.width/2.5F , Screen.height/2.5F) , Stage02Texture);
				
			if(GUI.Button(new Rect(Screen.width/98 +GuiMoveLR , Screen.height/2f, Screen.width/2.5F , Screen.height/2.5F) , StageLockTexture))
				audio.Play();
			}
				
				
				
				
			// Stage 3 is the top cell of the second column and is unlocked by OkNoPinakas[1];
			// stage 4 below it uses OkNoPinakas[2].
			if(3 <= JSelectMenu.PosesPistesExo)	
			if((string)PlayerCar_SUBARU.OkNoPinakas[1] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
				if(GUI.Button(new Rect(Screen.width/2.3F + GuiMoveLR , Screen.height/7.5F, Screen.width/2.5F , Screen.height/2.5F) , Stage03Texture)&& JSelectCountry.GuiHowFastMoveLR == 0)
					{
						audio.Play();
						JSelectMenu.PistaSelect = 3;
						Application.LoadLevel(1);
					}
			}
			else
			{
				GUI.Button(new Rect(Screen.width/2.3F + GuiMoveLR , Screen.height/7.5F, Screen.width/2.5F , Screen.height/2.5F) , Stage03Texture);
				
				if(GUI.Button(new Rect(Screen.width/2.3F+ GuiMoveLR , Screen.height/7.5F, Screen.width/2.5F , Screen.height/2.5F) , StageLockTexture))
					audio.Play();
			}
			
			
			if(4 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[2] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/2.3F+ GuiMoveLR , Screen.height/2f, Screen.width/2.5F , Screen.height/2.5F) , Stage04Texture)&& JSelectCountry.GuiHowFastMoveLR == 0)
			{
				audio.Play();
				JSelectMenu.PistaSelect = 4;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			 GUI.Button(new Rect(Screen.width/2.3F+ GuiMoveLR , Screen.height/2f, Screen.width/2.5F , Screen.height/2.5F) , Stage04Texture);
				
			if(GUI.Button(new Rect(Screen.width/2.3F+ GuiMoveLR , Screen.height/2f, Screen.width/2.5F , Screen.height/2.5F) , StageLockTexture))
				audio.Play();
			}
			
			
			
			// This sets the font on the skin object chosen above, not on a copy. It therefore
			// applies to stages 5 and 6 and to every later control, and it stays on that skin in
			// later OnGUI calls.
			GUI.skin.font = myFont1 ;
			
			// Stage 5 is the top cell of the third column, which lies mostly off-screen until the
			// grid is scrolled left.
			if(5 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[3] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/1.165F+ GuiMoveLR , Screen.height/7.5F, Screen.width/2.5F , Screen.height/2.5F) , Stage05Texture)&& JSelectCountry.GuiHowFastMoveLR == 0)
			{
				audio.Play();
				JSelectMenu.PistaSelect = 5;
				Application.LoadLevel(1);
			}	
			}
			 else
			{
			 GUI.Button(new Rect(Screen.width/1.165F + GuiMoveLR, Screen.height/7.5F, Screen.width/2.5F , Screen.height/2.5F) , Stage05Texture);
				
			if(GUI.Button(new Rect(Screen.width/1.165F + GuiMoveLR, Screen.height/7.5F, Screen.width/2.5F , Screen.height/2.5F) , StageLockTexture))
				audio.Play();
			}
	
			
			if(6 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[4] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/1.165F+ GuiMoveLR , Screen.height/2f, Screen.width/2.5F , Screen.height/2.5F) , Stage06Texture)&& JSelectCountry.GuiHowFastMoveLR == 0)
			{
				audio.Play();
				JSelectMenu.PistaSelect = 6;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			 GUI.Button(new Rect(Screen.width/1.165F+ GuiMoveLR , Screen.height/2f, Screen.width/2.5F , Screen.height/2.5F) , Stage06Texture);
				
			if(GUI.Button(new Rect(Screen.width/1.165F+ GuiMoveLR , Screen.height/2f, Screen.width/2.5F , Screen.height/2.5F) , StageLockTexture))
				audio.Play();
			}
			
		}
			
			
			
			
			
		// Plain-text layout: a fixed 3x2 grid that ignores GuiMoveLR and the shared speed, so
		// clicks count at once. On 800x480 the columns are at x 88, 326.5 and 563.4, the rows are
		// at y 120 and 240, and each button is 228.6x96. A locked stage shows a "STAGE LOCK"
		// button in the same cell.
		if(JSelectMenu.LiteOrFull == 1)
		{
			
			if(GUI.Button(new Rect( Screen.width/9 , Screen.height/4 , Screen.width/3.5F , Screen.height/5) , "STAGE 1"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 1;
				Application.LoadLevel(1);
			}
			
			
			if(2 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[0] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE 2"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 2;
				Application.LoadLevel(1);
			}
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(3 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[1] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE 3"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 3;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/4 , Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(4 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[2] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/9 , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 4"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 4;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/9 , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			if(5 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[3] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 5"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 5;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
				audio.Play();
			}
			
			if(6 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[4] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 6"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 6;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
		}
		}
		
		
		
		
		// Country 2 shows stages 7 to 10 when LiteOrFull is 0 and stages 7 to 12 when it is 1,
		// both in the plain-text grid, with the same OkNoPinakas[N - 2] rule. For any country, a
		// LiteOrFull value other than 0 or 1 shows no stage buttons in that branch.
		if(JSelectMenu.WhatCountrySelect == 2)
		{
			
		if(JSelectMenu.LiteOrFull == 0)
		{
			// Top-left cell; for stage 7 the unlock check reads OkNoPinakas[5].
			if(7 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[5] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect( Screen.width/9 , Screen.height/4 , Screen.width/3.5F , Screen.height/5) , "STAGE 7"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 7;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect( Screen.width/9 , Screen.height/4 , Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(8 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[6] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE 8"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 8;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(9 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[7] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE 9"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 9;
				Application.LoadLevel(1);
			}
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			// Stage 10 is the last button of the LiteOrFull 0 layout, so the two right cells of
			// the bottom row stay empty.
			if(10 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[8] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/9  , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 10"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 10;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/9  , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
		}
		
		// This layout repeats stages 7 to 10 in the same cells as above and adds stages 11 and 12
		// to fill the bottom row.
		if(JSelectMenu.LiteOrFull == 1)
		{
			
			
			if(7 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[5] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect( Screen.width/9 , Screen.height/4 , Screen.width/3.5F , Screen.height/5) , "STAGE 7"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 7;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect( Screen.width/9 , Screen.height/4 , Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(8 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[6] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE 8"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 8;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(9 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[7] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE 9"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 9;
				Application.LoadLevel(1);
			}
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(10 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[8] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/9  , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 10"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 10;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/9  , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			
			// Stage 11 takes the middle bottom cell and is unlocked by OkNoPinakas[9].
			if(11 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[9] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 11"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 11;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			
			
			// Stage 12 takes the bottom-right cell and is unlocked by OkNoPinakas[10].
			if(12 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[10] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 12"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 12;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
		}
		}
		
		
		
		
		
		
		
		// Country 3 shows stages 13 to 18, reading OkNoPinakas indices 11 to 16, for every
		// LiteOrFull value.
		if(JSelectMenu.WhatCountrySelect == 3)
		{
			
			
			if(13 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[11] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect( Screen.width/9 , Screen.height/4 , Screen.width/3.5F , Screen.height/5) , "STAGE 13"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 13;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect( Screen.width/9 , Screen.height/4 , Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			// This gate works like the others but is written with braces. When the count is below
			// 14, it draws nothing and writes the current JSelectMenu.PosesPistesExo to the
			// console through print on every OnGUI call.
			if(14 <= JSelectMenu.PosesPistesExo)
				
			{
			if((string)PlayerCar_SUBARU.OkNoPinakas[12] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE 14"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 14;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			}
			else print(JSelectMenu.PosesPistesExo);
			
			
			if(15 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[13] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE 15"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 15;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(16 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[14] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/9 , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 16"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 16;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/9 , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(17 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[15] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 17"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 17;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(18 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[16] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/1.42F , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 18"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 18;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/1.42F , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
		}
		
		
		
		
		
		// Country 4 shows stages 19 to 24, reading OkNoPinakas indices 17 to 22, also for every
		// LiteOrFull value.
		if(JSelectMenu.WhatCountrySelect == 4)
		{
			
			
			if(19 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[17] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect( Screen.width/9 , Screen.height/4 , Screen.width/3.5F , Screen.height/5) , "STAGE 19"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 19;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect( Screen.width/9 , Screen.height/4 , Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(20 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[18] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE 20"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 20;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(21 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[19] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE 21"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 21;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/4, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			if(22 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[20] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/9  , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 22"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 22;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/9  , Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			
			if(23 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[21] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 23"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 23;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/2.45F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
			
			
			
			if(24 <= JSelectMenu.PosesPistesExo)
			if((string)PlayerCar_SUBARU.OkNoPinakas[22] == "ok" || JSelectMenu.AllLevelUnLockAndMoneyButton == 1)
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE 24"))
			{
				audio.Play();
				JSelectMenu.PistaSelect = 24;
				Application.LoadLevel(1);
			}	
			}
			else
			{
			if(GUI.Button(new Rect(Screen.width/1.42F, Screen.height/2, Screen.width/3.5F , Screen.height/5) , "STAGE LOCK"))
			audio.Play();
			}
			
		}
		
		
		
		// The back button is drawn for every country, at x 5 and about 87 percent of the screen
		// height. On 800x480 it sits at y ≈ 417 and measures 160x96.
		if(GUI.Button(new Rect(5 , Screen.height/1.15f , Screen.width/5 , Screen.height/5) , ButtonBackTexture))	
		{
			audio.Play();
			Application.LoadLevel(8);
		}


	}



	/// <summary>
	/// Runs once before this object's first frame. It zeroes this object's speed and the static
	/// speed in JSelectCountry so a value left in the static field does not carry into this screen.
	/// It then places the grid at offset 50 and stops the AudioSource, so sound plays only when a
	/// button is pressed.
	/// </summary>
	public void Start()
	{
		GuiMoveLRmioneteSiga = 0;
		JSelectCountry.GuiHowFastMoveLR = 0;
		GuiMoveLR = 50 ;
		audio.Stop();
	}
	
	
	
	/// <summary>
	/// Empty; all drawing and input handling happen in OnGUI.
	/// </summary>
	public void Update()
	{
		
	
	}

}
