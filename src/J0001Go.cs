/*
 * Runs the pre-race screen for the selected track. On start it loads saved data and counts down a
 * stored value that decides when a rating prompt appears. Each GUI pass then shows either that
 * prompt or the track's best times, medal target times and the race and cancel buttons. Rate ties
 * the two modes together: at zero or below the prompt is drawn, and any prompt button sets it to
 * 888 so the race panel takes over on the next pass. Pressing race starts the go counter, which
 * reaches the threshold that loads the selected track's scene on that same GUI pass.
 */
using System;
using UnityEngine;

[System.Serializable]
public class J0001Go : MonoBehaviour
{
	public Texture ButtonRateTexture;
	public Texture ButtonNoThanksTexture;
	public Texture ButtonLaterTexture;
	public Texture ButtonRaceTexture;
	public Texture ButtonCancelTexture;
	public Texture YouWin1osTexture;
	public Texture YouWin2osTexture;
	public Texture YouWin3osTexture;
	public Texture MenuTexture;
	public Texture MenuTexturePrint;
	public Texture MenuTextureDown;
	public Texture LabelOffroadTexture;
	public GUISkin GuiSkin1;
	public GUISkin GuiSkin2;
	public GUISkin GuiSkin3;
	/// <summary>
	/// Countdown read from FilesDataDim[0] minus one. Zero or below shows the rating prompt, and
	/// 888 marks the prompt as answered for this session.
	/// </summary>
	public int Rate;
	/// <summary>
	/// Set to 1 on start, then to 5, 15 or 45 when go falls inside the matching band.
	/// </summary>
	public int TisEkatoPrint;
	public GUIText RecorText1;
	public GUIText RecorText2;
	public GUIText RecorText3;
	/// <summary>
	/// Race start counter. At 0 the race and cancel buttons are shown; any positive value means
	/// loading has begun.
	/// </summary>
	public float go;
	public GUIText LoadingText;
	public GUIText TestText;
	public Font myFont1;
	public Font myFontNormal;

	public virtual void Start()
	{
		this.go = 0;
		this.TisEkatoPrint = 1;
		// The attached AudioSource is stopped so it only sounds when race or cancel is pressed.
		this.audio.Stop();
		// Data is loaded before FilesDataDim[0] is read just below.
		FILES.ReadFile();
		FILES_DATA.ReadFile();
		this.Rate = (int)PlayerCar_SUBARU.FilesDataDim[0];
		// Each visit lowers the stored count by one. A stored 3 becomes 2 and is saved, then 1,
		// then 0; at 0 the prompt shows and 2 is saved, so an ignored prompt returns after two
		// more visits.
		this.Rate--;

		if (this.Rate <= 0)
		{
			PlayerCar_SUBARU.FilesDataDim[0] = 2;
		}
		else
		{
			PlayerCar_SUBARU.FilesDataDim[0] = this.Rate;
		}

		// Saving here keeps the lowered count even if the player leaves without pressing anything.
		FILES_DATA.SaveFile();
	}

	public virtual void OnGUI()
	{
		// Skin is picked by screen width: below 500 uses GuiSkin1, 500 to 1199 uses GuiSkin2, and
		// 1200 and up uses GuiSkin3.
		if (Screen.width < 500)
		{
			GUI.skin = this.GuiSkin1;
		}
		else if (Screen.width < 1200)
		{
			GUI.skin = this.GuiSkin2;
		}
		else
		{
			GUI.skin = this.GuiSkin3;
		}

		// Every rectangle is screen width or height divided by a constant, so the layout scales
		// with resolution.
		GUI.Label(new Rect(Screen.width / 3.72f, Screen.height / 70, Screen.width / 1.1f, Screen.height / 8), this.LabelOffroadTexture);

		if (this.Rate <= 0)
		{
			GUI.color = Color.white;
			GUI.Box(new Rect(Screen.width / 10, Screen.height / 3.5f, Screen.width / 1.228f, Screen.height / 2.6f), string.Empty);
			// Each line of text is drawn twice, a dark copy slightly offset from a coloured one,
			// to give a shadow.
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width / 4.5f, Screen.height / 3.48f, Screen.width / 1.5f, Screen.height / 1.2f), "Thank you for your support ! ! !");
			GUI.Label(new Rect(Screen.width / 5.5f, Screen.height / 2.97f, Screen.width / 1.5f, Screen.height / 1.2f), "Fully Developed by Alex Morgan");
			GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2.59f, Screen.width / 1.5f, Screen.height / 1.2f), "If you like this Game please");
			GUI.color = Color.yellow;
			GUI.Label(new Rect(Screen.width / 4.5f, Screen.height / 3.5f, Screen.width / 1.5f, Screen.height / 1.2f), "Thank you for your support ! ! !");
			GUI.Label(new Rect(Screen.width / 5.5f, Screen.height / 2.99f, Screen.width / 1.5f, Screen.height / 1.2f), "Fully Developed by Alex Morgan");
			GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2.61f, Screen.width / 1.5f, Screen.height / 1.2f), "If you like this Game please ");
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2.28f, Screen.width / 1.5f, Screen.height / 1.2f), "Rate it for more updates !");
			GUI.color = Color.green;
			GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2.3f, Screen.width / 1.5f, Screen.height / 1.2f), "Rate it for more updates !");
			GUI.color = Color.white;
			GUI.skin.font = this.myFont1;

			if (GUI.Button(new Rect(Screen.width / 9, Screen.height / 2f, Screen.width / 5, Screen.height / 9), new GUIContent(this.ButtonRateTexture)))
			{
				// Rating adds 20000 to FilesDataDim[1] and pushes the prompt 120 visits away. It
				// then sets Rate to 888 so the race panel replaces the prompt.
				float currentValue = PlayerCar_SUBARU.FilesDataDim[1];
				float rewardedValue = currentValue + 20000;
				PlayerCar_SUBARU.FilesDataDim[1] = rewardedValue;

				FILES_DATA.SaveFile();
				PlayerCar_SUBARU.FilesDataDim[0] = 120;
				FILES_DATA.SaveFile();
				this.Rate = 888;

				// The store page depends on IosOrAndroid. A value of 1 opens the App Store page
				// for either LiteOrFull value, 2 opens Google Play, and any other value opens
				// nothing.
				if (JSelectMenu.IosOrAndroid == 1)
				{
					if (JSelectMenu.LiteOrFull == 0)
					{
						Application.OpenURL("https://itunes.apple.com/us/app/power-car-2/idYOUR_APP_ID?ls=1&mt=8");
					}

					if (JSelectMenu.LiteOrFull == 1)
					{
						Application.OpenURL("https://itunes.apple.com/us/app/power-car-2/idYOUR_APP_ID?ls=1&mt=8");
					}
				}

				if (JSelectMenu.IosOrAndroid == 2)
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID");
				}
			}

			GUI.skin.font = this.myFont1;

			if (GUI.Button(new Rect(Screen.width / 1.42f, Screen.height / 2f, Screen.width / 5, Screen.height / 9), new GUIContent(this.ButtonLaterTexture)))
			{
				// Later reschedules the prompt only 16 visits away and gives no reward.
				PlayerCar_SUBARU.FilesDataDim[0] = 16;
				FILES_DATA.SaveFile();
				this.Rate = 888;
			}

			GUI.skin.font = this.myFont1;

			if (GUI.Button(new Rect(Screen.width / 2.55f, Screen.height / 2f, Screen.width / 4.2f, Screen.height / 9), new GUIContent(this.ButtonNoThanksTexture)))
			{
				// No thanks reschedules the prompt 120 visits away, like Rate, but gives no
				// reward.
				PlayerCar_SUBARU.FilesDataDim[0] = 120;
				FILES_DATA.SaveFile();
				this.Rate = 888;
			}
		}

		// Header and footer bars are drawn after the prompt so they sit on top of it. The footer
		// texture is repeated at 0, one third and two thirds of the width.
		GUI.Label(new Rect(0, -4, Screen.width, Screen.height / 8), this.MenuTexture);
		GUI.Label(new Rect(0, Screen.height / 1.09f, Screen.width / 1, Screen.height), this.MenuTextureDown);
		GUI.Label(new Rect(Screen.width / 3, Screen.height / 1.09f, Screen.width / 1, Screen.height), this.MenuTextureDown);
		GUI.Label(new Rect(Screen.width / 1.5f, Screen.height / 1.09f, Screen.width / 1, Screen.height), this.MenuTextureDown);

		if (this.Rate > 0)
		{
			// Rate is above zero here either from Start or from a prompt button setting 888.
			this.TestText.text = FILES.SaveTestText;
			this.LoadingText.text = string.Empty;
			this.LoadingText.material.color = Color.white;

			// PistaSelect is one-based, so track 1 reads index 0 of each record list. Each record
			// string needs at least two characters for Substring.
			string record = (string)PlayerCar_SUBARU.Recors1[(int)(JSelectMenu.PistaSelect - 1)];
			string recordPrefix = record.Substring(0, 2);
			this.RecorText1.material.color = Color.white;

			// A record starting with "99" is shown as dashes instead of a time.
			if (recordPrefix == "99")
			{
				this.RecorText1.text = "Best time 1:  --:--.--";
			}
			else
			{
				this.RecorText1.text = string.Format("Best time 1:  {0:00}", PlayerCar_SUBARU.Recors1[(int)(JSelectMenu.PistaSelect - 1)]);
			}

			record = (string)PlayerCar_SUBARU.Recors2[(int)(JSelectMenu.PistaSelect - 1)];
			recordPrefix = record.Substring(0, 2);
			this.RecorText2.material.color = Color.white;

			if (recordPrefix == "99")
			{
				this.RecorText2.text = "Best time 2:  --:--.--";
			}
			else
			{
				this.RecorText2.text = string.Format("Best time 2:  {0:00}", PlayerCar_SUBARU.Recors2[(int)(JSelectMenu.PistaSelect - 1)]);
			}

			this.RecorText3.material.color = Color.white;
			this.RecorText3.text = string.Format("Beat Time ->  {0:00} to UNLOCK next Stage", PlayerCar_SUBARU.Recors3[(int)(JSelectMenu.PistaSelect - 1)]);
			// The target time is read by fixed positions: two-digit minutes at 0, seconds at 3 and
			// hundredths at 6, as in 01:25.40.
			string targetTime = (string)PlayerCar_SUBARU.Recors3[(int)(JSelectMenu.PistaSelect - 1)];
			string minutesText = targetTime.Substring(0, 2);
			string secondsText = targetTime.Substring(3, 2);
			string hundredthsText = targetTime.Substring(6, 2);
			int seconds = int.Parse(secondsText);
			seconds -= 0;
			string formattedTime = minutesText;

			if ((seconds < 10))
			{
				formattedTime = formattedTime + ":0" + seconds;
			}
			else
			{
				formattedTime = formattedTime + ":" + seconds;
			}

			formattedTime = formattedTime + "." + hundredthsText;
			// Medal times step down two seconds at a time from the target. For example, 01:25.40
			// gives third 01:25.40, second 01:23.40 and first 01:21.40; minutes are never
			// adjusted.
			string thirdPlaceTime = formattedTime;
			seconds = int.Parse(secondsText);
			seconds -= 2;
			formattedTime = minutesText;

			if ((seconds < 10))
			{
				formattedTime = formattedTime + ":0" + seconds;
			}
			else
			{
				formattedTime = formattedTime + ":" + seconds;
			}

			formattedTime = formattedTime + "." + hundredthsText;
			string secondPlaceTime = formattedTime;
			seconds = int.Parse(secondsText);
			seconds -= 4;
			formattedTime = minutesText;

			if ((seconds < 10))
			{
				formattedTime = formattedTime + ":0" + seconds;
			}
			else
			{
				formattedTime = formattedTime + ":" + seconds;
			}

			formattedTime = formattedTime + "." + hundredthsText;
			string firstPlaceTime = formattedTime;

			// seconds now holds the target seconds minus 4, so the medal rows appear only when the
			// target has at least 4 seconds. With 01:03.40, first would be -1 and no row is drawn.
			if ((seconds >= 0))
			{
				GUI.Label(new Rect(Screen.width / 8.3f, Screen.height / 2.2f, Screen.width / 1.5f, Screen.height / 8.2f), new GUIContent(" " + firstPlaceTime, this.YouWin1osTexture));
				GUI.Label(new Rect(Screen.width / 8.3f, Screen.height / 1.7f, Screen.width / 1.5f, Screen.height / 8.2f), new GUIContent(" " + secondPlaceTime, this.YouWin2osTexture));
				GUI.Label(new Rect(Screen.width / 8.3f, Screen.height / 1.4f, Screen.width / 1.5f, Screen.height / 8.2f), new GUIContent(" " + thirdPlaceTime, this.YouWin3osTexture));
			}

			// Race and cancel buttons exist only while go is 0, so neither can be pressed again
			// once loading begins.
			if ((this.go == 0 && GUI.Button(new Rect(Screen.width / 1.265f, Screen.height / 1.15f, Screen.width / 5, Screen.height / 5), this.ButtonRaceTexture)))
			{
				this.go = 1;
				this.audio.Play();
			}

			if ((this.go > 0))
			{
				// Adding 50 takes go from 1 to 51 on the first pass. That lands in the 45 to 55
				// band and passes the 45 threshold below, so the scene load is requested in the
				// same OnGUI call.
				this.go += 50;

				if ((this.go >= 5 && this.go <= 10))
				{
					this.TisEkatoPrint = 5;
				}

				if ((this.go >= 15 && this.go <= 25))
				{
					this.TisEkatoPrint = 15;
				}

				if ((this.go >= 45 && this.go <= 55))
				{
					this.TisEkatoPrint = 45;
				}

				GUI.color = Color.gray;
				GUI.Label(new Rect(Screen.width / 3, Screen.height / 1.073f, Screen.width / 1.5f, Screen.height / 2), "Loading   20");
				GUI.color = Color.white;
				GUI.Label(new Rect(Screen.width / 3, Screen.height / 1.07f, Screen.width / 1.5f, Screen.height / 2), "Loading   20");
			}

			// The scene index is PistaSelect plus 9, and scene 2 is loaded when PistaSelect
			// exceeds PosesPistesExo. Since go keeps growing, later OnGUI passes request the load
			// again.
			if ((this.go >= 45))
			{
				// With LiteOrFull 0, only tracks 1 to 6 have scenes, and they load without
				// checking PosesPistesExo.
				if (JSelectMenu.LiteOrFull == 0)
				{
					if (JSelectMenu.PistaSelect == 1)
					{
						Application.LoadLevel(10);
					}

					if (JSelectMenu.PistaSelect == 2)
					{
						Application.LoadLevel(11);
					}

					if (JSelectMenu.PistaSelect == 3)
					{
						Application.LoadLevel(12);
					}

					if (JSelectMenu.PistaSelect == 4)
					{
						Application.LoadLevel(13);
					}

					if (JSelectMenu.PistaSelect == 5)
					{
						Application.LoadLevel(14);
					}

					if (JSelectMenu.PistaSelect == 6)
					{
						Application.LoadLevel(15);
					}

					if ((JSelectMenu.PistaSelect > JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(2);
					}
				}

				// With LiteOrFull 1, tracks 1 to 21 map to scenes 10 to 30, each allowed only when
				// PistaSelect does not exceed PosesPistesExo.
				if (JSelectMenu.LiteOrFull == 1)
				{
					if ((JSelectMenu.PistaSelect == 1 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(10);
					}

					if ((JSelectMenu.PistaSelect == 2 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(11);
					}

					if ((JSelectMenu.PistaSelect == 3 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(12);
					}

					if ((JSelectMenu.PistaSelect == 4 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(13);
					}

					if ((JSelectMenu.PistaSelect == 5 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(14);
					}

					if ((JSelectMenu.PistaSelect == 6 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(15);
					}

					if ((JSelectMenu.PistaSelect == 7 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(16);
					}

					if ((JSelectMenu.PistaSelect == 8 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(17);
					}

					if ((JSelectMenu.PistaSelect == 9 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(18);
					}

					if ((JSelectMenu.PistaSelect == 10 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(19);
					}

					if ((JSelectMenu.PistaSelect == 11 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(20);
					}

					if ((JSelectMenu.PistaSelect == 12 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(21);
					}

					if ((JSelectMenu.PistaSelect == 13 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(22);
					}

					if ((JSelectMenu.PistaSelect == 14 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(23);
					}

					if ((JSelectMenu.PistaSelect == 15 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(24);
					}

					if ((JSelectMenu.PistaSelect == 16 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(25);
					}

					if ((JSelectMenu.PistaSelect == 17 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(26);
					}

					if ((JSelectMenu.PistaSelect == 18 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(27);
					}

					if ((JSelectMenu.PistaSelect == 19 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(28);
					}

					if ((JSelectMenu.PistaSelect == 20 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(29);
					}

					if ((JSelectMenu.PistaSelect == 21 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(30);
					}

					if ((JSelectMenu.PistaSelect > JSelectMenu.PosesPistesExo))
					{
						Application.LoadLevel(2);
					}
				}
			}

			// Cancel plays the audio and returns to scene 8.
			if ((this.go == 0 && GUI.Button(new Rect(5, Screen.height / 1.15f, Screen.width / 5, Screen.height / 5), this.ButtonCancelTexture)))
			{
				this.audio.Play();
				Application.LoadLevel(8);
			}
		}
	}

	/// <summary>
	/// Per-frame work is empty; all behaviour runs in Start and OnGUI.
	/// </summary>
	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
