/*
 * Runs a Unity garage screen where the player picks a car, buys it, upgrades its parts and starts
 * a run. Update animates a lift platform and a front door, sets the engine-loop pitch and moves
 * the chosen car model into view, while OnGUI redraws the immediate-mode menu every call and turns
 * clicks into int state flags. Progress lives in the shared PlayerCar_SUBARU.FilesDataDim array:
 * index 1 holds credits, index 2 the selected car number, index car+5 that car's price (0 once
 * owned) and indices car*4+14 to car*4+17 its engine, suspension, wheel and brake levels.
 * Purchases and upgrades write into that array and then call FILES_DATA.SaveFile. The main buttons
 * are drawn only while the lift flag RabaGoUp is 0, and Start records the lift and door base
 * heights that UPGRADE offsets from.
 */
using UnityEngine;

[System.Serializable]
public class JSelectMenu : MonoBehaviour
{
	/// <summary>
	/// Artwork handed to GUI.Button and GUI.Label in OnGUI; as public fields Unity serializes them,
	/// so they are set in the inspector.
	/// </summary>
	public Texture ButtonStartTexture;
	public Texture ButtonUpgradeTexture;
	public Texture ButtonFullVersionTexture;
	public Texture ButtonBuyTexture;
	public Texture ButtonBuyNewTruckTexture;
	public Texture ButtonCancelTexture;
	public Texture ButtonDoneTexture;
	public Texture ButtonNextTexture;
	public Texture ButtonPreviewTexture;
	
	
	
	
	/// <summary>
	/// LabelUpgradeTexture heads the upgrade panel; LabelOffroadTexture is the title drawn at the
	/// top of every OnGUI call.
	/// </summary>
	public Texture LabelUpgradeTexture;
	public Texture LabelOffroadTexture;
	
	
	
	
	
	
	/// <summary>
	/// Lift platform: UPGRADE sets its world y to RabasYpsosSave + RabaY each frame and leaves x
	/// and z as they are.
	/// </summary>
	public GameObject RabaGameObject;
	
	/// <summary>
	/// Door moved the same way as the lift, to DoorYpsosSave + DoorY.
	/// </summary>
	public GameObject DoorMprostaGameObject;	
	
		

	/// <summary>
	/// Lift offset above its rest height. It is 0 at rest and rises at 1.4 units per second while
	/// RabaGoUp is 1 until it passes 1.8. The upgrade panel appears once it exceeds 1.7, about 1.2
	/// s after the press.
	/// </summary>
	public float RabaY;
	/// <summary>
	/// World y of the lift taken in Start; RabaY is always added to this base, so the lift sits at
	/// this height whenever RabaY is 0.
	/// </summary>
	public float RabasYpsosSave;
	/// <summary>
	/// Lift state: 0 at rest with the main menu live, 1 after the Upgrade button while rising or
	/// raised, 333 after Done while lowering. UPGRADE sets it back to 0 when RabaY reaches 0.
	/// </summary>
	public int RabaGoUp ;
	/// <summary>
	/// Set to 1 by the Done button; while it is 1, UPGRADE lowers RabaY and clears both lift flags
	/// at the bottom.
	/// </summary>
	public int RabaGoDown ;

	/// <summary>
	/// Door offset. It rises at 1.2 units per second once DoorGoUp is 1, passes 5.6 after roughly
	/// 4.7 s, and from then on UPGRADE sets CarGo to 2.
	/// </summary>
	public float DoorY;
	public float DoorYpsosSave;
	/// <summary>
	/// Set to 1 by the Start button and reset only in Start; while it is 1 the main buttons stay
	/// hidden until the next scene loads.
	/// </summary>
	public int DoorGoUp ;
	

	
	
	
	/// <summary>
	/// Small sawtooth added to the engine pitch in Update: it climbs at 0.2 per second and drops to
	/// 0 once above 0.02, so it repeats about every tenth of a second.
	/// </summary>
	public float relanti;
	
	/// <summary>
	/// Credits per upgrade level: a part at level n costs n times this, e.g. level 3 costs 2250 at
	/// 750. Start writes 750 again, so an inspector value does not last past Start.
	/// </summary>
	public int PosoNaKostizounTaUpgrade = 750;
	
	/// <summary>
	/// Engine speed that sets the menu engine pitch in Update; Start sets it to 0.
	/// </summary>
	[System.NonSerialized]
	public static float EngineRPM;
	[System.NonSerialized]
	public static float AllmotorTorque;
	
	/// <summary>
	/// Start-run handshake: 1 after the Start button, 2 once UPGRADE sees the door above 5.6, and
	/// back to 0 when OnGUI begins loading scene 8.
	/// </summary>
	[System.NonSerialized]
	public static int CarGo;

	

	/// <summary>
	/// Part icons for the upgrade panel, in the same engine, suspension, wheels, brakes order as
	/// the FilesDataDim offsets +14 to +17.
	/// </summary>
	public Texture MenuEngineTexture;
	public Texture MenuSuspensionTexture;
	public Texture MenuWheelTexture;
	public Texture MenuBrakeTexture;
	
	/// <summary>
	/// Scratch slot that is reassigned before each level bar is drawn. When a rounded level falls
	/// outside 1 to 10 no assignment matches, so it keeps whichever texture was set last.
	/// </summary>
	public Texture UpgradePrintTexture;
	/// <summary>
	/// Level bars for levels 1 to 10, picked by comparing the rounded level with each number.
	/// </summary>
	public Texture Upgrade1_10Texture;
	public Texture Upgrade2_10Texture;
	public Texture Upgrade3_10Texture;
	public Texture Upgrade4_10Texture;
	public Texture Upgrade5_10Texture;
	public Texture Upgrade6_10Texture;
	public Texture Upgrade7_10Texture;
	public Texture Upgrade8_10Texture;
	public Texture Upgrade9_10Texture;
	public Texture Upgrade10_10Texture;
	/// <summary>
	/// Number of cars the Next and Previous buttons cycle through; Update sets it to 3 every frame,
	/// so an inspector value never lasts a frame.
	/// </summary>
	public float PosaCarExo;
	/// <summary>
	/// Selected car number, reread from FilesDataDim[2] on every OnGUI call and used as the base of
	/// the four upgrade indices.
	/// </summary>
	public float PioCarExo;
	
	
	/// <summary>
	/// Engine level of the selected car, read from FilesDataDim[car*4+14] and shown as horsepower.
	/// </summary>
	public float PosoUpdateExo;
	/// <summary>
	/// Engine, suspension, wheel and brake levels of the selected car, from FilesDataDim[car*4+14]
	/// through [car*4+17].
	/// </summary>
	public float PosoUpdateExo1;
	public float PosoUpdateExo2;
	public float PosoUpdateExo3;
	public float PosoUpdateExo4;
	
	/// <summary>
	/// Rounded mean of the four levels, used to pick the overall bar; the four fields after it hold
	/// each level rounded, which serves as the cost base and as the value written back after a
	/// purchase.
	/// </summary>
	public float PosoUpdateExoABS;
	public float PosoUpdateExoABS1;
	public float PosoUpdateExoABS2;
	public float PosoUpdateExoABS3;
	public float PosoUpdateExoABS4;
	
	/// <summary>
	/// Per-part dialog state: 0 for no dialog, 1 for confirm purchase, 333 for not enough credits.
	/// While any of them is 1 or 333, every price button, the panel icons and Done are hidden, so
	/// only one dialog shows at a time.
	/// </summary>
	public int UpgradeEngine;
	public int UpgradeSuspension;
	public int UpgradeWheels;
	public int UpgradeBrake;
	

	/// <summary>
	/// Car number whose price is at FilesDataDim[value+5]. It is set from FilesDataDim[2] partway
	/// through OnGUI, so the checks above that point use the previous call's value, which is 0 on
	/// the very first call.
	/// </summary>
	public float PrintPosoKostizeiC;
	/// <summary>
	/// 1 while the buy-car dialog is open; set by the Buy New Truck button and cleared by its Buy
	/// or Cancel button.
	/// </summary>
	public int BuyNewCar;
	
	/// <summary>
	/// The twelve car models; Update moves the requested one to the display spot and sends the rest
	/// to fixed parked spots.
	/// </summary>
	public GameObject Jeep01GameObject;
	public GameObject Jeep02GameObject;
	public GameObject Jeep03GameObject;
	public GameObject Jeep04GameObject;
	public GameObject Jeep05GameObject;
	public GameObject Jeep06GameObject;
	public GameObject Jeep07GameObject;
	public GameObject Jeep08GameObject;
	public GameObject Jeep09GameObject;
	public GameObject Jeep10GameObject;
	public GameObject Jeep11GameObject;
	public GameObject Jeep12GameObject;
	

	
	
	/// <summary>
	/// Skins picked by Screen.width bands: below 500, below 1200, and wider. The Diafano skins
	/// serve most drawing, the plain ones the blue price buttons, and the Info ones the small
	/// button that loads scene 7.
	/// </summary>
	public GUISkin GuiSkin1;	
	public GUISkin GuiSkin2;
	public GUISkin GuiSkin3;
	public GUISkin GuiSkin3Diafano;
	public GUISkin GuiSkin1Diafano;
	public GUISkin GuiSkin2Diafano;
	public GUISkin GuiSkin1Info;
	public GUISkin GuiSkin2Info;
	
	/// <summary>
	/// Update sets this to 6 every frame.
	/// </summary>
	[System.NonSerialized]
	public static int PosesPistesExo;
	
	/// <summary>
	/// Selected car number kept by the Next and Previous buttons and copied into FilesDataDim[2]; a
	/// step past PosaCarExo wraps to 1 and a step below 1 wraps to PosaCarExo.
	/// </summary>
	[System.NonSerialized]
	public static int PioJeepExo;
	/// <summary>
	/// One-shot request for Update: a value n from 1 to 12 moves Jeep n onto the display spot, and
	/// Update then sets it back to 0.
	/// </summary>
	[System.NonSerialized]
	public static int PioJeepExoSave;

	/// <summary>
	/// Starts at 888, but Update sets it to 0 every frame, and 0 draws the Lite tag.
	/// </summary>
	[System.NonSerialized]
	public static int LiteOrFull = 888;	
	
	/// <summary>
	/// Starts at 888; Update sets it to 2 every frame, while OnGUI reacts only to 1.
	/// </summary>
	[System.NonSerialized]
	public static int IosOrAndroid = 888;
	
	/// <summary>
	/// Static with an initial value of 1; nothing in this class changes it.
	/// </summary>
	[System.NonSerialized]
	public static int WhatCameraSelect = 1; 
	
	public Texture MenuTexture;
	
	public Texture MenuTextureDown;
	
	public Texture MenuTexturePrint;
	
	/// <summary>
	/// Start sets both PistaSelect and MENU to 9999.
	/// </summary>
	[System.NonSerialized]
	public static float PistaSelect;
	[System.NonSerialized]
	public static int MENU;	
	
	[System.NonSerialized]
	public static int WhatCountrySelect;	
	/// <summary>
	/// Start sets the distance to 42 and the height to 1.
	/// </summary>
	[System.NonSerialized]
	public static float CameraDistance;
	[System.NonSerialized]
	public static float CameraHeight;

	public Font myFont1;
	
	
	/// <summary>
	/// When 1, OnGUI shows a TEST MODE tag and a credit button. Update writes 0 to it every frame,
	/// and Unity runs Update before the frame's OnGUI calls.
	/// </summary>
	[System.NonSerialized]
	public static int AllLevelUnLockAndMoneyButton;
	
	public AudioClip RodesHitSound;
	public AudioClip RabaSound;
	public AudioClip MoneySound;
	public AudioClip CarEngineSound;
	
	/// <summary>
	/// Created in Awake, one per clip, so each sound plays on its own source without cutting off
	/// another.
	/// </summary>
	AudioSource RodesHitAudio;
	AudioSource RabaAudio;
	AudioSource MoneyAudio;
	AudioSource CarEngineAudio;
	
	
	
	/// <summary>
	/// Start_Menu_Subaru1 component on the same object, fetched in Awake.
	/// </summary>
	Start_Menu_Subaru1 car;
	
	
	/// <summary>
	/// Base volume. Awake halves it, so at 1.0 the hit and lift sounds play at 0.3, money at 0.4
	/// and the engine at 0.25.
	/// </summary>
	public float CarVolume = 1.0f;
	/// <summary>
	/// Hit counter filled from outside this class; Update plays the hit sound when it is above 0
	/// and then clears it.
	/// </summary>
	[System.NonSerialized]
	public static int PoioCarsHit;
	

	/// <summary>
	/// Fetches the sibling component and adds the four AudioSources; Unity runs Awake before Start
	/// and Update, so the sources exist when Update first touches CarEngineAudio.
	/// </summary>
	public virtual void Awake (){
		
		car = (Start_Menu_Subaru1) transform.GetComponent(typeof(Start_Menu_Subaru1));

		// Halved on each Awake; the volumes below scale this halved value.
		CarVolume *= 0.5f;

		// One-shot sources: no loop and no play on awake, each started by an explicit Play call.
		RodesHitAudio =  (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			RodesHitAudio.loop = false;
			RodesHitAudio.playOnAwake = false;		
			RodesHitAudio.clip = RodesHitSound;	
			RodesHitAudio.volume = CarVolume * 0.6f;
			
		RabaAudio =  (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			RabaAudio.loop = false;
			RabaAudio.playOnAwake = false;		
			RabaAudio.clip = RabaSound;	
			RabaAudio.volume = CarVolume * 0.6f;
	
	MoneyAudio =  (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			MoneyAudio.loop = false;
			MoneyAudio.playOnAwake = false;		
			MoneyAudio.clip = MoneySound;	
			MoneyAudio.volume = CarVolume * 0.8f;	


		// Engine loop; Update also restarts it whenever it is not playing.
		CarEngineAudio =  (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			CarEngineAudio.loop = true;
			CarEngineAudio.playOnAwake = true;		
			CarEngineAudio.clip = CarEngineSound;	
			CarEngineAudio.volume = CarVolume * 0.5f;		
	
	
	
	}		
	
	
	/// <summary>
	/// Immediate-mode menu that Unity calls several times per frame for layout, repaint and input
	/// events. A GUI.Button returns true only on the event where the click lands. Each call redraws
	/// everything from the state fields, so block order matters: later blocks draw on top, and
	/// GUI.skin, GUI.color and GUI.contentColor carry over from one block to the next until
	/// reassigned.
	/// </summary>
	public virtual void OnGUI (){
		
		
		// Transparent skin by width band: a 480 px screen uses GuiSkin1Diafano, 1024 uses
		// GuiSkin2Diafano and 1920 uses GuiSkin3Diafano. The same three-way choice recurs below
		// because other blocks switch skins in between.
		if(Screen.width<500)
		   GUI.skin = GuiSkin1Diafano;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2Diafano;
		else
		   GUI.skin = GuiSkin3Diafano;		

	

		
		
		
	// The Lite value gives height/9, full gives 5, and any other value leaves 0.
	int PosoModStuffX2;	
	PosoModStuffX2 = 0;
	if(LiteOrFull==0){PosoModStuffX2 = Screen.height/9;}
	if(LiteOrFull==1){PosoModStuffX2 = 5;}


		// Three copies of the bottom bar at x = 0, 1/3 and 2/3 of the width, each as wide as the
		// screen, starting at height/1.09.
		GUI.Label (new Rect (0, Screen.height/1.09f, (Screen.width/1), Screen.height), MenuTextureDown);		
		GUI.Label (new Rect (Screen.width/3, Screen.height/1.09f, (Screen.width/1), Screen.height), MenuTextureDown);	
		GUI.Label (new Rect (Screen.width/1.5f, Screen.height/1.09f, (Screen.width/1), Screen.height), MenuTextureDown);	

		// Shadowed text: a black copy offset 1 px right and down is drawn first, then the coloured
		// copy over it, and the colour goes back to white so later drawing is unaffected.
		if(AllLevelUnLockAndMoneyButton==1){
		GUI.color = Color.black;
		GUI.Label (new Rect (Screen.width/2.25f+1, Screen.height/5+1, Screen.width/5, Screen.height/12), "TEST MODE");
		GUI.color = Color.yellow;
		GUI.Label (new Rect (Screen.width/2.25f, Screen.height/5, Screen.width/5, Screen.height/12), "TEST MODE");
		GUI.color = Color.white;}
		

GUI.Label (new Rect (Screen.width/3.72f, Screen.height/70, Screen.width/1.1f, Screen.height/8), LabelOffroadTexture);

if(LiteOrFull==0){
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width/1.2f + 1, Screen.height/9.7f + 1, Screen.width/2, Screen.height/2), "Lite");
			GUI.color = Color.yellow;
			GUI.Label(new Rect(Screen.width/1.2f, Screen.height/9.7f, Screen.width/2, Screen.height/2),  "Lite");
			GUI.color = Color.white;}




if(LiteOrFull==0){
		GUI.Label (new Rect(Screen.width/1.25f, Screen.height/70, Screen.width/5, Screen.height/12), "   ");
GUI.color = Color.white;		


// Reapplies the transparent skin when the menu is idle and IosOrAndroid is 1; Update keeps that
// value at 2.
if((RabaGoUp==0)&&(BuyNewCar==0)&&(DoorGoUp==0)&&(IosOrAndroid==1)){if(Screen.width<500)
		   GUI.skin = GuiSkin1Diafano;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2Diafano;
		else
		   GUI.skin = GuiSkin3Diafano;}
	
}





			
			
			
			
			
			
			
		
		
		
		

	  
      // Start, Buy New Truck and the run launch are handled only while the lift is at rest.
      if(RabaGoUp==0){
	  
	  		
			
			// A price of 0 at FilesDataDim[car+5] means the car is owned and Start is offered; any
			// other value offers Buy New Truck instead.
			if(PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC+5)]==0){
	 
			if(DoorGoUp==0){

				if(Screen.width<500)
		   GUI.skin = GuiSkin1Diafano;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2Diafano;
		else
		   GUI.skin = GuiSkin3Diafano;
		   
		   
			GUI.color = Color.white;   
            // Start only sets flags: UPGRADE then raises the door, and the scene load happens here
            // once it reports CarGo 2.
            if(GUI.Button(new Rect(Screen.width/1.265f, Screen.height/1.15f, Screen.width/5, Screen.height/5), ButtonStartTexture)){				
				CarGo = 1; 
				DoorGoUp = 1;	
                 } 
			}		
				
			
			
			// Checked even while DoorGoUp is 1, which is why it sits outside the door test;
			// setting CarGo back to 0 first makes the load run once.
			if(CarGo==2){			
	            CarGo = 0;
	            // GetComponent returns the first AudioSource on the object; if one was there
	            // before Awake added the four, it is that one rather than any of the fields.
	            GetComponent<AudioSource>().Play();
				GetComponent<AudioSource>().pitch = 1;
				// The file routines and the FILES_DATA save run before scene 8 is requested, so
				// the save happens before this scene is left.
				FILES.CreateFile();FILES.ReadFile();FILES_DATA.SaveFile();
				Application.LoadLevel(8);
		}
			
			}
			
 
					
					else{ 
					
					if(Screen.width<500)
		   GUI.skin = GuiSkin1Diafano;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2Diafano;
		else
		   GUI.skin = GuiSkin3Diafano;
		   
		   
			GUI.color = Color.white;   
	     // Offered only for cars not yet owned; the dialog itself is drawn by the BuyNewCar block
	     // below.
	     if(BuyNewCar==0){if(GUI.Button(new Rect(5, Screen.height/1.15f, Screen.width/5, Screen.height/5), ButtonBuyNewTruckTexture)){					
				BuyNewCar = 1;		 
					}}
					
					
					
		GUI.color = Color.white;					
					
					}
 
	  
	  
	  }  
	  
	  
	  
	  
	  
	  
	  
	  // Purchase dialog for the selected car, drawn on every call while BuyNewCar is 1.
	  if(BuyNewCar==1){
		  
		  
		float PosoMoneyPlayerHave;
		PosoMoneyPlayerHave = 0;
		float PosoMonePrice;
		PosoMonePrice = 0;
		
	     // Price and credits are read again on each call, so they reflect changes made earlier in
	     // the same frame.
	     PosoMonePrice = PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC+5)];		  
		PosoMoneyPlayerHave = PlayerCar_SUBARU.FilesDataDim[1];
		 // Affordable when credits minus price is not negative, so equal amounts pass. With 2000
		 // credits and a price of 1500, Buy leaves 500 credits and writes 0 into the price slot,
		 // which marks the car owned; with 1000 credits the warning shows instead.
		 if((PosoMoneyPlayerHave-PosoMonePrice)>=0){		
			  
					GUI.Box (new Rect (Screen.width/3.95f, Screen.height/2.6f, Screen.width/2, Screen.height/3.75f), "  "+"\n"+" "+"\n"+" "+"\n"+" ");  
					
					GUI.color = Color.black;
					GUI.Label(new Rect(Screen.width/2.61f + 1, Screen.height/2.57f + 1, Screen.width/2, Screen.height/1.2f), "BUY NEW CAR:");
					GUI.color = Color.yellow;
					GUI.Label(new Rect(Screen.width/2.61f, Screen.height/2.57f, Screen.width/2, Screen.height/1.2f), "BUY NEW CAR:");
					
					
					GUI.color = Color.white;					
					
					if(GUI.Button(new Rect(Screen.width/3.45f, Screen.height/1.85f, Screen.width/6.1f, Screen.height/13.8f), ButtonBuyTexture)){
						MoneyAudio.Play();
						PlayerCar_SUBARU.FilesDataDim[1] = (PosoMoneyPlayerHave-PosoMonePrice);
						PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC+5)] = 0;
						FILES_DATA.SaveFile();
						BuyNewCar = 0;
						
						
					}
					
					
				}else{

					 GUI.color = Color.white;
					GUI.Box (new Rect (Screen.width/3.95f, Screen.height/2.6f, Screen.width/2, Screen.height/3.75f), " "+"\n"+" "+"\n"+" "+"\n"+" ");
					 
					 GUI.color = Color.black;
					GUI.Label(new Rect(Screen.width/2.5f + 1, Screen.height/2.55f + 1, Screen.width/3, Screen.height/1.2f), "WARNING:");
					GUI.color = Color.red;
					GUI.Label(new Rect(Screen.width/2.5f, Screen.height/2.55f, Screen.width/3, Screen.height/1.2f), "WARNING:");
					
					GUI.color = Color.black;
					GUI.Label(new Rect(Screen.width/2.81f + 1, Screen.height/2.27f + 1, Screen.width/2, Screen.height/1.2f), "Not enough CASH !");
					GUI.color = Color.yellow;
					GUI.Label(new Rect(Screen.width/2.81f, Screen.height/2.27f, Screen.width/2, Screen.height/1.2f), "Not enough CASH !");					
					
					
					GUI.color = Color.white;	
				 
					 
				} 

					
					// Cancel is drawn in both branches and only closes the dialog.
					if(GUI.Button(new Rect(Screen.width/1.8f, Screen.height/1.85f, Screen.width/6.1f, Screen.height/13.8f), ButtonCancelTexture)){
						BuyNewCar = 0;
					}
					
					
	  
	  }
	  
	  
if(AllLevelUnLockAndMoneyButton==1){ 
// RepeatButton returns true on every event while held, so credits climb by 500 repeatedly and the
// save runs each time.
if( GUI.RepeatButton(new Rect(Screen.width/90, Screen.height/3.08f, Screen.width/7.1f, Screen.height/13.8f), "Cr 500")){
	
	float PosoMoneyPlayerHave;
	float MoneyAdded;
	PosoMoneyPlayerHave = 0;
	MoneyAdded= 0;	
	
	MoneyAudio.Play();
	
	PosoMoneyPlayerHave = PlayerCar_SUBARU.FilesDataDim[1];
	MoneyAdded = PosoMoneyPlayerHave+500;
	PlayerCar_SUBARU.FilesDataDim[1] = MoneyAdded;
		FILES_DATA.SaveFile();


	
	
	}}
	
			
GUI.color = Color.black;
// Credit total with the same black-shadow technique.
GUI.Label (new Rect (Screen.width/1.51f+1, Screen.height/1.07f+1, Screen.width/5.5f, Screen.height/1.2f), "Cr: "+PlayerCar_SUBARU.FilesDataDim[1]);
GUI.color = Color.white;GUI.Label (new Rect (Screen.width/1.51f, Screen.height/1.07f, Screen.width/5.5f, Screen.height/1.2f), 	"Cr: "+PlayerCar_SUBARU.FilesDataDim[1]);

// Car number and the start of its upgrade block: car 1 uses indices 18 to 21, car 2 uses 22 to 25
// and car 3 uses 26 to 29.
PioCarExo = PlayerCar_SUBARU.FilesDataDim[2];	
PosoUpdateExo = PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo*4+14)];
			
		
   GUI.color = Color.white;	

		 			
			 
			GUI.color = Color.grey;
			// Horsepower is 275 plus 25 per engine level, followed by the car number: level 0
			// shows 275HP and level 4 shows 375HP.
			GUI.Label (new Rect (Screen.width/4.5f + 1, Screen.height/1.07f + 1 , Screen.width/5.5f, Screen.height/1.2f), 275+(PosoUpdateExo*25)+"HP  #" +PlayerCar_SUBARU.FilesDataDim[2]);
			GUI.color = Color.yellow;
			GUI.Label (new Rect (Screen.width/4.5f, Screen.height/1.07f, Screen.width/5.5f, Screen.height/1.2f), 275+(PosoUpdateExo*25)+"HP  #" +PlayerCar_SUBARU.FilesDataDim[2]);
			GUI.color = Color.white;	 
 
  
			PosoUpdateExo1 = PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo*4+14)];
			PosoUpdateExo2 = PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo*4+15)];
			PosoUpdateExo3 = PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo*4+16)];
			PosoUpdateExo4 = PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo*4+17)];			
			
			// Mean of the four levels rounded with Mathf.Round, which sends halves to the even
			// neighbour: levels 3, 4, 2, 5 give 3.5 and round to 4, while 2, 3, 2, 3 give 2.5 and
			// round to 2.
			PosoUpdateExoABS = Mathf.Round((PosoUpdateExo1+PosoUpdateExo2+PosoUpdateExo3+PosoUpdateExo4)/4);
			
			if(PosoUpdateExoABS==1){UpgradePrintTexture = Upgrade1_10Texture;}
			if(PosoUpdateExoABS==2){UpgradePrintTexture = Upgrade2_10Texture;}
			if(PosoUpdateExoABS==3){UpgradePrintTexture = Upgrade3_10Texture;}
			if(PosoUpdateExoABS==4){UpgradePrintTexture = Upgrade4_10Texture;}
			if(PosoUpdateExoABS==5){UpgradePrintTexture = Upgrade5_10Texture;}
			if(PosoUpdateExoABS==6){UpgradePrintTexture = Upgrade6_10Texture;}
			if(PosoUpdateExoABS==7){UpgradePrintTexture = Upgrade7_10Texture;}
			if(PosoUpdateExoABS==8){UpgradePrintTexture = Upgrade8_10Texture;}
			if(PosoUpdateExoABS==9){UpgradePrintTexture = Upgrade9_10Texture;}
			if(PosoUpdateExoABS==10){UpgradePrintTexture = Upgrade10_10Texture;}
			
			
		GUI.Label (new Rect(Screen.width/2.9f, Screen.height/1.05f, Screen.width/9.5f, Screen.height/13.8f), UpgradePrintTexture);	

        // From here on PrintPosoKostizeiC matches the selected car; the ownership checks above
        // used the previous call's value.
        PrintPosoKostizeiC = PlayerCar_SUBARU.FilesDataDim[2];			
		
		GUI.color = Color.green;
		 // Price tag in green, drawn only for cars not yet owned.
		 if(PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC+5)]!=0){			
GUI.color = Color.black;
GUI.Label (new Rect (Screen.width/2.25f+1, Screen.height/3.45f+1, Screen.width/4f, Screen.height/13.8f), "Cr "+PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC+5)]);
GUI.color = Color.green;
GUI.Label (new Rect (Screen.width/2.25f, Screen.height/3.45f, Screen.width/4f, Screen.height/13.8f), "Cr "+PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC+5)]);
					}
					
		GUI.color = Color.white;	 
		 
		 
	if(Screen.width<500)
		   GUI.skin = GuiSkin1Diafano;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2Diafano;
		else
		   GUI.skin = GuiSkin3Diafano;	 
		 
		 
	
		   // Upgrade is offered only for owned cars while the lift is at rest and the door closed;
		   // pressing it sets RabaGoUp so UPGRADE starts raising the lift.
		   if(RabaGoUp==0){if(PlayerCar_SUBARU.FilesDataDim[(int)(PrintPosoKostizeiC+5)]==0){
                   if(DoorGoUp==0){     
					
					if(GUI.Button(new Rect(5, Screen.height/1.15f, Screen.width/5, Screen.height/5), ButtonUpgradeTexture)){

                         RabaAudio.Play();					
   						 RabaGoUp = 1;
						
					       }
	                       }
		   }}			

			
	
			
			

	// Everything from here up to the Done button is the upgrade panel, drawn only once the lift
	// has risen past 1.7.
	if(RabaY>1.7f){
	
	// The panel background and icons are hidden while any part dialog is open, so that dialog is
	// not drawn over them.
	if((RabaY>1.7f)&&(UpgradeEngine!=1)&&(UpgradeSuspension!=1)&&(UpgradeWheels!=1)&&(UpgradeBrake!=1)&&(UpgradeEngine!=333)&&(UpgradeSuspension!=333)&&(UpgradeWheels!=333)&&(UpgradeBrake!=333)){
					
					GUI.Box (new Rect(Screen.width/98, Screen.height/1.8f, Screen.width/1.02f, Screen.height/2.75f), " "+"\n"+" "+"\n"+" "+"\n"+" ");

                    GUI.Label (new Rect(Screen.width/50, Screen.height/1.92f, Screen.width/5.5f, Screen.height/1.2f), LabelUpgradeTexture);
				    GUI.Label (new Rect(Screen.width/20, Screen.height/1.68f, Screen.width/5.5f, Screen.height/1.2f), MenuEngineTexture);
					GUI.Label (new Rect(Screen.width/3.45f, Screen.height/1.68f, Screen.width/5.5f, Screen.height/1.2f), MenuSuspensionTexture);
					GUI.Label (new Rect(Screen.width/1.88f, Screen.height/1.68f, Screen.width/5.5f, Screen.height/1.2f), MenuWheelTexture);
					GUI.Label (new Rect(Screen.width/1.3f, Screen.height/1.68f, Screen.width/5.5f, Screen.height/1.2f), MenuBrakeTexture);
					
		}	

	
	
	
		// Credits are read once here and used by all four price checks and purchases below.
		float PoioPaizei;
		PoioPaizei = 0;
		PoioPaizei = PlayerCar_SUBARU.FilesDataDim[1];		
					
			
			
			// Each part repeats the same steps: round its level, pick the matching bar and draw it
			// in its column at width/20, /3.45, /1.88 or /1.3, unless a dialog is open.
			PosoUpdateExoABS1 = Mathf.Round(PosoUpdateExo1);
			
			if(PosoUpdateExoABS1==1){UpgradePrintTexture = Upgrade1_10Texture;}
			if(PosoUpdateExoABS1==2){UpgradePrintTexture = Upgrade2_10Texture;}
			if(PosoUpdateExoABS1==3){UpgradePrintTexture = Upgrade3_10Texture;}
			if(PosoUpdateExoABS1==4){UpgradePrintTexture = Upgrade4_10Texture;}
			if(PosoUpdateExoABS1==5){UpgradePrintTexture = Upgrade5_10Texture;}
			if(PosoUpdateExoABS1==6){UpgradePrintTexture = Upgrade6_10Texture;}
			if(PosoUpdateExoABS1==7){UpgradePrintTexture = Upgrade7_10Texture;}
			if(PosoUpdateExoABS1==8){UpgradePrintTexture = Upgrade8_10Texture;}
			if(PosoUpdateExoABS1==9){UpgradePrintTexture = Upgrade9_10Texture;}
			if(PosoUpdateExoABS1==10){UpgradePrintTexture = Upgrade10_10Texture;}
			
			
			if((UpgradeEngine!=1)&&(UpgradeSuspension!=1)&&(UpgradeWheels!=1)&&(UpgradeBrake!=1)&&(UpgradeEngine!=333)&&(UpgradeSuspension!=333)&&(UpgradeWheels!=333)&&(UpgradeBrake!=333)){GUI.Label (new Rect(Screen.width/20, Screen.height/1.3f, Screen.width/5.5f, Screen.height/13.8f), UpgradePrintTexture);}

			
			PosoUpdateExoABS2 = Mathf.Round(PosoUpdateExo2);
			
			if(PosoUpdateExoABS2==1){UpgradePrintTexture = Upgrade1_10Texture;}
			if(PosoUpdateExoABS2==2){UpgradePrintTexture = Upgrade2_10Texture;}
			if(PosoUpdateExoABS2==3){UpgradePrintTexture = Upgrade3_10Texture;}
			if(PosoUpdateExoABS2==4){UpgradePrintTexture = Upgrade4_10Texture;}
			if(PosoUpdateExoABS2==5){UpgradePrintTexture = Upgrade5_10Texture;}
			if(PosoUpdateExoABS2==6){UpgradePrintTexture = Upgrade6_10Texture;}
			if(PosoUpdateExoABS2==7){UpgradePrintTexture = Upgrade7_10Texture;}
			if(PosoUpdateExoABS2==8){UpgradePrintTexture = Upgrade8_10Texture;}
			if(PosoUpdateExoABS2==9){UpgradePrintTexture = Upgrade9_10Texture;}
			if(PosoUpdateExoABS2==10){UpgradePrintTexture = Upgrade10_10Texture;}
			
			if((UpgradeEngine!=1)&&(UpgradeSuspension!=1)&&(UpgradeWheels!=1)&&(UpgradeBrake!=1)&&(UpgradeEngine!=333)&&(UpgradeSuspension!=333)&&(UpgradeWheels!=333)&&(UpgradeBrake!=333)){GUI.Label (new Rect(Screen.width/3.45f, Screen.height/1.3f, Screen.width/5.5f, Screen.height/13.8f), UpgradePrintTexture);}
			
			PosoUpdateExoABS3 = Mathf.Round(PosoUpdateExo3);
			
			if(PosoUpdateExoABS3==1){UpgradePrintTexture = Upgrade1_10Texture;}
			if(PosoUpdateExoABS3==2){UpgradePrintTexture = Upgrade2_10Texture;}
			if(PosoUpdateExoABS3==3){UpgradePrintTexture = Upgrade3_10Texture;}
			if(PosoUpdateExoABS3==4){UpgradePrintTexture = Upgrade4_10Texture;}
			if(PosoUpdateExoABS3==5){UpgradePrintTexture = Upgrade5_10Texture;}
			if(PosoUpdateExoABS3==6){UpgradePrintTexture = Upgrade6_10Texture;}
			if(PosoUpdateExoABS3==7){UpgradePrintTexture = Upgrade7_10Texture;}
			if(PosoUpdateExoABS3==8){UpgradePrintTexture = Upgrade8_10Texture;}
			if(PosoUpdateExoABS3==9){UpgradePrintTexture = Upgrade9_10Texture;}
			if(PosoUpdateExoABS3==10){UpgradePrintTexture = Upgrade10_10Texture;}	
			
			if((UpgradeEngine!=1)&&(UpgradeSuspension!=1)&&(UpgradeWheels!=1)&&(UpgradeBrake!=1)&&(UpgradeEngine!=333)&&(UpgradeSuspension!=333)&&(UpgradeWheels!=333)&&(UpgradeBrake!=333)){GUI.Label (new Rect(Screen.width/1.88f, Screen.height/1.3f, Screen.width/5.5f, Screen.height/13.8f), UpgradePrintTexture);}
			
			
			PosoUpdateExoABS4 = Mathf.Round(PosoUpdateExo4);
			
			if(PosoUpdateExoABS4==1){UpgradePrintTexture = Upgrade1_10Texture;}
			if(PosoUpdateExoABS4==2){UpgradePrintTexture = Upgrade2_10Texture;}
			if(PosoUpdateExoABS4==3){UpgradePrintTexture = Upgrade3_10Texture;}
			if(PosoUpdateExoABS4==4){UpgradePrintTexture = Upgrade4_10Texture;}
			if(PosoUpdateExoABS4==5){UpgradePrintTexture = Upgrade5_10Texture;}
			if(PosoUpdateExoABS4==6){UpgradePrintTexture = Upgrade6_10Texture;}
			if(PosoUpdateExoABS4==7){UpgradePrintTexture = Upgrade7_10Texture;}
			if(PosoUpdateExoABS4==8){UpgradePrintTexture = Upgrade8_10Texture;}
			if(PosoUpdateExoABS4==9){UpgradePrintTexture = Upgrade9_10Texture;}
			if(PosoUpdateExoABS4==10){UpgradePrintTexture = Upgrade10_10Texture;}	
			
			if((UpgradeEngine!=1)&&(UpgradeSuspension!=1)&&(UpgradeWheels!=1)&&(UpgradeBrake!=1)&&(UpgradeEngine!=333)&&(UpgradeSuspension!=333)&&(UpgradeWheels!=333)&&(UpgradeBrake!=333)){GUI.Label (new Rect(Screen.width/1.3f, Screen.height/1.3f, Screen.width/5.5f, Screen.height/13.8f), UpgradePrintTexture);}
						
	
	
	
	

	// The price button exists only for levels below 10, so 10 is the cap. Its label is level times
	// the per-level cost, e.g. level 2 shows Cr 1500.
	if((RabaY>1.7f)&&(UpgradeEngine!=1)&&(UpgradeSuspension!=1)&&(UpgradeWheels!=1)&&(UpgradeBrake!=1)&&(UpgradeEngine!=333)&&(UpgradeSuspension!=333)&&(UpgradeWheels!=333)&&(UpgradeBrake!=333)){if(PosoUpdateExoABS1<10){

   
   					 
   					// Opaque skins and blue text for the price buttons, unlike the transparent
   					// skins elsewhere.
   					if(Screen.width<500)
		   GUI.skin = GuiSkin1;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2;
		else
		   GUI.skin = GuiSkin3; 
			
					
					GUI.contentColor = Color.blue;
		if(GUI.Button(new Rect(Screen.width/20, Screen.height/1.2f, Screen.width/5.5f, Screen.height/13.8f), "Cr "+(PosoUpdateExoABS1*PosoNaKostizounTaUpgrade))){if(PosoUpdateExoABS1<10){			
			
			// Opens the warning (333) when credits are below the cost, otherwise the confirm
			// dialog (1). With 1400 credits and a level 2 engine costing 1500 it is 333; the
			// dialog is drawn further down in the same call.
			if(PoioPaizei<((PosoUpdateExoABS1)*PosoNaKostizounTaUpgrade)){UpgradeEngine = 333;}else{UpgradeEngine = 1;}
			}}}}		
		
		
		
		// Back to the transparent skins for the dialog.
		if(Screen.width<500)
		   GUI.skin = GuiSkin1Diafano;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2Diafano;
		else
		   GUI.skin = GuiSkin3Diafano;
		
		
		
		
		
		
		
				// Engine confirm dialog. Buy subtracts the cost from the credits read above,
				// raises the level by one in FilesDataDim[car*4+14] and saves: at level 2 with
				// 3000 credits the result is level 3 and 1500 credits.
				if(UpgradeEngine==1){
					GUI.Box (new Rect(Screen.width/3.95f, Screen.height/2.6f, Screen.width/2, Screen.height/3.75f), " "+"\n"+" "+"\n"+" "+"\n"+" ");
					
					GUI.color = Color.black;
					GUI.Label(new Rect(Screen.width/3.01f + 1, Screen.height/2.47f + 1, Screen.width/2, Screen.height/1.2f), "UPGRADE ENGINE:");
					GUI.color = Color.yellow;
					GUI.Label(new Rect(Screen.width/3.01f, Screen.height/2.47f, Screen.width/2, Screen.height/1.2f), "UPGRADE ENGINE:");
					
					GUI.color = Color.white;
					
					GUI.Label (new Rect(Screen.width/1.8f, Screen.height/2.5f, Screen.width/7.5f, Screen.height/1.2f), MenuEngineTexture);
					
					if(GUI.Button(new Rect(Screen.width/3.45f, Screen.height/1.85f, Screen.width/6.1f, Screen.height/13.8f), ButtonBuyTexture)){
						MoneyAudio.Play();
						PlayerCar_SUBARU.FilesDataDim[1] = (PoioPaizei-(PosoUpdateExoABS1*PosoNaKostizounTaUpgrade));
						PosoUpdateExoABS1 = PosoUpdateExoABS1+1;
						PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo*4+14)] = PosoUpdateExoABS1;
						UpgradeEngine = 0;
						FILES_DATA.SaveFile();
					}
					
					// Cancel clears all four part states, not only this part's.
					if(GUI.Button(new Rect(Screen.width/1.8f, Screen.height/1.85f, Screen.width/6.1f, Screen.height/13.8f), ButtonCancelTexture)){
						UpgradeEngine = 0;UpgradeSuspension = 0;UpgradeWheels = 0;UpgradeBrake  = 0;
					}
					
					
				}


	// Suspension follows the engine pattern, using index car*4+15 and state UpgradeSuspension.
	if((RabaY>1.7f)&&(UpgradeEngine!=1)&&(UpgradeSuspension!=1)&&(UpgradeWheels!=1)&&(UpgradeBrake!=1)&&(UpgradeEngine!=333)&&(UpgradeSuspension!=333)&&(UpgradeWheels!=333)&&(UpgradeBrake!=333)){if(PosoUpdateExoABS2<10){if(Screen.width<500)
		   GUI.skin = GuiSkin1;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2;
		else
		   GUI.skin = GuiSkin3; 
			
					GUI.contentColor = Color.blue;
		if(GUI.Button(new Rect(Screen.width/3.45f, Screen.height/1.2f, Screen.width/5.5f, Screen.height/13.8f), "Cr "+(PosoUpdateExoABS2*PosoNaKostizounTaUpgrade))){if(PosoUpdateExoABS2<10){
			
			if(PoioPaizei<((PosoUpdateExoABS2)*PosoNaKostizounTaUpgrade)){UpgradeSuspension = 333;}else{UpgradeSuspension = 1;}}}
			}}
			
			
			
			if(Screen.width<500)
		   GUI.skin = GuiSkin1Diafano;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2Diafano;
		else
		   GUI.skin = GuiSkin3Diafano;
			
			
				// Suspension confirm dialog; Buy stores the raised level at car*4+15.
				if(UpgradeSuspension==1){
					GUI.Box (new Rect(Screen.width/3.95f, Screen.height/2.6f, Screen.width/2, Screen.height/3.75f), " "+"\n"+" "+"\n"+" "+"\n"+" ");
					
					GUI.color = Color.black;
					GUI.Label(new Rect(Screen.width/3.31f + 1, Screen.height/2.47f + 1, Screen.width/2, Screen.height/1.2f), "UPGRADE SUSPENSION:");
					GUI.color = Color.yellow;
					GUI.Label(new Rect(Screen.width/3.31f, Screen.height/2.47f, Screen.width/2, Screen.height/1.2f), "UPGRADE SUSPENSION:");
					
					GUI.color = Color.white;
					
					
					GUI.Label (new Rect(Screen.width/1.8f, Screen.height/2.5f, Screen.width/7.5f, Screen.height/1.2f), MenuSuspensionTexture);
					
					if(GUI.Button(new Rect(Screen.width/3.45f, Screen.height/1.85f, Screen.width/6.1f, Screen.height/13.8f), ButtonBuyTexture)){
						MoneyAudio.Play();
						PlayerCar_SUBARU.FilesDataDim[1] = (PoioPaizei-(PosoUpdateExoABS2*PosoNaKostizounTaUpgrade));
						PosoUpdateExoABS2 = PosoUpdateExoABS2+1;
						PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo*4+15)] = PosoUpdateExoABS2;
						UpgradeSuspension = 0;
						FILES_DATA.SaveFile();
					}
					
					
					if(GUI.Button(new Rect(Screen.width/1.8f, Screen.height/1.85f, Screen.width/6.1f, Screen.height/13.8f), ButtonCancelTexture)){
						UpgradeEngine = 0;UpgradeSuspension = 0;UpgradeWheels = 0;UpgradeBrake  = 0;
					}
					
					
				}
				

	// Wheels follow the same pattern, using index car*4+16 and state UpgradeWheels.
	if((RabaY>1.7f)&&(UpgradeEngine!=1)&&(UpgradeSuspension!=1)&&(UpgradeWheels!=1)&&(UpgradeBrake!=1)&&(UpgradeEngine!=333)&&(UpgradeSuspension!=333)&&(UpgradeWheels!=333)&&(UpgradeBrake!=333)){if(PosoUpdateExoABS3<10){if(Screen.width<500)
		   GUI.skin = GuiSkin1;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2;
		else
		   GUI.skin = GuiSkin3; 
			
					GUI.contentColor = Color.blue;
		if(GUI.Button(new Rect(Screen.width/1.88f, Screen.height/1.2f, Screen.width/5.5f, Screen.height/13.8f), "Cr "+(PosoUpdateExoABS3*PosoNaKostizounTaUpgrade))){if(PosoUpdateExoABS3<10){
			
			if(PoioPaizei<((PosoUpdateExoABS3)*PosoNaKostizounTaUpgrade)){UpgradeWheels = 333;}else{UpgradeWheels = 1;}}}
			}}
			
			
			
			if(Screen.width<500)
		   GUI.skin = GuiSkin1Diafano;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2Diafano;
		else
		   GUI.skin = GuiSkin3Diafano;
			
				// Wheel confirm dialog; Buy stores the raised level at car*4+16.
				if(UpgradeWheels==1){
					GUI.Box (new Rect(Screen.width/3.95f, Screen.height/2.6f, Screen.width/2, Screen.height/3.75f), " "+"\n"+" "+"\n"+" "+"\n"+" ");

					GUI.color = Color.black;
					GUI.Label(new Rect(Screen.width/3.01f + 1, Screen.height/2.47f + 1, Screen.width/2, Screen.height/1.2f), "UPGRADE WHEELS:");
					GUI.color = Color.yellow;
					GUI.Label(new Rect(Screen.width/3.01f, Screen.height/2.47f, Screen.width/2, Screen.height/1.2f), "UPGRADE WHEELS:");
					
					GUI.color = Color.white;
					
					GUI.Label (new Rect(Screen.width/1.8f, Screen.height/2.5f, Screen.width/7.5f, Screen.height/1.2f), MenuWheelTexture);
					
					if(GUI.Button(new Rect(Screen.width/3.45f, Screen.height/1.85f, Screen.width/6.1f, Screen.height/13.8f), ButtonBuyTexture)){
						MoneyAudio.Play();
						PlayerCar_SUBARU.FilesDataDim[1] = (PoioPaizei-(PosoUpdateExoABS3*PosoNaKostizounTaUpgrade));
						PosoUpdateExoABS3 = PosoUpdateExoABS3+1;
						PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo*4+16)] = PosoUpdateExoABS3;
						UpgradeWheels = 0;
						FILES_DATA.SaveFile();
					}
					
					if(GUI.Button(new Rect(Screen.width/1.8f, Screen.height/1.85f, Screen.width/6.1f, Screen.height/13.8f), ButtonCancelTexture)){
						UpgradeEngine = 0;UpgradeSuspension = 0;UpgradeWheels = 0;UpgradeBrake  = 0;
					}
					
					
				}
				
				
	// Brakes follow the same pattern, using index car*4+17 and state UpgradeBrake.
	if((RabaY>1.7f)&&(UpgradeEngine!=1)&&(UpgradeSuspension!=1)&&(UpgradeWheels!=1)&&(UpgradeBrake!=1)&&(UpgradeEngine!=333)&&(UpgradeSuspension!=333)&&(UpgradeWheels!=333)&&(UpgradeBrake!=333)){if(PosoUpdateExoABS4<10){if(Screen.width<500)
		   GUI.skin = GuiSkin1;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2;
		else
		   GUI.skin = GuiSkin3; 
			
					GUI.contentColor = Color.blue;
		if(GUI.Button(new Rect(Screen.width/1.3f, Screen.height/1.2f, Screen.width/5.5f, Screen.height/13.8f), "Cr "+(PosoUpdateExoABS4*PosoNaKostizounTaUpgrade))){if(PosoUpdateExoABS4<10){
			
			if(PoioPaizei<((PosoUpdateExoABS4)*PosoNaKostizounTaUpgrade)){UpgradeBrake = 333;}else{UpgradeBrake = 1;}}}
			}}
			
			
			
			if(Screen.width<500)
		   GUI.skin = GuiSkin1Diafano;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2Diafano;
		else
		   GUI.skin = GuiSkin3Diafano;
			
				// Brake confirm dialog; Buy stores the raised level at car*4+17.
				if(UpgradeBrake==1){
					GUI.Box (new Rect(Screen.width/3.95f, Screen.height/2.6f, Screen.width/2, Screen.height/3.75f), " "+"\n"+" "+"\n"+" "+"\n"+" ");
					
					GUI.color = Color.black;
					GUI.Label(new Rect(Screen.width/3.01f + 1, Screen.height/2.47f + 1, Screen.width/2, Screen.height/1.2f), "UPGRADE BRAKES:");
					GUI.color = Color.yellow;
					GUI.Label(new Rect(Screen.width/3.01f, Screen.height/2.47f, Screen.width/2, Screen.height/1.2f), "UPGRADE BRAKES:");
					
					GUI.color = Color.white;

					GUI.Label (new Rect(Screen.width/1.8f, Screen.height/2.5f, Screen.width/7.5f, Screen.height/1.2f), MenuBrakeTexture);
				
					if(GUI.Button(new Rect(Screen.width/3.45f, Screen.height/1.85f, Screen.width/6.1f, Screen.height/13.8f), ButtonBuyTexture)){
						MoneyAudio.Play();
						PlayerCar_SUBARU.FilesDataDim[1] = (PoioPaizei-(PosoUpdateExoABS4*PosoNaKostizounTaUpgrade));
						PosoUpdateExoABS4 = PosoUpdateExoABS4+1;
						PlayerCar_SUBARU.FilesDataDim[(int)(PioCarExo*4+17)] = PosoUpdateExoABS4;
						UpgradeBrake = 0;
						FILES_DATA.SaveFile();
					}
					
					if(GUI.Button(new Rect(Screen.width/1.8f, Screen.height/1.85f, Screen.width/6.1f, Screen.height/13.8f), ButtonCancelTexture)){
						UpgradeEngine = 0;UpgradeSuspension = 0;UpgradeWheels = 0;UpgradeBrake  = 0;
					}
					
					
				}	
			
			// Resets the blue text set for the price buttons so it does not carry into the warning
			// and later buttons.
			GUI.contentColor = Color.white;
		
		
		
		
			// Shared not-enough-credits box for whichever part raised 333; its Cancel clears every
			// state, which brings the panel back.
			if((UpgradeEngine==333)||(UpgradeSuspension==333)||(UpgradeWheels==333)||(UpgradeBrake==333)){
					GUI.Box (new Rect(Screen.width/3.95f, Screen.height/2.6f, Screen.width/2, Screen.height/3.75f), "WARNING:                      \nNot enough CASH !\n\n ");
					
					if(GUI.Button(new Rect(Screen.width/1.8f, Screen.height/1.85f, Screen.width/6.1f, Screen.height/13.8f), ButtonCancelTexture)){
						UpgradeEngine = 0;UpgradeSuspension = 0;UpgradeWheels = 0;UpgradeBrake  = 0;
					}
					
					
				}	
	
	
		
		
		// Done starts the lift down. RabaGoUp 333 stops UPGRADE raising it and RabaGoDown 1 lowers
		// it; the main buttons return only after UPGRADE clears both flags at the bottom. The data
		// is saved here as well.
		if((RabaY>1.7f)&&(UpgradeEngine!=1)&&(UpgradeSuspension!=1)&&(UpgradeWheels!=1)&&(UpgradeBrake!=1)&&(UpgradeEngine!=333)&&(UpgradeSuspension!=333)&&(UpgradeWheels!=333)&&(UpgradeBrake!=333)){ if(GUI.Button(new Rect(Screen.width/1.265f, Screen.height/1.075f, Screen.width/5, Screen.height/14), ButtonDoneTexture)){
	                        
							RabaGoUp  = 333;
			                 
							 RabaGoDown = 1;
				
						FILES_DATA.SaveFile();			 
						 
							RabaAudio.Play();}}
							
							}
							
							
								// Info skins: a width below 500 uses GuiSkin1Info and every wider
								// screen uses GuiSkin2Info.
								if(Screen.width<500)
		   GUI.skin = GuiSkin1Info;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2Info;
		else
		   GUI.skin = GuiSkin2Info;
		
		
		// Small button near the bottom centre with a blank label; it loads scene 7 without a save
		// call.
		if(RabaGoUp==0){if(BuyNewCar==0){if(DoorGoUp==0){if(GUI.Button(new Rect(Screen.width/1.9f, Screen.height/1.085f, Screen.width/14.5f, Screen.height/11.8f), "  ")){
	            GetComponent<AudioSource>().Play();
				GetComponent<AudioSource>().pitch = 1;
				Application.LoadLevel(7);	
				
	
		}}}}	
		
		
		if(Screen.width<500)
		   GUI.skin = GuiSkin1Diafano;	
		else if(Screen.width<1200)
		   GUI.skin = GuiSkin2Diafano;
		else
		   GUI.skin = GuiSkin3Diafano;
		
		// Next steps 1 to 2, 2 to 3 and 3 back to 1 while PosaCarExo is 3. The new number goes
		// into FilesDataDim[2], so the panels above follow it on the next call, and into
		// PioJeepExoSave, so Update moves that car into view; no SaveFile call follows here.
		if(RabaGoUp==0){if(BuyNewCar==0){if(DoorGoUp==0){if(GUI.Button(new Rect(Screen.width/1.06f, Screen.height/1.82f, Screen.width/22, Screen.height/5), ButtonNextTexture)){
	            
				PioJeepExo++;
				PioJeepExoSave = PioJeepExo;
				if(PioJeepExo>PosaCarExo)
				{
				PioJeepExo = 1;
				PioJeepExoSave = 1;}
				
				PlayerCar_SUBARU.FilesDataDim[2] = PioJeepExo;
		}}}}
		
		// Previous wraps below 1 to PosaCarExo, so 1 becomes 3; otherwise it works like Next.
		if(RabaGoUp==0){if(BuyNewCar==0){if(DoorGoUp==0){if(GUI.Button(new Rect(Screen.width/95, Screen.height/1.82f, Screen.width/23, Screen.height/5), ButtonPreviewTexture)){
	            
				PioJeepExo = PioJeepExo-1;
				PioJeepExoSave = PioJeepExo;
				if(PioJeepExo<1){PioJeepExo = (int)PosaCarExo;
				PioJeepExoSave = (int)PosaCarExo;}
				
				PlayerCar_SUBARU.FilesDataDim[2] = PioJeepExo;
		}}}}				
	
	}
	
	
	/// <summary>
	/// Resets the menu state, records the lift and door base heights, runs the file routines, and
	/// then takes the selected car from FilesDataDim[2].
	/// </summary>
	public virtual void Start (){
	
	
		PosoNaKostizounTaUpgrade = 750;
		AllmotorTorque = 50;
		EngineRPM = 0;
		
		UpgradeEngine = 0;
		UpgradeSuspension = 0;
		UpgradeWheels = 0;
		BuyNewCar = 0;
		
	
		RabaY = 0;
			RabaGoDown = 0;
			RabaGoUp = 0;
			// Base heights are read here, before UPGRADE first moves the objects, so both offsets
			// start from the rest position.
			RabasYpsosSave = RabaGameObject.transform.position.y;

		DoorY = 0;
			DoorGoUp = 0;
			DoorYpsosSave = DoorMprostaGameObject.transform.position.y;
			
		// Stops the first AudioSource on the object, the same one OnGUI plays before loading a
		// scene.
		GetComponent<AudioSource>().Stop();

		CameraDistance = 42;
		CameraHeight = 1;
		MENU = 9999;
		PistaSelect = 9999;			
		
		
			// FILES first, then FILES_DATA, each created, read and saved in that order; the
			// selected car is read from FilesDataDim only after these calls.
			FILES.CreateFile();
			FILES.ReadFile();
			FILES.SaveFile();
			
				FILES_DATA.CreateFile();
		FILES_DATA.ReadFile();
FILES_DATA.SaveFile();
			
		// Copying it into PioJeepExoSave makes the first Update move that car onto the display
		// spot.
		PioJeepExo =(int)PlayerCar_SUBARU.FilesDataDim[2];	
				PioJeepExoSave = PioJeepExo;	
	}
	/// <summary>
	/// Called by Update each frame; advances the lift and door by frame time and writes their y
	/// positions.
	/// </summary>
	public virtual void UPGRADE (){
	
	

		
		
		// The lift rises 1.4 units per second while below 1.8; the last step can overshoot, e.g.
		// 1.79 plus 0.023 gives 1.813.
		if((RabaY<1.8f)&&(RabaGoUp==1)){ RabaY = RabaY + Time.deltaTime*1.4f;}
		// Lowers while RabaGoDown is 1; RabaGoUp is 333 then, so the rise line above does nothing.
		if((RabaY>0)&&(RabaGoDown==1)){ RabaY = RabaY - Time.deltaTime*1.4f;}
		
		// Clearing both flags at or below 0 brings back the main menu. RabaY may be left slightly
		// negative, which places the lift a little under its base until the next rise.
		if((RabaY<=0)&&(RabaGoDown==1)){RabaGoUp = 0; RabaGoDown = 0;}
		
		
		// Only y is overwritten, so the lift keeps its x and z.
		Vector3 rabaPosition = RabaGameObject.transform.position;rabaPosition.y = RabasYpsosSave+RabaY;RabaGameObject.transform.position = rabaPosition;
		
		
		
		// The door rises 1.2 units per second while DoorGoUp is 1 and stays up; nothing here
		// lowers it.
		if((DoorY<5.6f)&&(DoorGoUp==1)){ DoorY = DoorY + Time.deltaTime*1.2f;}
		// Past 5.6 this sets CarGo to 2 on every frame; OnGUI clears it and loads scene 8.
		if((DoorY>5.6f)&&(DoorGoUp==1)){CarGo = 2;}
		
		
		Vector3 doorPosition = DoorMprostaGameObject.transform.position;doorPosition.y = DoorYpsosSave+DoorY;DoorMprostaGameObject.transform.position = doorPosition;
	
	
	
	}
	
	

	
	/// <summary>
	/// Per frame: keeps the engine loop running with a pitch from EngineRPM, rewrites the fixed
	/// static settings, runs UPGRADE, plays pending hit sounds and moves cars when a request is
	/// pending.
	/// </summary>
	public virtual void Update (){
	
	
	
	if(!CarEngineAudio.isPlaying){ CarEngineAudio.Play();}
		
		if((relanti>0.02f)){ relanti = 0;}
			else {relanti = relanti + Time.deltaTime*0.2f;}
 
 
 		// Pitch is |EngineRPM/600| times 0.7, plus 0.6, plus relanti: at 0 RPM it stays between
 		// 0.6 and about 0.62, and at 1200 RPM it is about 2.0.
 		CarEngineAudio.pitch = (((Mathf.Abs(EngineRPM/600)*0.7f)+0.6f)+relanti);
	

		
		// These statics are rewritten every frame, so values set elsewhere last at most until the
		// next Update: test mode 0, IosOrAndroid 2, three cars, Lite, PosesPistesExo 6.
		AllLevelUnLockAndMoneyButton = 0;

		
		IosOrAndroid = 2;  
		
		PosaCarExo = 3;	

		LiteOrFull = 0;
		
		PosesPistesExo = 6;

		// Must run every frame for the lift and door to move and for CarGo to reach 2.
		UPGRADE ();
		
		
		
		
		// A hit plays only when the hit sound is idle and the lift is at rest, and the counter is
		// cleared either way, so hits during a playing sound or a raised lift are dropped.
		if(PoioCarsHit>0){
		 if(!RodesHitAudio.isPlaying&&(RabaY<=0)){RodesHitAudio.Play();}
		 		PoioCarsHit = 0;
		 		}
 
		// Each branch puts the requested car at the display spot and every other car at its parked
		// spot; the parked spots for Jeep02 to Jeep12 step 3 along x and 4 down z, with Jeep01
		// placed apart. Setting PioJeepExoSave to 0 inside the branch means no later branch
		// matches this frame, so each request moves the cars once.
		if((PioJeepExoSave==1)){
			Jeep01GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;

		 Jeep02GameObject.transform.position = new Vector3(110.46688f,0.3237051f,-17.20152f);
		 Jeep03GameObject.transform.position = new Vector3(113.46688f,0.3237051f,-21.20152f);
		 Jeep04GameObject.transform.position = new Vector3(116.46688f,0.3237051f,-25.20152f);
		 Jeep05GameObject.transform.position = new Vector3(119.46688f,0.3237051f,-29.20152f);
		 Jeep06GameObject.transform.position = new Vector3(122.46688f,0.3237051f,-33.20152f);
		 Jeep07GameObject.transform.position = new Vector3(125.46688f,0.3237051f,-37.20152f);
		 Jeep08GameObject.transform.position = new Vector3(128.46687f,0.3237051f,-41.20152f);
		 Jeep09GameObject.transform.position = new Vector3(131.46687f,0.3237051f,-45.20152f);
		 Jeep10GameObject.transform.position = new Vector3(134.46687f,0.3237051f,-49.20152f);
		 Jeep11GameObject.transform.position = new Vector3(137.46687f,0.3237051f,-53.20152f);
		 Jeep12GameObject.transform.position = new Vector3(140.46687f,0.3237051f,-57.20152f);
		
		
		}
		// Same steps for Jeep02, with Jeep01 sent to its own parked spot.
		if((PioJeepExoSave==2)){
			
			Jeep02GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;
			 
		
		 Jeep01GameObject.transform.position = new Vector3(103.01943f,0.1707846f,-18.05677f);		
		 Jeep03GameObject.transform.position = new Vector3(113.46688f,0.3237051f,-21.20152f);
		 Jeep04GameObject.transform.position = new Vector3(116.46688f,0.3237051f,-25.20152f);
		 Jeep05GameObject.transform.position = new Vector3(119.46688f,0.3237051f,-29.20152f);
		 Jeep06GameObject.transform.position = new Vector3(122.46688f,0.3237051f,-33.20152f);
		 Jeep07GameObject.transform.position = new Vector3(125.46688f,0.3237051f,-37.20152f);
		 Jeep08GameObject.transform.position = new Vector3(128.46687f,0.3237051f,-41.20152f);
		 Jeep09GameObject.transform.position = new Vector3(131.46687f,0.3237051f,-45.20152f);
		 Jeep10GameObject.transform.position = new Vector3(134.46687f,0.3237051f,-49.20152f);
		 Jeep11GameObject.transform.position = new Vector3(137.46687f,0.3237051f,-53.20152f);
		 Jeep12GameObject.transform.position = new Vector3(140.46687f,0.3237051f,-57.20152f);
		
		}
		
		if((PioJeepExoSave==3)){
		
			Jeep03GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;
		
		 Jeep01GameObject.transform.position = new Vector3(103.01943f,0.1707846f,-18.05677f);
		 Jeep02GameObject.transform.position = new Vector3(110.46688f,0.3237051f,-17.20152f);		
		 Jeep04GameObject.transform.position = new Vector3(116.46688f,0.3237051f,-25.20152f);
		 Jeep05GameObject.transform.position = new Vector3(119.46688f,0.3237051f,-29.20152f);
		 Jeep06GameObject.transform.position = new Vector3(122.46688f,0.3237051f,-33.20152f);
		 Jeep07GameObject.transform.position = new Vector3(125.46688f,0.3237051f,-37.20152f);
		 Jeep08GameObject.transform.position = new Vector3(128.46687f,0.3237051f,-41.20152f);
		 Jeep09GameObject.transform.position = new Vector3(131.46687f,0.3237051f,-45.20152f);
		 Jeep10GameObject.transform.position = new Vector3(134.46687f,0.3237051f,-49.20152f);
		 Jeep11GameObject.transform.position = new Vector3(137.46687f,0.3237051f,-53.20152f);
		 Jeep12GameObject.transform.position = new Vector3(140.46687f,0.3237051f,-57.20152f);
		
		
		}
		
		if((PioJeepExoSave==4)){
			
			Jeep04GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;
		
		 Jeep01GameObject.transform.position = new Vector3(103.01943f,0.1707846f,-18.05677f);
		 Jeep02GameObject.transform.position = new Vector3(110.46688f,0.3237051f,-17.20152f);
		 Jeep03GameObject.transform.position = new Vector3(113.46688f,0.3237051f,-21.20152f);		
		 Jeep05GameObject.transform.position = new Vector3(119.46688f,0.3237051f,-29.20152f);
		 Jeep06GameObject.transform.position = new Vector3(122.46688f,0.3237051f,-33.20152f);
		 Jeep07GameObject.transform.position = new Vector3(125.46688f,0.3237051f,-37.20152f);
		 Jeep08GameObject.transform.position = new Vector3(128.46687f,0.3237051f,-41.20152f);
		 Jeep09GameObject.transform.position = new Vector3(131.46687f,0.3237051f,-45.20152f);
		 Jeep10GameObject.transform.position = new Vector3(134.46687f,0.3237051f,-49.20152f);
		 Jeep11GameObject.transform.position = new Vector3(137.46687f,0.3237051f,-53.20152f);
		 Jeep12GameObject.transform.position = new Vector3(140.46687f,0.3237051f,-57.20152f);
		 }
		
		
		
		if((PioJeepExoSave==5)){
		
			Jeep05GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;
		
		 Jeep01GameObject.transform.position = new Vector3(103.01943f,0.1707846f,-18.05677f);
		 Jeep02GameObject.transform.position = new Vector3(110.46688f,0.3237051f,-17.20152f);
		 Jeep03GameObject.transform.position = new Vector3(113.46688f,0.3237051f,-21.20152f);
		 Jeep04GameObject.transform.position = new Vector3(116.46688f,0.3237051f,-25.20152f);		
		 Jeep06GameObject.transform.position = new Vector3(122.46688f,0.3237051f,-33.20152f);
		 Jeep07GameObject.transform.position = new Vector3(125.46688f,0.3237051f,-37.20152f);
		 Jeep08GameObject.transform.position = new Vector3(128.46687f,0.3237051f,-41.20152f);
		 Jeep09GameObject.transform.position = new Vector3(131.46687f,0.3237051f,-45.20152f);
		 Jeep10GameObject.transform.position = new Vector3(134.46687f,0.3237051f,-49.20152f);
		 Jeep11GameObject.transform.position = new Vector3(137.46687f,0.3237051f,-53.20152f);
		 Jeep12GameObject.transform.position = new Vector3(140.46687f,0.3237051f,-57.20152f);
		
		
		}
		
		
		if((PioJeepExoSave==6)){
			
			Jeep06GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;
		
		 Jeep01GameObject.transform.position = new Vector3(103.01943f,0.1707846f,-18.05677f);
		 Jeep02GameObject.transform.position = new Vector3(110.46688f,0.3237051f,-17.20152f);
		 Jeep03GameObject.transform.position = new Vector3(113.46688f,0.3237051f,-21.20152f);
		 Jeep04GameObject.transform.position = new Vector3(116.46688f,0.3237051f,-25.20152f);
		 Jeep05GameObject.transform.position = new Vector3(119.46688f,0.3237051f,-29.20152f);		
		 Jeep07GameObject.transform.position = new Vector3(125.46688f,0.3237051f,-37.20152f);
		 Jeep08GameObject.transform.position = new Vector3(128.46687f,0.3237051f,-41.20152f);
		 Jeep09GameObject.transform.position = new Vector3(131.46687f,0.3237051f,-45.20152f);
		 Jeep10GameObject.transform.position = new Vector3(134.46687f,0.3237051f,-49.20152f);
		 Jeep11GameObject.transform.position = new Vector3(137.46687f,0.3237051f,-53.20152f);
		 Jeep12GameObject.transform.position = new Vector3(140.46687f,0.3237051f,-57.20152f);
		}
		
		
		if((PioJeepExoSave==7)){
		
			Jeep07GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;
		
		 Jeep01GameObject.transform.position = new Vector3(103.01943f,0.1707846f,-18.05677f);
		 Jeep02GameObject.transform.position = new Vector3(110.46688f,0.3237051f,-17.20152f);
		 Jeep03GameObject.transform.position = new Vector3(113.46688f,0.3237051f,-21.20152f);
		 Jeep04GameObject.transform.position = new Vector3(116.46688f,0.3237051f,-25.20152f);
		 Jeep05GameObject.transform.position = new Vector3(119.46688f,0.3237051f,-29.20152f);
		 Jeep06GameObject.transform.position = new Vector3(122.46688f,0.3237051f,-33.20152f);		
		 Jeep08GameObject.transform.position = new Vector3(128.46687f,0.3237051f,-41.20152f);
		 Jeep09GameObject.transform.position = new Vector3(131.46687f,0.3237051f,-45.20152f);
		 Jeep10GameObject.transform.position = new Vector3(134.46687f,0.3237051f,-49.20152f);
		 Jeep11GameObject.transform.position = new Vector3(137.46687f,0.3237051f,-53.20152f);
		 Jeep12GameObject.transform.position = new Vector3(140.46687f,0.3237051f,-57.20152f);
		
		
		}
		
		if((PioJeepExoSave==8)){
			
			Jeep08GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;
		
		 Jeep01GameObject.transform.position = new Vector3(103.01943f,0.1707846f,-18.05677f);
		 Jeep02GameObject.transform.position = new Vector3(110.46688f,0.3237051f,-17.20152f);
		 Jeep03GameObject.transform.position = new Vector3(113.46688f,0.3237051f,-21.20152f);
		 Jeep04GameObject.transform.position = new Vector3(116.46688f,0.3237051f,-25.20152f);
		 Jeep05GameObject.transform.position = new Vector3(119.46688f,0.3237051f,-29.20152f);
		 Jeep06GameObject.transform.position = new Vector3(122.46688f,0.3237051f,-33.20152f);
		 Jeep07GameObject.transform.position = new Vector3(125.46688f,0.3237051f,-37.20152f);
		 		 Jeep09GameObject.transform.position = new Vector3(131.46687f,0.3237051f,-45.20152f);
		 Jeep10GameObject.transform.position = new Vector3(134.46687f,0.3237051f,-49.20152f);
		 Jeep11GameObject.transform.position = new Vector3(137.46687f,0.3237051f,-53.20152f);
		 Jeep12GameObject.transform.position = new Vector3(140.46687f,0.3237051f,-57.20152f);
		 }
		
		
		
		if((PioJeepExoSave==9)){
			
			Jeep09GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;
		
		 Jeep01GameObject.transform.position = new Vector3(103.01943f,0.1707846f,-18.05677f);
		 Jeep02GameObject.transform.position = new Vector3(110.46688f,0.3237051f,-17.20152f);
		 Jeep03GameObject.transform.position = new Vector3(113.46688f,0.3237051f,-21.20152f);
		 Jeep04GameObject.transform.position = new Vector3(116.46688f,0.3237051f,-25.20152f);
		 Jeep05GameObject.transform.position = new Vector3(119.46688f,0.3237051f,-29.20152f);
		 Jeep06GameObject.transform.position = new Vector3(122.46688f,0.3237051f,-33.20152f);
		 Jeep07GameObject.transform.position = new Vector3(125.46688f,0.3237051f,-37.20152f);
		 Jeep08GameObject.transform.position = new Vector3(128.46687f,0.3237051f,-41.20152f);
		 		 Jeep10GameObject.transform.position = new Vector3(134.46687f,0.3237051f,-49.20152f);
		 Jeep11GameObject.transform.position = new Vector3(137.46687f,0.3237051f,-53.20152f);
		 Jeep12GameObject.transform.position = new Vector3(140.46687f,0.3237051f,-57.20152f);
		 }
		
		
		if((PioJeepExoSave==10)){
		
			Jeep10GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;
		
		 Jeep01GameObject.transform.position = new Vector3(103.01943f,0.1707846f,-18.05677f);
		 Jeep02GameObject.transform.position = new Vector3(110.46688f,0.3237051f,-17.20152f);
		 Jeep03GameObject.transform.position = new Vector3(113.46688f,0.3237051f,-21.20152f);
		 Jeep04GameObject.transform.position = new Vector3(116.46688f,0.3237051f,-25.20152f);
		 Jeep05GameObject.transform.position = new Vector3(119.46688f,0.3237051f,-29.20152f);
		 Jeep06GameObject.transform.position = new Vector3(122.46688f,0.3237051f,-33.20152f);
		 Jeep07GameObject.transform.position = new Vector3(125.46688f,0.3237051f,-37.20152f);
		 Jeep08GameObject.transform.position = new Vector3(128.46687f,0.3237051f,-41.20152f);
		 Jeep09GameObject.transform.position = new Vector3(131.46687f,0.3237051f,-45.20152f);
		 		 Jeep11GameObject.transform.position = new Vector3(137.46687f,0.3237051f,-53.20152f);
		 Jeep12GameObject.transform.position = new Vector3(140.46687f,0.3237051f,-57.20152f);
		
		}
		
		
		if((PioJeepExoSave==11)){
		
			Jeep11GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;
		
		 Jeep01GameObject.transform.position = new Vector3(103.01943f,0.1707846f,-18.05677f);
		 Jeep02GameObject.transform.position = new Vector3(110.46688f,0.3237051f,-17.20152f);
		 Jeep03GameObject.transform.position = new Vector3(113.46688f,0.3237051f,-21.20152f);
		 Jeep04GameObject.transform.position = new Vector3(116.46688f,0.3237051f,-25.20152f);
		 Jeep05GameObject.transform.position = new Vector3(119.46688f,0.3237051f,-29.20152f);
		 Jeep06GameObject.transform.position = new Vector3(122.46688f,0.3237051f,-33.20152f);
		 Jeep07GameObject.transform.position = new Vector3(125.46688f,0.3237051f,-37.20152f);
		 Jeep08GameObject.transform.position = new Vector3(128.46687f,0.3237051f,-41.20152f);
		 Jeep09GameObject.transform.position = new Vector3(131.46687f,0.3237051f,-45.20152f);
		 Jeep10GameObject.transform.position = new Vector3(134.46687f,0.3237051f,-49.20152f);
		 		 Jeep12GameObject.transform.position = new Vector3(140.46687f,0.3237051f,-57.20152f);
		
		}
		
		
		
		// Jeep12 case; a request outside 1 to 12 matches no branch, so the cars stay where they
		// are.
		if((PioJeepExoSave==12)){
		
			Jeep12GameObject.transform.position = new Vector3(0.381568f,0.131045f,-3.07092f);PioJeepExoSave = 0;
		
		 Jeep01GameObject.transform.position = new Vector3(103.01943f,0.1707846f,-18.05677f);
		 Jeep02GameObject.transform.position = new Vector3(110.46688f,0.3237051f,-17.20152f);
		 Jeep03GameObject.transform.position = new Vector3(113.46688f,0.3237051f,-21.20152f);
		 Jeep04GameObject.transform.position = new Vector3(116.46688f,0.3237051f,-25.20152f);
		 Jeep05GameObject.transform.position = new Vector3(119.46688f,0.3237051f,-29.20152f);
		 Jeep06GameObject.transform.position = new Vector3(122.46688f,0.3237051f,-33.20152f);
		 Jeep07GameObject.transform.position = new Vector3(125.46688f,0.3237051f,-37.20152f);
		 Jeep08GameObject.transform.position = new Vector3(128.46687f,0.3237051f,-41.20152f);
		 Jeep09GameObject.transform.position = new Vector3(131.46687f,0.3237051f,-45.20152f);
		 Jeep10GameObject.transform.position = new Vector3(134.46687f,0.3237051f,-49.20152f);
		 Jeep11GameObject.transform.position = new Vector3(137.46687f,0.3237051f,-53.20152f);
		}
		
	}
	public virtual void Main (){
	}

}
