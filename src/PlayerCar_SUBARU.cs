/// <summary>
/// Drives a four-wheel car through four WheelColliders, runs a start countdown, times a lap, and
/// draws an IMGUI heads-up display with camera, pause and result screens. Update reads input,
/// formats the lap time, checks for the finish, handles nitro and shifts gears; FixedUpdate reads
/// ground forces first, then sets torque, brakes and friction, then steers. Much state lives in
/// public static fields (input flags, checkpoint flags Point1–Point4, Go321Int, EngineRPM,
/// SuspensionBreak) that are written by one method and read by others. PauseMenu holds the mode: 0
/// racing, 1 paused, 2 finished. In mode 2 both update loops skip their work and OnGUI alone runs
/// the result screen.
/// </summary>
[System.Serializable]
public class PlayerCar_SUBARU : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Awake fills this with the PlayerCar_SUBARU component found on this same transform.
	/// </summary>
	private PlayerCar_SUBARU car;

	public UnityEngine.GUISkin GuiSkin1;

	public UnityEngine.GUISkin GuiSkin2;

	public UnityEngine.GUISkin GuiSkin3;

	public UnityEngine.GUISkin GuiSkin4;

	/// <summary>
	/// Awake multiplies this by 0.4 before any AudioSource volume is derived from it, so the
	/// inspector value 1 becomes 0.4. CheckIfPoint sets it to 0 at the finish, which silences the
	/// hit and skid volumes derived from it afterwards.
	/// </summary>
	public float CarVolume = 1f;

	public UnityEngine.AudioClip DCar;

	public UnityEngine.AudioClip RodesHitSound;

	public UnityEngine.AudioClip XomaSound;

	public UnityEngine.AudioClip DWinSound;

	public UnityEngine.AudioClip DGo321Sound;

	public UnityEngine.AudioClip DGoGoSound;

	public UnityEngine.AudioClip DSkasimataSound;

	public UnityEngine.AudioClip DSkidSound;

	/// <summary>
	/// These nine sources are created by Awake with AddComponent, so each is null until Awake has
	/// run.
	/// </summary>
	private UnityEngine.AudioSource CarAudio;

	private UnityEngine.AudioSource RodesHitAudio;

	private UnityEngine.AudioSource XomaAudio;

	/// <summary>
	/// Gets no clip. CheckGkazi resets its volume to half of CarVolume on every physics step, and
	/// it is used only for PlayOneShot calls.
	/// </summary>
	private UnityEngine.AudioSource GenikoAudio;

	private UnityEngine.AudioSource WinAudio;

	private UnityEngine.AudioSource Go321Audio;

	private UnityEngine.AudioSource GoGoAudio;

	private UnityEngine.AudioSource SkasimataAudio;

	private UnityEngine.AudioSource SkidAudio;

	public UnityEngine.GameObject Camera1;

	public UnityEngine.GameObject Camera2;

	public UnityEngine.GameObject Camera3;

	public UnityEngine.GameObject Camera4;

	public UnityEngine.GameObject Camera5;

	public UnityEngine.Material brakeLights;

	/// <summary>
	/// Index 1 holds the credit balance that a win adds to. Indices PioJeepExo*4+14 to +17 hold the
	/// engine, suspension, wheel and brake upgrade levels. For PioJeepExo 1 these are 18 to 21, and
	/// with 100 slots the highest index stays in range only while PioJeepExo is at most 20.
	/// </summary>
	[System.NonSerialized]
	public static float[] FilesDataDim = new float[100];

	/// <summary>
	/// Per-track records as strings in MM:SS.hh form, indexed by PistaSelect minus 1. Recors1 is
	/// the best time and Recors2 the next. A finish counts as a win only if it is under the Recors3
	/// entry.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array Recors1 = new UnityScript.Lang.Array();

	[System.NonSerialized]
	public static UnityScript.Lang.Array Recors2 = new UnityScript.Lang.Array();

	[System.NonSerialized]
	public static UnityScript.Lang.Array Recors3 = new UnityScript.Lang.Array();

	[System.NonSerialized]
	public static UnityScript.Lang.Array Recors3Ckeck = new UnityScript.Lang.Array();

	/// <summary>
	/// CheckIfPoint sets the current track's entry to "ok" whenever the lap beats the Recors3 time.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array OkNoPinakas = new UnityScript.Lang.Array();

	/// <summary>
	/// Absolute mean wheel rpm divided by 7.1. A mean of 710 rpm gives 100. It is compared with
	/// MaxSpeed and used for the stop test on the result screen.
	/// </summary>
	[System.NonSerialized]
	public static float Speed = 0.5f;

	public float FrontLeftWheelrpm;

	public float FrontRightWheelrpm;

	public float RealLeftWheelrpm;

	public float RealRightWheelrpm;

	public UnityEngine.WheelCollider FrontLeftWheel;

	public UnityEngine.WheelCollider FrontRightWheel;

	public UnityEngine.Transform CenterOfMass;

	public UnityEngine.WheelCollider RealLeftWheel;

	public UnityEngine.WheelCollider RealRightWheel;

	/// <summary>
	/// SkidMetritis is read by CheckGkazi. Above 5 it starts the skid loop, and it also lowers
	/// front sideways grip through skidFactor.
	/// </summary>
	[System.NonSerialized]
	public static float SkidOn;

	[System.NonSerialized]
	public static float SkidMetritis;

	/// <summary>
	/// Start sets it to 0. It becomes 1 when the countdown ends and 99 when a finish fails to beat
	/// the third record. The result screen picks the win or the lose picture from it.
	/// </summary>
	[System.NonSerialized]
	public static int WhatPoint;

	/// <summary>
	/// Checkpoint flags. Point1 becomes 1 at the end of the countdown, which starts the lap clock.
	/// The finish is taken when Point2, Point3 and Point4 are also 1. On the result screen all four
	/// are held at 9999, and they return to 0 when a button leaves it.
	/// </summary>
	[System.NonSerialized]
	public static int Point1;

	[System.NonSerialized]
	public static int Point2;

	[System.NonSerialized]
	public static int Point3;

	[System.NonSerialized]
	public static int Point4;

	/// <summary>
	/// Refreshed at the end of CheckGkazi, so code that reads it earlier in a step, and OnGUI and
	/// CheckTurn, see the previous step's speed.
	/// </summary>
	[System.NonSerialized]
	public static float RigidbodyVelocityMagnitude;

	/// <summary>
	/// When 1, CheckGkazi quarters the forward throttle and applies 550 brake torque to each wheel
	/// while the speed is above 15.
	/// </summary>
	[System.NonSerialized]
	public static int PataoXoma;

	/// <summary>
	/// Added to CameraDistanceSave to give JSelectMenu.CameraDistance. OnGUI moves it toward 0.4
	/// while UP is held, toward -0.6 while DOWN is held, and back toward 0 when each key is
	/// released.
	/// </summary>
	public float CameraApomakrinete;

	/// <summary>
	/// Updated only while the speed is below 10, so above that it keeps its last value, which is at
	/// most about 10/680 = 0.0147.
	/// </summary>
	public float PosoEpitaxinsi;

	public UnityEngine.GameObject CarObject;

	public UnityEngine.WheelHit hit;

	/// <summary>
	/// Must hold at least one entry because CurrentGear indexes it. It scales the mean wheel rpm
	/// into EngineRPM and scales the throttle.
	/// </summary>
	public float[] GearRatio;

	public int CurrentGear;

	/// <summary>
	/// During the countdown it follows the revving value GKAZI minus 0.1. After the countdown it
	/// equals EngineRPM.
	/// </summary>
	[System.NonSerialized]
	public static float strofometro;

	public float PosoRotateStrofometro;

	/// <summary>
	/// Ramped by CheckGkazi between about -0.6 and 0.8 from the UP and DOWN inputs, and eased back
	/// toward 0 once the lap has ended and the car is nearly stopped.
	/// </summary>
	public float GkaziSound;

	public UnityEngine.GUIText SpeedText;

	/// <summary>
	/// Recomputed every physics step as 140 + engine level × 0.2 + wheel level × 2.8. With both
	/// levels at 5 this gives 140 + 1 + 14 = 155. Forward drive is cut at or above it.
	/// </summary>
	public float MaxSpeed = 120f;

	/// <summary>
	/// Copy of GKAZI, taken only when one of the GKAZI ramp steps runs. A positive value selects
	/// drive, a negative one selects braking and reverse, and 0 to 0.2 adds light engine braking.
	/// </summary>
	public float GetGkazi = 0.5f;

	/// <summary>
	/// Start sets 350 + 50 × engine level for PioJeepExo 1 to 12; any other value keeps the
	/// inspector figure. CheckGkazi then rederives it each step from SaveEngineTorque, so gear and
	/// missing-wheel reductions never accumulate.
	/// </summary>
	public float EngineTorque = 600f;

	public float SaveEngineTorque;

	/// <summary>
	/// Copy of EngineTorque used for the reverse throttle. It is refreshed only while EngineRPM is
	/// below MaxStrofes.
	/// </summary>
	public float Prosorina_EngineTorque;

	public float PosoUpgradeEngine;

	/// <summary>
	/// ShiftGears shifts up at or above MaxEngineRPM and down at or below MinEngineRPM. Engine
	/// pitch is EngineRPM/MaxEngineRPM × 0.5 + 0.4, so 1550 rpm gives 0.65.
	/// </summary>
	public float MaxEngineRPM = 3100f;

	public float MinEngineRPM = 1000f;

	/// <summary>
	/// While EngineRPM is at or above this value, CheckGkazi sets every wheel's motor torque to 0.
	/// </summary>
	public float MaxStrofes = 2800f;

	[System.NonSerialized]
	public static float EngineRPM;

	public float NaAfksaneteSound;

	public float ProsthetoSound;

	/// <summary>
	/// Motor torque written to every present wheel. It is clamped at -250 from below. While it is
	/// negative and the front-left wheel is rolling forward, the brake lights glow at
	/// |throttle|/10.
	/// </summary>
	public float throttle;

	public float GetPliktroGkazi;

	public float JxInput;

	public float JyInput;

	public float JxInputUP = 0.1f;

	public float JyInputUP = 0.1f;

	public float GetTouchGkazi;

	public float PosoGrigoraNaEpanerxete;

	public UnityEngine.Vector3 PosoRotateZ;

	public float PosoRotate;

	/// <summary>
	/// Record the stiffness each wheel got in Start: 9000 × 1.4 = 12600 forward and 9000 × 1.2 =
	/// 10800 sideways.
	/// </summary>
	public float FrontLeftWheelforwardFrictionstiffnessSAVE;

	public float FrontLeftWheelsidewaysFrictionstiffnessSAVE;

	public float FrontRightWheelforwardFrictionstiffnessSAVE;

	public float FrontRightWheelsidewaysFrictionstiffnessSAVE;

	public float RealLeftWheelforwardFrictionstiffnessSAVE;

	public float RealLeftWheelsidewaysFrictionstiffnessSAVE;

	public float RealRightWheelforwardFrictionstiffnessSAVE;

	public float RealRightWheelsidewaysFrictionstiffnessSAVE;

	/// <summary>
	/// When it is 1, CheckGkazi sets all four ground forces to 29000 once and moves the flag to
	/// 888, so the override does not repeat. 29000 exceeds the suspension limit for any upgrade
	/// level below 51, which breaks the suspension.
	/// </summary>
	[System.NonSerialized]
	public static int DestroyAllWhells;

	/// <summary>
	/// Ground contact force per wheel, from GetGroundHit, or 0 when the wheel is off the ground. A
	/// wheel reference that is null keeps its last value.
	/// </summary>
	public float FLhit;

	public float FRhit;

	public float RLhit;

	public float RRhit;

	/// <summary>
	/// Base steer angle, computed as HowTurn × TURN × 3.8 × deltaTime × 40. The front wheels get
	/// 1.5 times this value.
	/// </summary>
	[System.NonSerialized]
	public static float TimoniStribi;

	/// <summary>
	/// Steering input in about -1 to 1. CheckTurn ramps it toward the held key and eases it back to
	/// 0 on release. TURN also lowers sideways grip and yaws the body directly.
	/// </summary>
	public float TURN;

	public float HowTurn;

	public float FastTurn;

	/// <summary>
	/// Values 1 or 0. They come from the arrow keys, or from the on-screen arrow controls when no
	/// axis input is present. UP and DOWN below are per-instance fields filled the same way.
	/// </summary>
	[System.NonSerialized]
	public static float LEFT;

	[System.NonSerialized]
	public static float RIGHT;

	public float GetTURN;

	public float PosoGlistraei;

	/// <summary>
	/// 1 while a nitro burst is active. NitroCheck ends the burst and sets it back to 0.
	/// </summary>
	[System.NonSerialized]
	public static int NitroOn;

	public int NitroBottonGUI;

	/// <summary>
	/// Burst length counter. It rests at 2 and falls by 1.8 per second, so a burst lasts about
	/// 2/1.8 ≈ 1.1 seconds. OnGUI shows the nitro count only while it is back at 2 or more.
	/// </summary>
	public float NitroTime;

	/// <summary>
	/// Lowered by one on each on-screen Nitro press. Start sets it to 0, and OnGUI shows it only
	/// while it is positive.
	/// </summary>
	[System.NonSerialized]
	public static int NitroPosaExo;

	public float NitroSound;

	/// <summary>
	/// Throttle ramp. After the countdown, UP raises it by 0.05 per physics step up to 1. Releasing
	/// UP lowers it by 0.06 per step, because both release steps apply while it is above 0.1. DOWN
	/// lowers it by 0.2 per step toward -1, and releasing DOWN raises it by 0.2 per step.
	/// </summary>
	public float GKAZI;

	public float UP;

	public float DOWN;

	/// <summary>
	/// Friction curve shape that Start writes into both curves of every wheel. Vstiffness (9000
	/// after Start) is the base that CheckGkazi scales on every step.
	/// </summary>
	public float VextremumSlip = 1f;

	public float VextremumValue = 50f;

	public float VasymptoteSlip = 2f;

	public float VasymptoteValue = 25f;

	public float Vstiffness = 1f;

	/// <summary>
	/// Forward and sideways grip multipliers: 1.4 and 1.2 after Start.
	/// </summary>
	public float GlistreiMprosta;

	public float GlistreiPlai;

	/// <summary>
	/// Copies of the two multipliers, taken each step before the friction stiffness is computed
	/// from them.
	/// </summary>
	public float Prosorina_GlistreiMprosta;

	public float Prosorina_GlistreiPlai;

	/// <summary>
	/// Largest wheel force minus the suspension limit, so it stays negative until a wheel is
	/// overloaded.
	/// </summary>
	public float HitYpolipo;

	/// <summary>
	/// Largest of the four ground forces, truncated to an int and rebuilt from 0 on every physics
	/// step.
	/// </summary>
	public int MaxHitRoda;

	public UnityEngine.GUIText LapTimeText;

	public UnityEngine.GUIText LapTimeTextShadow;

	[System.NonSerialized]
	public static float startTime;

	/// <summary>
	/// Seconds since startTime. It is frozen once Point4 is 1, so the finish uses the time of the
	/// last frame before that flag was set.
	/// </summary>
	public float LapTime;

	public int iMinutes;

	public int iSeconds;

	public int iHundredths;

	/// <summary>
	/// 0 while racing, 1 while paused (timeScale 0), 2 on the result screen, where Update and
	/// FixedUpdate do nothing.
	/// </summary>
	public int PauseMenu;

	public UnityEngine.Texture icon;

	public UnityEngine.Texture RestartTexture;

	public UnityEngine.Texture LeaveTexture;

	public UnityEngine.Texture NextTexture;

	public UnityEngine.Texture PauseLabelTexture;

	public UnityEngine.GUIText YouWinText;

	/// <summary>
	/// Size divisor for the result picture. Start sets it to 10, and each OnGUI call in mode 2
	/// lowers it by 0.15 until it reaches 2.2, which takes about 52 calls. The picture grows from
	/// 1/10 to about 45% of the screen.
	/// </summary>
	public float YouWinLost = 18f;

	public UnityEngine.Texture YouWinTexture;

	public UnityEngine.Texture YouLoseTexture;

	public UnityEngine.Texture YouWin1osTexture;

	public UnityEngine.Texture YouWin2osTexture;

	public UnityEngine.Texture YouWin3osTexture;

	public UnityEngine.Texture YouWin1stTexture;

	public UnityEngine.Texture YouWin2ndTexture;

	public UnityEngine.Texture YouWin3rdTexture;

	public UnityEngine.Texture PauseTexture;

	public UnityEngine.Texture PlayTexture;

	/// <summary>
	/// These fields form a load gauge in percent. The current maximum wheel force is divided by the
	/// suspension limit, the peak is held, and the displayed number climbs toward that peak at 142
	/// per second.
	/// </summary>
	public UnityEngine.Texture SuspensionTisEkatoTexture;

	public float SuspensionTisEkatoPrint;

	public int SuspensionTisEkatoInt;

	public float SuspensionTisEkatoFloat;

	/// <summary>
	/// Peak load percentage. It is cleared to 0 when the displayed value passes it, so the next
	/// step takes the new current load as the peak.
	/// </summary>
	public float SuspensionTisEkatoFloatSave;

	/// <summary>
	/// Finishing place, 1 to 3, or 0 when none was earned. It sets the reward to 1250 × (4 − place)
	/// × (PistaSelect/5 + 1). On track 5 a first place gives 1250 × 3 × 2 = 7500.
	/// </summary>
	[System.NonSerialized]
	public static int YouWinPosition;

	/// <summary>
	/// Credit balance read from FilesDataDim[1] just before the reward is added to it.
	/// </summary>
	public float PosaLeftaExo;

	public float PosaLeftaWin;

	/// <summary>
	/// Base camera distance for the chosen camera mode: 9, 8, 6.75, or 2 for the close cameras.
	/// </summary>
	public float CameraDistanceSave;

	[System.NonSerialized]
	public static float VelocityCameras;

	/// <summary>
	/// Filled in OnGUI from the first record of each list, but only when the unlock flag is not 1
	/// and PistaSelect is 0.
	/// </summary>
	public string time1 = string.Empty;

	public string time2 = string.Empty;

	public string time3 = string.Empty;

	/// <summary>
	/// Parsed from the record text from index 6 onward. Each record therefore needs at least 7
	/// characters with a number at that position, or the conversion throws.
	/// </summary>
	public float time1Float;

	public float time2Float;

	public float time3Float;

	public UnityEngine.Font myFont1;

	public UnityEngine.Font myFontNormal;

	public UnityEngine.Texture CameraTexture;

	public UnityEngine.Texture Go3Texture;

	public UnityEngine.Texture Go2Texture;

	public UnityEngine.Texture Go1Texture;

	public UnityEngine.Texture GoGoTexture;

	/// <summary>
	/// Countdown state. 4 plays the first beep; 3, 2 and 1 show the digits; 0 shows GO; -1 holds
	/// GO; -2 ends the countdown. While it is above 0 the wheels are held with 2550 brake torque,
	/// and UP only revs the engine.
	/// </summary>
	[System.NonSerialized]
	public static int Go321Int = 4;

	/// <summary>
	/// Shrinking size divisor for the countdown pictures. It goes from 5 down to 2.2 at 1.4 per
	/// second of deltaTime, which is 2.8/1.4 = 2 seconds' worth, summed over the OnGUI calls.
	/// </summary>
	public float Go321Float = 5f;

	/// <summary>
	/// Hold timer for state -1. It runs from 5 down to 2.2 at 1.3 per second, about 2.15 seconds'
	/// worth of deltaTime.
	/// </summary>
	public float GoGoKathisterisi = 5f;

	public float PosoUpgradeWheels;

	public float PosoUpgradeSuspension;

	public float PosoUpgradeBrake;

	/// <summary>
	/// Set to 1 when any wheel force passes the suspension limit. While it is set, the UP and Nitro
	/// buttons are hidden, the load gauge stops falling, and a warning box appears if the
	/// suspension level is below 10. Pausing clears it.
	/// </summary>
	[System.NonSerialized]
	public static int SuspensionBreak;

	/// <summary>
	/// Copied from the rigidbody velocity on every OnGUI call; Start zeroes X and Z.
	/// </summary>
	[System.NonSerialized]
	public static float VelocityX;

	[System.NonSerialized]
	public static float VelocityZ;

	[System.NonSerialized]
	public static float VelocityY;

	public UnityEngine.Texture StrofometroDiktis;

	public UnityEngine.Texture StrofometroKantran;

	/// <summary>
	/// ShiftGears sets it to 1 when a downshift lands on gear 2 and no hit sound is playing.
	/// CheckGkazi plays the sound only while it is exactly 1, then decays it by 2 per second, so
	/// each shift triggers the sound at most once.
	/// </summary>
	[System.NonSerialized]
	public static float FlogaOn;

	public float updateInterval = 0.5f;

	private float accum;

	private int frames;

	private float timeleft;

	private float rotAngle;

	private UnityEngine.Vector2 pivotPoint;

	/// <summary>
	/// Number of objects tagged XomaClone, counted on each OnGUI call. CheckGkazi lets the skid
	/// loop play only while this count is above 6.
	/// </summary>
	[System.NonSerialized]
	public static int PosaFindXomaClone;

	public UnityEngine.GameObject[] FindXomaClone;

	/// <summary>
	/// Runs the countdown from OnGUI. Each call steps the current phase's timer and draws that
	/// phase's picture. When a phase's divisor falls to 2.2 or less, the state moves on, the
	/// divisor resets to 5, and the next beep plays.
	/// </summary>
	public virtual void Go321Function()
	{
		// State 4 plays the first beep and drops to 3 within the same call, so the 3 is drawn
		// without a blank frame.
		if (Go321Int == 4)
		{
			Go321Int--;
			Go321Audio.Play();
		}
		
		if (Go321Int == 3)
		{
			if (Go321Float > 2.2f)
			{
				Go321Float -= (UnityEngine.Time.deltaTime * 1.4f);
			}
			else
			{
				Go321Int--;
				Go321Float = 5f;
				Go321Audio.Play();
			}
			 
			// The picture is placed at x = width/2.9 and scaled to screen/Go321Float. On a 1000 px
			// wide screen it grows from 200 px at divisor 5 to about 455 px at 2.2. Every phase
			// takes its vertical offset from Go3Texture.height.
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.9f, UnityEngine.Screen.height / 100 - Go3Texture.height / 9, UnityEngine.Screen.width / Go321Float, UnityEngine.Screen.height / Go321Float), new UnityEngine.GUIContent(Go3Texture));
		}

		if (Go321Int == 2)
		{
			if (Go321Float > 2.2f)
			{
				Go321Float -= (UnityEngine.Time.deltaTime * 1.4f);
			}
			else
			{
				Go321Int--;
				Go321Float = 5f;
				Go321Audio.Play();
			}
			 
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.9f, UnityEngine.Screen.height / 100 - Go3Texture.height / 9, UnityEngine.Screen.width / Go321Float, UnityEngine.Screen.height / Go321Float), new UnityEngine.GUIContent(Go2Texture));
		}

		if (Go321Int == 1)
		{
			if (Go321Float > 2.2f)
			{
				Go321Float -= (UnityEngine.Time.deltaTime * 1.4f);
			}
			else
			{
				Go321Int--;
				Go321Float = 5f;
				GoGoAudio.Play();
				// The race starts here. Point1 = 1 turns on lap timing in CheckIfPoint, and
				// startTime is the reference for LapTime.
				Point1 = 1;
				WhatPoint = 1;
				startTime = UnityEngine.Time.time;
			}
			 
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.9f, UnityEngine.Screen.height / 100 - Go3Texture.height / 9, UnityEngine.Screen.width / Go321Float, UnityEngine.Screen.height / Go321Float), new UnityEngine.GUIContent(Go1Texture));
		}

		// Go321Float was reset to 5 on entering this state, so GO grows again over another 2
		// seconds' worth of deltaTime before state -1.
		if (Go321Int == 0)
		{
			if (Go321Float > 2.2f)
			{
				Go321Float -= (UnityEngine.Time.deltaTime * 1.4f);
			}
			else
			{
				Go321Int--;
			}
			 
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.9f, UnityEngine.Screen.height / 100 - Go3Texture.height / 9, UnityEngine.Screen.width / Go321Float, UnityEngine.Screen.height / Go321Float), new UnityEngine.GUIContent(GoGoTexture));
		}

		// The divisor is left at 2.2 or below here, so GO stays at full size while
		// GoGoKathisterisi runs out. At -2 nothing more is drawn.
		if (Go321Int == -1)
		{
			if (GoGoKathisterisi > 2.2f)
			{
				GoGoKathisterisi -= (UnityEngine.Time.deltaTime * 1.3f);
			}
			else
			{
				Go321Int--;
				GoGoKathisterisi = 5f;
			}
			 
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.9f, UnityEngine.Screen.height / 100 - Go3Texture.height / 9, UnityEngine.Screen.width / Go321Float, UnityEngine.Screen.height / Go321Float), new UnityEngine.GUIContent(GoGoTexture));
		}
	}

	/// <summary>
	/// Draws the whole heads-up display and acts on its buttons. It also moves the camera offset
	/// and, in mode 2, runs the finish screen. It runs several times per frame, once per GUI event,
	/// so its per-call steps run that many times per frame.
	/// </summary>
	public virtual void OnGUI()
	{
		// Tag search on every GUI call. Its count decides whether skid audio may play.
		FindXomaClone = UnityEngine.GameObject.FindGameObjectsWithTag("XomaClone");
		PosaFindXomaClone = FindXomaClone.Length;

		// This reads element 0 of each record list, so the lists must be non-empty whenever this
		// condition holds.
		if (JSelectMenu.AllLevelUnLockAndMoneyButton != 1 && JSelectMenu.PistaSelect == 0)
		{
			time1 = ((string)Recors1[0]);
			time2 = ((string)Recors2[0]); 
			time3 = ((string)Recors3[0]);
			time1Float = (float)System.Convert.ToDouble(time1.Substring(6));
			time2Float = (float)System.Convert.ToDouble(time2.Substring(6));
			time3Float = (float)System.Convert.ToDouble(time3.Substring(6));
		}
		
		// Skin by screen width: below 500 uses GuiSkin1, 500 to 1199 uses GuiSkin2, and 1200 or
		// more uses GuiSkin3.
		if (UnityEngine.Screen.width < 500)
		{
			UnityEngine.GUI.skin = GuiSkin1;
		}
		else if (UnityEngine.Screen.width < 1200) 
		{
			UnityEngine.GUI.skin = GuiSkin2;
		}
		else
		{
			UnityEngine.GUI.skin = GuiSkin3;
		}

		Go321Function();
		
		// && binds tighter than ||. The button shows whenever the unlock flag is 1, even with
		// broken suspension, and otherwise only on track 0 while the suspension is intact. Each
		// click adds one upward relative force of 5828.
		if (JSelectMenu.AllLevelUnLockAndMoneyButton == 1 || JSelectMenu.PistaSelect == 0 && SuspensionBreak == 0)
		{
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 90, UnityEngine.Screen.height / 2, UnityEngine.Screen.width / 10, UnityEngine.Screen.height / 20), "UP"))
			{
				rigidbody.AddRelativeForce(UnityEngine.Vector3.up * 5828f);
			}
		}

		// Same test as the UP button. Passing it also forces LiteOrFull to 0, which moves the top
		// row of buttons down to height/9.
		if (JSelectMenu.AllLevelUnLockAndMoneyButton == 1 || JSelectMenu.PistaSelect == 0 && SuspensionBreak == 0)
		{
			JSelectMenu.LiteOrFull = 0;
			
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 90, UnityEngine.Screen.height / 3, UnityEngine.Screen.width / 10, UnityEngine.Screen.height / 20), "Nitro"))
			{
				NitroBottonGUI = 1;
				NitroPosaExo--;
			}
		}

		// NitroTime is 2 or more only while no burst is running, so the count is hidden during a
		// burst.
		if (NitroPosaExo > 0 && NitroTime >= 2f && SuspensionBreak == 0)
		{
			UnityEngine.GUI.color = UnityEngine.Color.blue;
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 99, UnityEngine.Screen.height / 1.6f, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 8), NitroPosaExo + " ");
			UnityEngine.GUI.color = UnityEngine.Color.white;
		}

		// Top of the button row: height/9 when LiteOrFull is 0, 5 px when it is 1, and 0 for any
		// other value.
		int buttonTop = 0;

		if (JSelectMenu.LiteOrFull == 0)
		buttonTop = UnityEngine.Screen.height / 9;

		if (JSelectMenu.LiteOrFull == 1)
		buttonTop = 5;

		UnityEngine.GUI.color = UnityEngine.Color.white; 
		
		// The warning needs both a break and a suspension level below 10. At level 10 or more, the
		// break still hides the buttons but shows no box.
		if (SuspensionBreak == 1 && PosoUpgradeSuspension < 10)
		{
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 10, UnityEngine.Screen.height / 3.5f, UnityEngine.Screen.width / 1.228f, UnityEngine.Screen.height / 2.6f), " Suspension Broken \n \n IMPORTANT: \n " );
			UnityEngine.GUI.color = UnityEngine.Color.green;
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.8f, UnityEngine.Screen.height / 2.2f, UnityEngine.Screen.width / 2.5f, UnityEngine.Screen.height / 1.2f), "Upgrade  Suspension");	
			UnityEngine.GUI.color = UnityEngine.Color.white;	
		}

		VelocityX = rigidbody.velocity.x;
		VelocityZ = rigidbody.velocity.z;
		VelocityY = rigidbody.velocity.y;

		// At speed 6.8 this gives 0.01, so holding UP adds 0.01/2.6 ≈ 0.0038 per call, and
		// reaching 0.4 takes about 104 calls.
		if (RigidbodyVelocityMagnitude < 10)
		PosoEpitaxinsi = RigidbodyVelocityMagnitude/680;
		
		// These four steps are independent. With UP released and DOWN held, both the UP-release
		// step and the DOWN step subtract, so the offset falls twice as fast.
		if (UP == 1 && CameraApomakrinete < 0.4f)
		{
			CameraApomakrinete = CameraApomakrinete + PosoEpitaxinsi /2.6f;
		}
		
		if (UP == 0 && CameraApomakrinete > 0)
		{
			CameraApomakrinete = CameraApomakrinete - PosoEpitaxinsi /3;
		}

		if (DOWN == 1 && CameraApomakrinete > -0.6f)
		{
			CameraApomakrinete = CameraApomakrinete - PosoEpitaxinsi /3;
		}
		
		if (DOWN == 0 && CameraApomakrinete < 0)
		{
			CameraApomakrinete = CameraApomakrinete + PosoEpitaxinsi /3;
		}	

		// The camera offset is applied through JSelectMenu.CameraDistance, added to the base
		// distance of the current mode.
		JSelectMenu.CameraDistance = CameraDistanceSave + CameraApomakrinete;

		// Cycles the camera mode through 2 to 8. Mode 1 is never kept: past 8 it wraps to 1 and is
		// then raised to 2.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(-5, buttonTop, UnityEngine.Screen.width / 11, UnityEngine.Screen.height / 11), CameraTexture))
		{
			JSelectMenu.WhatCameraSelect++;

			if (JSelectMenu.WhatCameraSelect > 8)
			JSelectMenu.WhatCameraSelect = 1;
			
			if (JSelectMenu.WhatCameraSelect == 1)
			JSelectMenu.WhatCameraSelect = 2;

			// Modes 2 to 4 share Camera1 at distances 9, 8 and 6.75. Modes 5 to 8 each turn on one
			// of Camera2 to Camera5 alone, at distance 2 and height 1.2.
			if (JSelectMenu.WhatCameraSelect == 2)
			{
				CameraDistanceSave = 9;
				JSelectMenu.CameraHeight = 2;
				Camera1.gameObject.SetActive(true);
				Camera2.gameObject.SetActive(false);
				Camera3.gameObject.SetActive(false);
				Camera4.gameObject.SetActive(false);
				Camera5.gameObject.SetActive(false);
			}
			
			if (JSelectMenu.WhatCameraSelect == 3)
			{
				CameraDistanceSave = 8;
				JSelectMenu.CameraHeight = 2;
				Camera1.gameObject.SetActive(true);
				Camera2.gameObject.SetActive(false);
				Camera3.gameObject.SetActive(false);
				Camera4.gameObject.SetActive(false);
				Camera5.gameObject.SetActive(false);
			}

			if (JSelectMenu.WhatCameraSelect == 4)
			{
				CameraDistanceSave = 6.75f;
				JSelectMenu.CameraHeight = 1.8f;
				Camera1.gameObject.SetActive(true);
				Camera2.gameObject.SetActive(false);
				Camera3.gameObject.SetActive(false);
				Camera4.gameObject.SetActive(false);
				Camera5.gameObject.SetActive(false);
			}
			
			if (JSelectMenu.WhatCameraSelect == 5)
			{
				CameraDistanceSave = 2;
				JSelectMenu.CameraHeight = 1.2f;
				Camera1.gameObject.SetActive(false);
				Camera2.gameObject.SetActive(true);
				Camera3.gameObject.SetActive(false);
				Camera4.gameObject.SetActive(false);
				Camera5.gameObject.SetActive(false);
			}

			if (JSelectMenu.WhatCameraSelect == 6)
			{
				CameraDistanceSave = 2;
				JSelectMenu.CameraHeight = 1.2f;
				Camera1.gameObject.SetActive(false);
				Camera2.gameObject.SetActive(false);
				Camera3.gameObject.SetActive(true);
				Camera4.gameObject.SetActive(false);
				Camera5.gameObject.SetActive(false);
			}

			if (JSelectMenu.WhatCameraSelect == 7)
			{
				CameraDistanceSave = 2;
				JSelectMenu.CameraHeight = 1.2f;
				Camera1.gameObject.SetActive(false);
				Camera2.gameObject.SetActive(false);
				Camera3.gameObject.SetActive(false);
				Camera4.gameObject.SetActive(true);
				Camera5.gameObject.SetActive(false);
			}

			if (JSelectMenu.WhatCameraSelect == 8)
			{
				CameraDistanceSave = 2;
				JSelectMenu.CameraHeight = 1.2f;
				Camera1.gameObject.SetActive(false);
				Camera2.gameObject.SetActive(false);
				Camera3.gameObject.SetActive(false);
				Camera4.gameObject.SetActive(false);
				Camera5.gameObject.SetActive(true);
			}
		}

		// The pause button exists only while racing. Pressing it stops the engine, skid and shift
		// loops before the pause takes effect.
		if (PauseMenu == 0)
		{
			UnityEngine.GUI.skin.font = myFontNormal;
			
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.09f, buttonTop, UnityEngine.Screen.width / 11, UnityEngine.Screen.height / 11), PauseTexture))
			{
				PauseMenu = 1;
				CarAudio.Stop();
				SkidAudio.Stop();
				SkasimataAudio.Stop();
				GenikoAudio.PlayOneShot(RodesHitSound, 0f);
			}
		}

		// Drawn twice, black offset by 1 px and then white, to give the text a shadow.
		UnityEngine.GUI.skin.font = myFont1;
		UnityEngine.GUI.color = UnityEngine.Color.black;
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 10 + 1, buttonTop + 1, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 15), "Time " + LapTimeText.text);	
		UnityEngine.GUI.color = UnityEngine.Color.white;
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 10, buttonTop, UnityEngine.Screen.width / 2, UnityEngine.Screen.height / 15), "Time " + LapTimeText.text);	
		UnityEngine.GUI.skin.font = myFontNormal;
		
		// timeScale 0 stops physics steps and zeroes deltaTime, and Update also skips the car
		// logic. Resume sets it back to 1 and restarts the engine loop. Restart reloads scene 1,
		// and Leave loads scene 0.
		if (PauseMenu == 1)
		{
			UnityEngine.Time.timeScale = 0;
			// Cleared on every paused call, so a broken suspension no longer blocks the buttons
			// once play resumes.
			SuspensionBreak = 0;
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 99, UnityEngine.Screen.height / 3.4f, UnityEngine.Screen.width / 1.02f, UnityEngine.Screen.height / 1.9f), "  \n  \n ");
			UnityEngine.GUI.color = UnityEngine.Color.white;
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.9f, UnityEngine.Screen.height / 3.3f, UnityEngine.Screen.width / 3, UnityEngine.Screen.height / 7), PauseLabelTexture);
			UnityEngine.GUI.skin.font = myFontNormal;
			
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.09f, buttonTop, UnityEngine.Screen.width / 11, UnityEngine.Screen.height / 11), PlayTexture))
			{
				PauseMenu = 0;
				UnityEngine.Time.timeScale = 1f;
				CarAudio.Play();
			}
			
			UnityEngine.GUI.skin.font = myFont1;
			
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 92, UnityEngine.Screen.height / 1.5f, UnityEngine.Screen.width / 3, UnityEngine.Screen.height / 7), RestartTexture))
			{
				PauseMenu = 0;
				UnityEngine.Time.timeScale = 1f;
				UnityEngine.Application.LoadLevel(1);
			}
			
			UnityEngine.GUI.skin.font = myFont1;
			
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.52f, UnityEngine.Screen.height / 1.5f, UnityEngine.Screen.width / 3, UnityEngine.Screen.height / 7), LeaveTexture))
			{
				PauseMenu = 0;
				UnityEngine.Time.timeScale = 1f;
				UnityEngine.Application.LoadLevel(0);
			}
		}
		
		// Result screen, entered when CheckIfPoint detects the finish. It slows time to 0.9 and
		// freezes it completely once the car has almost stopped.
		if (PauseMenu == 2)
		{
			UnityEngine.Time.timeScale = 0.9f;
			
			if (Speed <= 2)
			{
				if (rigidbody.velocity.magnitude < 1)
				UnityEngine.Time.timeScale = 0;
			}
			
			// Every present wheel gets stiffness 42000 on both curves on each call, while
			// CheckGkazi, which would overwrite it, is skipped in this mode.
			if (FrontLeftWheel != null)
			{
				UnityEngine.WheelFrictionCurve forward = FrontLeftWheel.forwardFriction;
				forward.stiffness = 42000;
				FrontLeftWheel.forwardFriction = forward;
				UnityEngine.WheelFrictionCurve sideways = FrontLeftWheel.sidewaysFriction;
				sideways.stiffness = 42000;
				FrontLeftWheel.sidewaysFriction = sideways;
			}
			
			if (FrontRightWheel != null)
			{
				UnityEngine.WheelFrictionCurve forward = FrontRightWheel.forwardFriction;
				forward.stiffness = 42000;
				FrontRightWheel.forwardFriction = forward;
				UnityEngine.WheelFrictionCurve sideways = FrontRightWheel.sidewaysFriction;
				sideways.stiffness = 42000;
				FrontRightWheel.sidewaysFriction = sideways;
			}
			
			if (RealLeftWheel != null)
			{
				UnityEngine.WheelFrictionCurve forward = RealLeftWheel.forwardFriction;
				forward.stiffness = 42000;
				RealLeftWheel.forwardFriction = forward;
				UnityEngine.WheelFrictionCurve sideways = RealLeftWheel.sidewaysFriction;
				sideways.stiffness = 42000;
				RealLeftWheel.sidewaysFriction = sideways;
			}
			
			if (RealRightWheel != null)
			{
				UnityEngine.WheelFrictionCurve forward = RealRightWheel.forwardFriction;
				forward.stiffness = 42000;
				RealRightWheel.forwardFriction = forward;
				UnityEngine.WheelFrictionCurve sideways = RealRightWheel.sidewaysFriction;
				sideways.stiffness = 42000;
				RealRightWheel.sidewaysFriction = sideways;
			}
			
			if (FrontLeftWheel != null)
			FrontLeftWheelrpm = FrontLeftWheel.rpm; 
			else FrontLeftWheelrpm = 0;
			
			if (FrontRightWheel != null)
			FrontRightWheelrpm = FrontRightWheel.rpm; 
			else FrontRightWheelrpm = 0;
			
			if (RealLeftWheel != null)
			RealLeftWheelrpm = RealLeftWheel.rpm; 
			else RealLeftWheelrpm = 0;
			
			if (RealRightWheel != null)
			RealRightWheelrpm = RealRightWheel.rpm; 
			else RealRightWheelrpm = 0;
			
			// Engine rpm and pitch are recomputed here because CheckGkazi no longer runs. The
			// volume drops by 0.005 per call until it is 0.1 or less.
			EngineRPM = (FrontLeftWheelrpm + FrontRightWheelrpm + RealLeftWheelrpm + RealRightWheelrpm) / 4 * GearRatio[CurrentGear];
			float volume = CarAudio.volume;
			
			if (volume > 0.1f)
			CarAudio.volume = volume - 0.005f;
			
			CarAudio.pitch = UnityEngine.Mathf.Abs(EngineRPM / MaxEngineRPM) * 0.5f + 0.4f;
			RigidbodyVelocityMagnitude = rigidbody.velocity.magnitude;
			UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width / 99, UnityEngine.Screen.height / 3.4f, UnityEngine.Screen.width / 1.02f, UnityEngine.Screen.height / 1.9f), "  \n  \n ");
			// Held at 9999 while this screen shows. Each exit button sets them back to 0 and
			// releases the finish brakes before loading a scene.
			Point1 = 9999;
			Point2 = 9999;
			Point3 = 9999;
			Point4 = 9999;
			UnityEngine.GUI.skin.font = myFont1;
			
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 92, UnityEngine.Screen.height / 1.5f, UnityEngine.Screen.width / 3, UnityEngine.Screen.height / 7), RestartTexture))
			{
				Point1 = 0;
				Point2 = 0;
				Point3 = 0;
				Point4 = 0;
				
				if (FrontLeftWheel != null)
				FrontLeftWheel.brakeTorque = 0;
				
				if (FrontRightWheel != null)
				FrontRightWheel.brakeTorque = 0;
				
				if (RealLeftWheel != null)
				RealLeftWheel.brakeTorque = 0;
				
				if (RealRightWheel != null)
				RealRightWheel.brakeTorque = 0;
				
				PauseMenu = 0;
				UnityEngine.Time.timeScale = 1f;
				UnityEngine.Application.LoadLevel(1);
			}
			
			UnityEngine.GUI.skin.font = myFont1;
			
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 1.52f, UnityEngine.Screen.height / 1.5f, UnityEngine.Screen.width / 3, UnityEngine.Screen.height / 7), LeaveTexture))
			{
				Point1 = 0;
				Point2 = 0;
				Point3 = 0;
				Point4 = 0;
				
				if (FrontLeftWheel != null)
				FrontLeftWheel.brakeTorque = 0;
				
				if (FrontRightWheel != null)
				FrontRightWheel.brakeTorque = 0;
				
				if (RealLeftWheel != null)
				RealLeftWheel.brakeTorque = 0;
				
				if (RealRightWheel != null)
				RealRightWheel.brakeTorque = 0;

				PauseMenu = 0;
				UnityEngine.Time.timeScale = 1f;
				UnityEngine.Application.LoadLevel(0);
			}

			// GuiSkin4 styles the credit line. The width-based skin is restored right after it.
			UnityEngine.GUI.skin = GuiSkin4; 

			UnityEngine.GUI.color = UnityEngine.Color.green;

			// Earned credits are shown with a 1 px black shadow for places 1 to 3; any other place
			// shows Try Again.
			if (YouWinPosition == 1 || YouWinPosition == 2 || YouWinPosition == 3)
			{
				UnityEngine.GUI.color = UnityEngine.Color.black;
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 1.6f + 1 , UnityEngine.Screen.height / 2.4f + 1, UnityEngine.Screen.width / 3.5f, UnityEngine.Screen.height / 1.2f), " Cr " + PosaLeftaWin);	
				UnityEngine.GUI.color = UnityEngine.Color.green;
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 1.6f , UnityEngine.Screen.height / 2.4f , UnityEngine.Screen.width / 3.5f, UnityEngine.Screen.height / 1.2f), " Cr " + PosaLeftaWin);	
			}

			else UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.8f, UnityEngine.Screen.height / 3f, UnityEngine.Screen.width / 2.5f, UnityEngine.Screen.height / 1.2f), "Try Again !!!");	

			UnityEngine.GUI.color = UnityEngine.Color.white;

			if (UnityEngine.Screen.width < 500)
			{
				UnityEngine.GUI.skin = GuiSkin1;
			}
			else if (UnityEngine.Screen.width < 1200) 
			{
				UnityEngine.GUI.skin = GuiSkin2;
			}
			else
			{
				UnityEngine.GUI.skin = GuiSkin3;
			}

			if (YouWinPosition == 1)
			{
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 8.9f, UnityEngine.Screen.height / 2.7f, UnityEngine.Screen.width / 4f, UnityEngine.Screen.height / 4f), YouWin1osTexture);
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.9f, UnityEngine.Screen.height / 3.9f, UnityEngine.Screen.width / 2.5f, UnityEngine.Screen.height / 2.5f), YouWin1stTexture);	
			}

			if (YouWinPosition == 2)
			{
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 8.9f, UnityEngine.Screen.height / 2.7f, UnityEngine.Screen.width / 4f, UnityEngine.Screen.height / 4f), YouWin2osTexture);
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.9f, UnityEngine.Screen.height / 3.9f, UnityEngine.Screen.width / 2.5f, UnityEngine.Screen.height / 2.5f), YouWin2ndTexture);	
			}

			if (YouWinPosition == 3)
			{
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 8.9f, UnityEngine.Screen.height / 2.7f, UnityEngine.Screen.width / 4f, UnityEngine.Screen.height / 4f), YouWin3osTexture);
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.9f, UnityEngine.Screen.height / 3.9f, UnityEngine.Screen.width / 2.5f, UnityEngine.Screen.height / 2.5f), YouWin3rdTexture);	
			}

			// Every finish branch in CheckIfPoint that leaves WhatPoint below 99 has also set a
			// place from 1 to 3, so this path always has a place to show.
			if (WhatPoint != 99)
			{
				if (YouWinLost > 2.2f)
				{
					YouWinLost = YouWinLost - 0.15f;
				}
				
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.9f, UnityEngine.Screen.height / 100 - YouWinTexture.height / 9, UnityEngine.Screen.width / YouWinLost, UnityEngine.Screen.height / YouWinLost), new UnityEngine.GUIContent(YouWinTexture));
				
				UnityEngine.GUI.skin.font = myFont1;
				
				// Next moves to the following track by raising PistaSelect and reloading scene 1.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 3f, UnityEngine.Screen.height / 1.5f, UnityEngine.Screen.width / 3, UnityEngine.Screen.height / 7), NextTexture))
				{
					Point1 = 0;
					Point2 = 0;
					Point3 = 0;
					Point4 = 0;
					
					if (FrontLeftWheel != null)
					FrontLeftWheel.brakeTorque = 0;
					
					if (FrontRightWheel != null)
					FrontRightWheel.brakeTorque = 0;
					
					if (RealLeftWheel != null)
					RealLeftWheel.brakeTorque = 0;
					
					if (RealRightWheel != null)
					RealRightWheel.brakeTorque = 0;
					
					PauseMenu = 0;
					UnityEngine.Time.timeScale = 1f;
					JSelectMenu.PistaSelect = JSelectMenu.PistaSelect + 1;
					UnityEngine.Application.LoadLevel(1);
				}
			}

			else
			{
				if (YouWinLost > 2.2f)
				{
					YouWinLost = YouWinLost - 0.15f;
				}
				
				UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2.9f, UnityEngine.Screen.height / 100 - YouWinTexture.height / 9, UnityEngine.Screen.width / YouWinLost, UnityEngine.Screen.height / YouWinLost), new UnityEngine.GUIContent(YouLoseTexture));
			}
		}
	}

	/// <summary>
	/// Sets up the car's audio. After scaling CarVolume, nine AudioSources are added in a fixed
	/// order, each with its clip, loop flag and a volume derived from CarVolume. With an inspector
	/// volume of 1, the engine gets 0.4, the win sound 0.8 and GenikoAudio 32.
	/// </summary>
	public virtual void Awake()
	{
		this.car = (PlayerCar_SUBARU)this.transform.GetComponent(typeof(PlayerCar_SUBARU));
		this.CarVolume *= 0.4f;
		this.CarAudio = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.CarAudio.loop = true;
		this.CarAudio.playOnAwake = true;
		this.CarAudio.clip = this.DCar;
		this.CarAudio.volume = this.CarVolume;
		this.RodesHitAudio = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.RodesHitAudio.loop = false;
		this.RodesHitAudio.playOnAwake = true;
		this.RodesHitAudio.clip = this.RodesHitSound;
		this.RodesHitAudio.volume = this.CarVolume;
		this.XomaAudio = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.XomaAudio.loop = false;
		this.XomaAudio.playOnAwake = true;
		this.XomaAudio.clip = this.XomaSound;
		this.XomaAudio.volume = this.CarVolume;
		this.GenikoAudio = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.GenikoAudio.loop = false;
		this.GenikoAudio.playOnAwake = false;
		this.GenikoAudio.volume = this.CarVolume * 80f;
		this.GenikoAudio.Play();
		this.WinAudio = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.WinAudio.loop = false;
		this.WinAudio.playOnAwake = true;
		this.WinAudio.clip = this.DWinSound;
		this.WinAudio.volume = this.CarVolume * 2f;
		this.Go321Audio = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.Go321Audio.loop = false;
		this.Go321Audio.playOnAwake = true;
		this.Go321Audio.clip = this.DGo321Sound;
		this.Go321Audio.volume = this.CarVolume * 0.8f;
		this.Go321Audio.pitch = 1f;
		this.GoGoAudio = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.GoGoAudio.loop = false;
		this.GoGoAudio.playOnAwake = true;
		this.GoGoAudio.clip = this.DGoGoSound;
		this.GoGoAudio.volume = this.CarVolume * 1f;
		this.GoGoAudio.pitch = 1f;
		this.SkasimataAudio = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.SkasimataAudio.loop = false;
		this.SkasimataAudio.playOnAwake = true;
		this.SkasimataAudio.clip = this.DSkasimataSound;
		this.SkasimataAudio.volume = this.CarVolume * 0.9f;
		this.SkidAudio = (UnityEngine.AudioSource)this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
		this.SkidAudio.loop = true;
		this.SkidAudio.playOnAwake = true;
		this.SkidAudio.clip = this.DSkidSound;
		this.SkidAudio.volume = this.CarVolume * 0.8f;
	}

	/// <summary>
	/// Prepares a race. It reads the upgrade levels for the chosen car and sets engine torque,
	/// springs and friction from them. It resets all race, countdown and nitro state, and applies
	/// the stored camera mode.
	/// </summary>
	public virtual void Start()
	{
		this.timeleft = this.updateInterval;
		// Camera2 is the default, but the camera mode applied below always replaces this choice.
		this.Camera1.gameObject.SetActive(false);
		this.Camera2.gameObject.SetActive(true);
		this.Camera3.gameObject.SetActive(false);
		this.Camera4.gameObject.SetActive(false);
		this.Camera5.gameObject.SetActive(false);

		if (JSelectMenu.PioJeepExo == 0)
		JSelectMenu.PioJeepExo = 1;
		
		if (this.PosoUpgradeEngine == 0)
		this.PosoUpgradeEngine = 1;
		
		// This read replaces the default of 1 set just above.
		this.PosoUpgradeEngine = FilesDataDim[JSelectMenu.PioJeepExo * 4 + 14];
		int baseTorque;

		// Every car index 1 to 12 gets the same formula. Level 3 gives 350 + 150 = 500.
		if (JSelectMenu.PioJeepExo == 1)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		}

		if (JSelectMenu.PioJeepExo == 2)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		}
	
		if (JSelectMenu.PioJeepExo == 3)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		}

		if (JSelectMenu.PioJeepExo == 4)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		}

		if (JSelectMenu.PioJeepExo == 5)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		}

		if (JSelectMenu.PioJeepExo == 6)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		} 

		if (JSelectMenu.PioJeepExo == 7)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		}

		if (JSelectMenu.PioJeepExo == 8)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		}

		if (JSelectMenu.PioJeepExo == 9)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		}
 
		if (JSelectMenu.PioJeepExo == 10)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		}
						
		if (JSelectMenu.PioJeepExo == 11)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		}
				
		if (JSelectMenu.PioJeepExo == 12)
		{
			baseTorque = 350;
			this.EngineTorque = baseTorque + this.PosoUpgradeEngine * 50f;
		}

		this.PosoUpgradeBrake = FilesDataDim[JSelectMenu.PioJeepExo * 4 + 17];
		this.Prosorina_EngineTorque = this.EngineTorque;
		this.SaveEngineTorque = this.EngineTorque;
		VelocityX = 0;
		VelocityZ = 0;
		FlogaOn = 0;
		PataoXoma = 0;
		this.NitroBottonGUI = 0;
		NitroOn = 0;
		this.NitroTime = 2f;
		NitroPosaExo = 0;
		this.SuspensionTisEkatoPrint = 0;
		SuspensionBreak = 0;
		YouWinPosition = 0;
		this.NaAfksaneteSound = 0;
		this.ProsthetoSound = 0;
		this.GkaziSound = 0;
		Go321Int = 4;
		this.Go321Float = 5;
		this.YouWinLost = 10;
		this.PauseMenu = 0;
		FILES.ReadFile();
		// The 43 and 50 are never kept. The checks below force WhatCameraSelect into 2 to 8, and
		// every mode in that range sets its own distance and height.
		this.CameraDistanceSave = 43;
		JSelectMenu.CameraHeight = 50;
		
		if (JSelectMenu.WhatCameraSelect <= 0)
		JSelectMenu.WhatCameraSelect = 1;
		
		VelocityCameras = 0;
		
		if (JSelectMenu.WhatCameraSelect > 8)
		JSelectMenu.WhatCameraSelect = 1;
		
		if (JSelectMenu.WhatCameraSelect == 1)
		JSelectMenu.WhatCameraSelect = 2;
		
		if (JSelectMenu.WhatCameraSelect == 2)
		{
			this.CameraDistanceSave = 9;
			JSelectMenu.CameraHeight = 2;
			this.Camera1.gameObject.SetActive(true);
			this.Camera2.gameObject.SetActive(false);
			this.Camera3.gameObject.SetActive(false);
			this.Camera4.gameObject.SetActive(false);
			this.Camera5.gameObject.SetActive(false);
		}
		
		if (JSelectMenu.WhatCameraSelect == 3)
		{
			this.CameraDistanceSave = 8;
			JSelectMenu.CameraHeight = 2;
			this.Camera1.gameObject.SetActive(true);
			this.Camera2.gameObject.SetActive(false);
			this.Camera3.gameObject.SetActive(false);
			this.Camera4.gameObject.SetActive(false);
			this.Camera5.gameObject.SetActive(false);
		}
		
		if (JSelectMenu.WhatCameraSelect == 4)
		{
			this.CameraDistanceSave = 6.75f;
			JSelectMenu.CameraHeight = 1.8f;
			this.Camera1.gameObject.SetActive(true);
			this.Camera2.gameObject.SetActive(false);
			this.Camera3.gameObject.SetActive(false);
			this.Camera4.gameObject.SetActive(false);
			this.Camera5.gameObject.SetActive(false);
		}
		
		if (JSelectMenu.WhatCameraSelect == 5)
		{
			this.CameraDistanceSave = 2;
			JSelectMenu.CameraHeight = 1.2f;
			this.Camera1.gameObject.SetActive(false);
			this.Camera2.gameObject.SetActive(true);
			this.Camera3.gameObject.SetActive(false);
			this.Camera4.gameObject.SetActive(false);
			this.Camera5.gameObject.SetActive(false);
		}
		
		if (JSelectMenu.WhatCameraSelect == 6)
		{
			this.CameraDistanceSave = 2;
			JSelectMenu.CameraHeight = 1.2f;
			this.Camera1.gameObject.SetActive(false);
			this.Camera2.gameObject.SetActive(false);
			this.Camera3.gameObject.SetActive(true);
			this.Camera4.gameObject.SetActive(false);
			this.Camera5.gameObject.SetActive(false);
		}
		
		if (JSelectMenu.WhatCameraSelect == 7)
		{
			this.CameraDistanceSave = 2;
			JSelectMenu.CameraHeight = 1.2f;
			this.Camera1.gameObject.SetActive(false);
			this.Camera2.gameObject.SetActive(false);
			this.Camera3.gameObject.SetActive(false);
			this.Camera4.gameObject.SetActive(true);
			this.Camera5.gameObject.SetActive(false);
		}

		if (JSelectMenu.WhatCameraSelect == 8)
		{
			this.CameraDistanceSave = 2;
			JSelectMenu.CameraHeight = 1.2f;
			this.Camera1.gameObject.SetActive(false);
			this.Camera2.gameObject.SetActive(false);
			this.Camera3.gameObject.SetActive(false);
			this.Camera4.gameObject.SetActive(false);
			this.Camera5.gameObject.SetActive(true);
		}

		DestroyAllWhells = 0;
		this.FLhit = 0;
		this.FRhit = 0;
		this.RLhit = 0;
		this.RRhit = 0;
		WhatPoint = 0;
		Point1 = 0;
		Point2 = 0;
		Point3 = 0;
		Point4 = 0;
		
		// Front springs get 88 + 8 × level and rear springs 102 + 10 × level. Level 5 gives 128
		// front and 152 rear, with dampers 1.63 and 1.66 and a suspension distance of 0.26.
		this.PosoUpgradeSuspension = FilesDataDim[JSelectMenu.PioJeepExo * 4 + 15];
		this.FrontLeftWheel.suspensionDistance = 0.26f;
		this.FrontRightWheel.suspensionDistance = 0.26f;
		this.RealLeftWheel.suspensionDistance = 0.26f;
		this.RealRightWheel.suspensionDistance = 0.26f;

		UnityEngine.JointSpring frontLeftSpring = this.FrontLeftWheel.suspensionSpring;
		frontLeftSpring.spring = 88 + this.PosoUpgradeSuspension * 8;
		frontLeftSpring.damper = 1.63f;
		frontLeftSpring.targetPosition = 0;
		this.FrontLeftWheel.suspensionSpring = frontLeftSpring;

		UnityEngine.JointSpring frontRightSpring = this.FrontRightWheel.suspensionSpring;
		frontRightSpring.spring = 88 + this.PosoUpgradeSuspension * 8;
		frontRightSpring.damper = 1.63f;
		frontRightSpring.targetPosition = 0;
		this.FrontRightWheel.suspensionSpring = frontRightSpring;

		UnityEngine.JointSpring realLeftSpring = this.RealLeftWheel.suspensionSpring;
		realLeftSpring.spring = 102 + this.PosoUpgradeSuspension * 10;
		realLeftSpring.damper = 1.66f;
		realLeftSpring.targetPosition = 0;
		this.RealLeftWheel.suspensionSpring = realLeftSpring;

		UnityEngine.JointSpring realRightSpring = this.RealRightWheel.suspensionSpring;
		realRightSpring.spring = 102 + this.PosoUpgradeSuspension * 10;
		realRightSpring.damper = 1.66f;
		realRightSpring.targetPosition = 0;
		this.RealRightWheel.suspensionSpring = realRightSpring;
		
		// Body mass 23 and wheel mass 1. Interpolation smooths the drawn motion between physics
		// steps.
		this.rigidbody.mass = 23;
		this.rigidbody.interpolation = UnityEngine.RigidbodyInterpolation.Interpolate;
		this.FrontLeftWheel.mass =1f;
		this.FrontRightWheel.mass =1f;
		this.RealLeftWheel.mass =1f;
		this.RealRightWheel.mass =1f;
		// These curve values are written into all eight friction curves below. CheckGkazi later
		// changes only the stiffness values.
		this.VextremumSlip = 1f;
		this.VextremumValue = 0.01f;
		this.VasymptoteSlip = 0.9f;
		this.VasymptoteValue = 0.04f;
		this.Vstiffness = 9000;
		this.PosoUpgradeWheels = FilesDataDim[JSelectMenu.PioJeepExo * 4 + 16];
		this.GlistreiMprosta = 1.4f;
		this.GlistreiPlai = 1.2f;

		UnityEngine.WheelFrictionCurve frontLeftForward = this.FrontLeftWheel.forwardFriction;
		frontLeftForward.extremumSlip = this.VextremumSlip;
		frontLeftForward.extremumValue = this.VextremumValue;
		frontLeftForward.asymptoteSlip = this.VasymptoteSlip;
		frontLeftForward.asymptoteValue = this.VasymptoteValue;
		frontLeftForward.stiffness = this.Vstiffness * this.GlistreiMprosta;
		this.FrontLeftWheel.forwardFriction = frontLeftForward;
		this.FrontLeftWheelforwardFrictionstiffnessSAVE = this.FrontLeftWheel.forwardFriction.stiffness;

		UnityEngine.WheelFrictionCurve frontLeftSideways = this.FrontLeftWheel.sidewaysFriction;
		frontLeftSideways.extremumSlip = this.VextremumSlip;
		frontLeftSideways.extremumValue = this.VextremumValue;
		frontLeftSideways.asymptoteSlip = this.VasymptoteSlip;
		frontLeftSideways.asymptoteValue = this.VasymptoteValue;
		frontLeftSideways.stiffness = this.Vstiffness * this.GlistreiPlai;
		this.FrontLeftWheel.sidewaysFriction = frontLeftSideways;
		this.FrontLeftWheelsidewaysFrictionstiffnessSAVE = this.FrontLeftWheel.sidewaysFriction.stiffness;

		UnityEngine.WheelFrictionCurve frontRightForward = this.FrontRightWheel.forwardFriction;
		frontRightForward.extremumSlip = this.VextremumSlip;
		frontRightForward.extremumValue = this.VextremumValue;
		frontRightForward.asymptoteSlip = this.VasymptoteSlip;
		frontRightForward.asymptoteValue = this.VasymptoteValue;
		frontRightForward.stiffness = this.Vstiffness * this.GlistreiMprosta;
		this.FrontRightWheel.forwardFriction = frontRightForward;
		this.FrontRightWheelforwardFrictionstiffnessSAVE = this.FrontRightWheel.forwardFriction.stiffness;

		UnityEngine.WheelFrictionCurve frontRightSideways = this.FrontRightWheel.sidewaysFriction;
		frontRightSideways.extremumSlip = this.VextremumSlip;
		frontRightSideways.extremumValue = this.VextremumValue;
		frontRightSideways.asymptoteSlip = this.VasymptoteSlip;
		frontRightSideways.asymptoteValue = this.VasymptoteValue;
		frontRightSideways.stiffness = this.Vstiffness * this.GlistreiPlai;
		this.FrontRightWheel.sidewaysFriction = frontRightSideways;
		this.FrontRightWheelsidewaysFrictionstiffnessSAVE = this.FrontRightWheel.sidewaysFriction.stiffness;

		UnityEngine.WheelFrictionCurve realLeftForward = this.RealLeftWheel.forwardFriction;
		realLeftForward.extremumSlip = this.VextremumSlip;
		realLeftForward.extremumValue = this.VextremumValue;
		realLeftForward.asymptoteSlip = this.VasymptoteSlip;
		realLeftForward.asymptoteValue = this.VasymptoteValue;
		realLeftForward.stiffness = this.Vstiffness * this.GlistreiMprosta;
		this.RealLeftWheel.forwardFriction = realLeftForward;
		this.RealLeftWheelforwardFrictionstiffnessSAVE = this.RealLeftWheel.forwardFriction.stiffness;

		UnityEngine.WheelFrictionCurve realLeftSideways = this.RealLeftWheel.sidewaysFriction;
		realLeftSideways.extremumSlip = this.VextremumSlip;
		realLeftSideways.extremumValue = this.VextremumValue;
		realLeftSideways.asymptoteSlip = this.VasymptoteSlip;
		realLeftSideways.asymptoteValue = this.VasymptoteValue;
		realLeftSideways.stiffness = this.Vstiffness * this.GlistreiPlai;
		this.RealLeftWheel.sidewaysFriction = realLeftSideways;
		this.RealLeftWheelsidewaysFrictionstiffnessSAVE = this.RealLeftWheel.sidewaysFriction.stiffness;

		UnityEngine.WheelFrictionCurve realRightForward = this.RealRightWheel.forwardFriction;
		realRightForward.extremumSlip = this.VextremumSlip;
		realRightForward.extremumValue = this.VextremumValue;
		realRightForward.asymptoteSlip = this.VasymptoteSlip;
		realRightForward.asymptoteValue = this.VasymptoteValue;
		realRightForward.stiffness = this.Vstiffness * this.GlistreiMprosta;
		this.RealRightWheel.forwardFriction = realRightForward;
		this.RealRightWheelforwardFrictionstiffnessSAVE = this.RealRightWheel.forwardFriction.stiffness;

		UnityEngine.WheelFrictionCurve realRightSideways = this.RealRightWheel.sidewaysFriction;
		realRightSideways.extremumSlip = this.VextremumSlip;
		realRightSideways.extremumValue = this.VextremumValue;
		realRightSideways.asymptoteSlip = this.VasymptoteSlip;
		realRightSideways.asymptoteValue = this.VasymptoteValue;
		realRightSideways.stiffness = this.Vstiffness * this.GlistreiPlai;
		this.RealRightWheel.sidewaysFriction = realRightSideways;
		this.RealRightWheelsidewaysFrictionstiffnessSAVE = this.RealRightWheel.sidewaysFriction.stiffness;
	}

	/// <summary>
	/// Called every frame from Update. It keeps the centre of mass's x and z and sets its height to
	/// 0.
	/// </summary>
	public virtual void SetupCenterOfMass()
	{
		UnityEngine.Vector3 centerOfMass = this.rigidbody.centerOfMass;
		centerOfMass.y = 0;
		this.rigidbody.centerOfMass = centerOfMass;
	}

	/// <summary>
	/// Splits LapTime into minutes, seconds and hundredths. 75.437 s gives 1, 15 and 43 (7543.7 %
	/// 100 truncated), displayed as 01:15.43.
	/// </summary>
	public virtual void DisplayTime()
	{
		this.iMinutes = (int)(this.LapTime / 60f);
		this.iSeconds = (int)(this.LapTime % 60f);
		this.iHundredths = (int)(this.LapTime * 100 % 100);
		this.LapTimeText.text = string.Format("{0:00}:{1:00}.{2:00}", this.iMinutes, this.iSeconds, this.iHundredths);
		this.SpeedText.text = " ";
	}

	/// <summary>
	/// Keeps LapTime running between the start and the final checkpoint. At the finish it ranks the
	/// lap against the track's three records and updates them. It pays credits for places 1 to 3,
	/// brakes the car and switches to the result screen. Setting PauseMenu to 2 stops Update, so
	/// the finish block runs only once.
	/// </summary>
	public virtual void CheckIfPoint()
	{
		if (Point1 == 1)
		{
			if (Point4 != 1)
			{
				this.LapTime = UnityEngine.Time.time - startTime;
			}
			
			if (Point2 == 1 && Point3 == 1 && Point4 == 1)
			{
				FILES.ReadFile();
				this.SkidAudio.Stop();
				this.SkasimataAudio.Stop();
				this.GenikoAudio.PlayOneShot(this.RodesHitSound, 0f);
				this.GenikoAudio.Stop();
				this.RodesHitAudio.Stop();
				this.CarVolume = 0;
				// The lap becomes an integer in MMSShh form: the minutes unpadded, then the
				// seconds and hundredths padded to two digits. 1:05.07 becomes 10507. A record
				// "01:04.90" becomes 10490, so the two compare digit by digit.
				string lapDigits = this.iMinutes.ToString();
				
				if (this.iSeconds < 10)
				{
					lapDigits = lapDigits + "0" + this.iSeconds.ToString();
				}
				else
				{
					lapDigits = lapDigits + this.iSeconds.ToString();
				}
				
				if (this.iHundredths < 10)
				{
					lapDigits = lapDigits + "0" + this.iHundredths.ToString();
				}
				else
				{
					lapDigits = lapDigits + this.iHundredths.ToString();
				}
				
				int lapValue = System.Convert.ToInt32(lapDigits);
				// Each record must be at least 8 characters in MM:SS.hh layout, and PistaSelect
				// must be 1 or more, for the index and substrings to be valid.
				string record = (string)Recors1[(int)(JSelectMenu.PistaSelect - 1)];
				string recordMinutes = record.Substring(0, 2);
				string recordSeconds = record.Substring(3, 2);
				string recordHundredths = record.Substring(6, 2);
				record = recordMinutes + recordSeconds + recordHundredths;
				int firstTime = System.Convert.ToInt32(record);
				record = (string)Recors2[(int)(JSelectMenu.PistaSelect - 1)];
				recordMinutes = record.Substring(0, 2);
				recordSeconds = record.Substring(3, 2);
				recordHundredths = record.Substring(6, 2);
				record = recordMinutes + recordSeconds + recordHundredths;
				int secondTime = System.Convert.ToInt32(record);
				record = (string)Recors3[(int)(JSelectMenu.PistaSelect - 1)];
				recordMinutes = record.Substring(0, 2);
				recordSeconds = record.Substring(3, 2);
				recordHundredths = record.Substring(6, 2);
				record = recordMinutes + recordSeconds + recordHundredths;
				int thirdTime = System.Convert.ToInt32(record);
				
				if (WhatPoint != 99)
				{
					// A new best moves the old best into second place and stores the lap text as
					// best. The third record is never rewritten here.
					if (lapValue < firstTime)
					{
						Recors2[(int)(JSelectMenu.PistaSelect - 1)] = Recors1[(int)(JSelectMenu.PistaSelect - 1)];
						Recors1[(int)(JSelectMenu.PistaSelect - 1)] = this.LapTimeText.text;
						
						if (lapValue < thirdTime)
						{
							OkNoPinakas[(int)(JSelectMenu.PistaSelect - 1)] = "ok";
							this.WinAudio.Play();
							
							// Margins are in MMSShh units. 400 means four seconds only when no
							// minute boundary lies between the two times. A lap 4 seconds or more
							// under the third record takes place 1, 2 to 4 seconds under takes
							// place 2, and less than 2 seconds under takes place 3.
							if (lapValue < thirdTime - 400)
							YouWinPosition = 1;
							else if (lapValue < thirdTime - 200)
							YouWinPosition = 2;
							else if (lapValue < thirdTime)
							YouWinPosition = 3;
							
							this.PosaLeftaExo = FilesDataDim[1];
							this.PosaLeftaWin = 1250 * (4 - YouWinPosition) * ((JSelectMenu.PistaSelect / 5) + 1);
							FilesDataDim[1] = this.PosaLeftaWin + this.PosaLeftaExo;
							FILES_DATA.SaveFile();
						}
						else
						{
							// A lap that beats the best but not the third record is saved as the
							// new best yet still counts as a loss.
							WhatPoint = 99;
						}
						
						FILES.SaveFile();
					}
					else if (lapValue < secondTime)
					{
						Recors2[(int)(JSelectMenu.PistaSelect - 1)] = this.LapTimeText.text;
						
						if (lapValue < thirdTime)
						{
							OkNoPinakas[(int)(JSelectMenu.PistaSelect - 1)] = "ok";
							this.WinAudio.Play();
							
							if (lapValue < thirdTime - 400)
							YouWinPosition = 1;
							else if (lapValue < thirdTime - 200)
							YouWinPosition = 2;
							else if (lapValue < thirdTime)
							YouWinPosition = 3;
							
							this.PosaLeftaExo = FilesDataDim[1];
							this.PosaLeftaWin = 1250 * (4 - YouWinPosition) * ((JSelectMenu.PistaSelect / 5) + 1);
							FilesDataDim[1] = this.PosaLeftaWin + this.PosaLeftaExo;
							FILES_DATA.SaveFile();
						}
						else
						{
							WhatPoint = 99;
						}
						
						FILES.SaveFile();
					}
					else if (lapValue < thirdTime)
					{
						OkNoPinakas[(int)(JSelectMenu.PistaSelect - 1)] = "ok";
						this.WinAudio.Play();
						
						if (lapValue < thirdTime - 400)
						YouWinPosition = 1;
						else if (lapValue < thirdTime - 200)
						YouWinPosition = 2;
						else if (lapValue < thirdTime)
						YouWinPosition = 3;
						
						this.PosaLeftaExo = FilesDataDim[1];
						this.PosaLeftaWin = 1250 * (4 - YouWinPosition) * ((JSelectMenu.PistaSelect / 5) + 1);
						FilesDataDim[1] = this.PosaLeftaWin + this.PosaLeftaExo;
						FILES_DATA.SaveFile();
						FILES.SaveFile();
					}
					else
					{
						WhatPoint = 99;
					}
				}
				
				// Front wheels get 1500 brake torque and rear wheels 500 to stop the car on the
				// result screen. The Restart, Leave and Next buttons release these brakes.
				if (this.FrontLeftWheel != null)
				this.FrontLeftWheel.brakeTorque = 1500;
				
				if (this.FrontRightWheel != null)
				this.FrontRightWheel.brakeTorque = 1500;
				
				if (this.RealLeftWheel != null)
				this.RealLeftWheel.brakeTorque = 500;
				
				if (this.RealRightWheel != null)
				this.RealRightWheel.brakeTorque = 500;
				
				this.PauseMenu = 2;
			}
		}
	}

	/// <summary>
	/// The on-screen button starts a burst. Otherwise, while no burst runs, the external nitro flag
	/// is polled. Update calls this after CheckIfPoint, so a finish in the same frame ends a
	/// running burst at once.
	/// </summary>
	public virtual void NitroCheck()
	{
		if (this.NitroBottonGUI == 1)
		{
			NitroOn = 1;
			this.NitroBottonGUI = 0;
		}
		else if (NitroOn <= 0)
		NitroOn = (int)ArrowNitro.PressNITRO;
		
		if (NitroOn == 1)
		{
			this.NitroTime -= UnityEngine.Time.deltaTime * 1.8f;
			
			if (this.NitroTime <= 0 || this.PauseMenu == 2)
			{
				this.NitroTime = 2;
				NitroOn = 0;
			}
			
			// Applied once per frame while active, including the frame that ends the burst.
			this.rigidbody.AddRelativeForce(UnityEngine.Vector3.up * 180f);
		}
	}

	/// <summary>
	/// The main physics step. It checks suspension load and hit sounds, then derives engine rpm,
	/// speed and pitch. From the throttle ramp it chooses drive, brake or coast torque for each
	/// wheel, applies the steering yaw, and rescales all friction stiffness. It must follow
	/// CheckRodesGround, which supplies this step's wheel forces.
	/// </summary>
	public virtual void CheckGkazi()
	{
		if (throttle < 0 && this.FrontLeftWheel != null && this.FrontLeftWheel.rpm >= 0)
		{
			if (this.FrontLeftWheel != null && this.FrontLeftWheel.rpm >= 0)
			{
				this.brakeLights.SetFloat("_Intensity", UnityEngine.Mathf.Abs(this.throttle / 10));
			}
		}
		else
		{
			this.brakeLights.SetFloat("_Intensity", 0);
		}

		// Plays the shift sound only while FlogaOn is exactly 1 and no hit sound is playing; the
		// decay below stops it from repeating.
		if (FlogaOn > 0)
		{
			if (this.RodesHitAudio.isPlaying == false && FlogaOn == 1)
			this.SkasimataAudio.Play();
			FlogaOn -= (UnityEngine.Time.deltaTime * 2f);
		}
		
		this.Prosorina_GlistreiMprosta = this.GlistreiMprosta;
		this.Prosorina_GlistreiPlai = this.GlistreiPlai;
		float hitVolume = this.CarVolume / 2f;
		float suspensionLimit;
		
		// Limit is 12200 + 250 × level, plus 4000 from level 10 up. Level 4 gives 13200; level 10
		// gives 18700.
		if (this.PosoUpgradeSuspension >= 10)
		suspensionLimit = 12200 + (this.PosoUpgradeSuspension * 250) + 4000;
		else
		suspensionLimit = 12200 + (this.PosoUpgradeSuspension * 250);
		
		this.GenikoAudio.volume = hitVolume;
		this.MaxHitRoda = 0;

		if (DestroyAllWhells == 1)
		{
			DestroyAllWhells = 888;
			this.FLhit = 29000;
			this.FRhit = 29000;
			this.RLhit = 29000;
			this.RRhit = 29000;
		}
		
		if (this.FLhit > this.MaxHitRoda)
		this.MaxHitRoda = (int)this.FLhit;
		
		if (this.FRhit > this.MaxHitRoda)
		this.MaxHitRoda = (int)this.FRhit;
		
		if (this.RLhit > this.MaxHitRoda)
		this.MaxHitRoda = (int)this.RLhit;
		
		if (this.RRhit > this.MaxHitRoda)
		this.MaxHitRoda = (int)this.RRhit;
		this.HitYpolipo = this.MaxHitRoda - suspensionLimit;

		// Float division, because the limit is a float. A 6600 force against a 13200 limit reads
		// 50.
		this.SuspensionTisEkatoFloat = this.MaxHitRoda / suspensionLimit * 100;
		
		if (this.SuspensionTisEkatoFloat > this.SuspensionTisEkatoFloatSave)
		this.SuspensionTisEkatoFloatSave = this.SuspensionTisEkatoFloat;
		
		if (this.SuspensionTisEkatoFloatSave > this.SuspensionTisEkatoPrint)
		this.SuspensionTisEkatoPrint += UnityEngine.Time.deltaTime * 142;
		
		// Once the display passes the peak, the peak is cleared and the display falls at 12 per
		// second. A break freezes the display instead.
		if (this.SuspensionTisEkatoPrint > this.SuspensionTisEkatoFloatSave && SuspensionBreak == 0)
		{
			this.SuspensionTisEkatoFloatSave = 0;
			this.SuspensionTisEkatoPrint -= UnityEngine.Time.deltaTime * 12;
		}

		this.SuspensionTisEkatoInt = (int)this.SuspensionTisEkatoPrint;

		// Forces above 740 play the hit sound at hitVolume × force/1420, so 1420 plays it at full
		// hitVolume. A force above the limit breaks the suspension and clears that wheel's force.
		// Both thresholds are above 280.
		if (this.FLhit > 280)
		{
			if (this.FLhit > 740)
			{
				this.RodesHitAudio.volume = hitVolume * this.FLhit / 1420;
				
				if (this.RodesHitAudio.isPlaying == false)
				this.RodesHitAudio.Play();
			}
			
			if (this.FLhit > suspensionLimit)
			{
				this.FLhit = 0;
				SuspensionBreak = 1;
			}
		}
		
		if (this.FRhit > 280)
		{
			if (this.FRhit > 740)
			{
				this.RodesHitAudio.volume = hitVolume * this.FRhit / 1420;
				
				if (this.RodesHitAudio.isPlaying == false)
				this.RodesHitAudio.Play();
			}
			
			if (this.FRhit > suspensionLimit)
			{
				this.FRhit = 0;
				SuspensionBreak = 1;
			}
		}
		
		if (this.RLhit > 280)
		{
			if (this.RLhit > 740)
			{
				this.RodesHitAudio.volume = hitVolume * this.RLhit / 1420;
				
				if (this.RodesHitAudio.isPlaying == false)
				this.RodesHitAudio.Play();
			}
			
			if (this.RLhit > suspensionLimit)
			{
				this.RLhit = 0;
				SuspensionBreak = 1;
			}
		}
		
		if (this.RRhit > 280)
		{
			if (this.RRhit > 740)
			{
				this.RodesHitAudio.volume = hitVolume * this.RRhit / 1420;
				
				if (this.RodesHitAudio.isPlaying == false)
				this.RodesHitAudio.Play();
			}
			
			if (this.RRhit > suspensionLimit)
			{
				this.RRhit = 0;
				SuspensionBreak = 1;
			}
		}

		// Torque loses 20 per gear plus 1. A base of 500 in gear 2 gives 459.
		this.EngineTorque = this.SaveEngineTorque - (20 * CurrentGear + 1);
		
		if (this.FrontLeftWheel != null)
		this.FrontLeftWheelrpm = this.FrontLeftWheel.rpm;
		else this.FrontLeftWheelrpm = 0;
		
		if (this.FrontRightWheel != null)
		this.FrontRightWheelrpm = this.FrontRightWheel.rpm;
		else this.FrontRightWheelrpm = 0;
		
		if (this.RealLeftWheel != null)
		this.RealLeftWheelrpm = this.RealLeftWheel.rpm;
		else this.RealLeftWheelrpm = 0;
		
		if (this.RealRightWheel != null)
		this.RealRightWheelrpm = this.RealRightWheel.rpm;
		else this.RealRightWheelrpm = 0;
		
		// Missing wheels count as 0 rpm but still divide the sum by 4, which lowers both values.
		EngineRPM = ((this.FrontLeftWheelrpm + this.FrontRightWheelrpm + this.RealLeftWheelrpm + this.RealRightWheelrpm) / 4) * this.GearRatio[CurrentGear];
		Speed = UnityEngine.Mathf.Abs((this.FrontLeftWheelrpm + this.FrontRightWheelrpm + this.RealLeftWheelrpm + this.RealRightWheelrpm) / 4 / 7.1f);
		
		// During the countdown the engine only revs. GKAZI climbs 0.02 per step to about 0.6 with
		// UP, and pitch is GKAZI + 0.4, so 0.6 gives a pitch of 1.0.
		if (Go321Int > 0)
		{
			if (UP == 1 && this.GKAZI < 0.6f)
			{
				this.GKAZI += 0.02f;
			}
			else if (this.GKAZI > 0)
			{
				this.GKAZI -= 0.01f;
			}
			
			if (this.GKAZI > 0.6f)
			this.GKAZI -= 0.1f;
			
			if (this.CarAudio.isPlaying == false)
			this.CarAudio.Play();
			
			strofometro = UnityEngine.Mathf.Abs(this.GKAZI) + 0.4f - 0.5f;
			this.CarAudio.pitch = strofometro + 0.5f;
		}
		else
		{
			if (this.CarAudio.isPlaying == false)
			this.CarAudio.Play();
			
			this.CarAudio.pitch = UnityEngine.Mathf.Abs(EngineRPM / this.MaxEngineRPM) * 0.5f + 0.4f;
			strofometro = EngineRPM;
		}
		
		// With any wheel missing, the body's z position and y rotation are frozen and torque is
		// halved. The halving starts from the recomputed base on each step, so it does not
		// compound.
		if (this.FrontLeftWheel != null && this.FrontRightWheel != null && this.RealLeftWheel != null && this.RealRightWheel != null)
		{
		}
		else
		{
			this.rigidbody.constraints = UnityEngine.RigidbodyConstraints.FreezePositionZ | UnityEngine.RigidbodyConstraints.FreezeRotationY;
			this.EngineTorque /= 2;
		}
		
		// After the final checkpoint, once the car is nearly still, these two steps ease
		// GkaziSound back toward 0 by 0.02 per step.
		if (Point4 == 1 && Speed <= 2)
		{
			if (rigidbody.velocity.magnitude < 1)
			if (this.GkaziSound > 0)
			this.GkaziSound -= 0.02f;
		}
		
		if (Point4 == 1 && Speed <= 2)
		{
			if (rigidbody.velocity.magnitude < 1)
			if (this.GkaziSound < 0)
			this.GkaziSound += 0.02f;
		}
		
		if (UP == 1 && this.GkaziSound < 0.8f && Go321Int <= 0 && 
			EngineRPM > 0 && this.FrontLeftWheel != null && this.FrontRightWheel != null 
		    && this.RealLeftWheel != null && this.RealRightWheel != null)
			this.GkaziSound += 0.015f;
		
		if (UP == 0 && this.GkaziSound > 0 && Go321Int <= 0)
		this.GkaziSound -= 0.02f;
		
		if (DOWN == 1 && this.GkaziSound > -0.6f && Go321Int <= 0 && 
			EngineRPM < 0  && this.FrontLeftWheel != null && this.FrontRightWheel != null 
		    && this.RealLeftWheel != null && this.RealRightWheel != null)
		this.GkaziSound -= 0.01f;
		
		if (DOWN == 0 && this.GkaziSound < 0 && Go321Int <= 0 && EngineRPM < 0)
		this.GkaziSound += 0.02f;
		
		// The ramp steps below run only after the countdown. Each one copies the new GKAZI into
		// GetGkazi; when none runs, GetGkazi keeps its old value.
		if (UP == 1 && this.GKAZI < 1f && Go321Int <= 0)
		{
			this.GKAZI += 0.05f;
			this.GetGkazi = this.GKAZI;
		}
		
		if (UP == 0 && this.GKAZI > 0.1f && Go321Int <= 0)
		{
			this.GKAZI -= 0.05f;
			this.GetGkazi = this.GKAZI;
		}
		
		if (UP == 0 && this.GKAZI > 0.01f && Go321Int <= 0)
		{
			this.GKAZI -= 0.01f;
			this.GetGkazi = this.GKAZI;
		}
		
		if (DOWN == 1 && this.GKAZI > -1f && Go321Int <= 0)
		{
			this.GKAZI -= 0.2f;
			this.GetGkazi = this.GKAZI;
		}
		
		if (DOWN == 0 && this.GKAZI < 0 && Go321Int <= 0)
		{
			this.GKAZI += 0.2f;
			this.GetGkazi = this.GKAZI;
		}
		
		this.MaxSpeed = 140 + (this.PosoUpgradeEngine * 0.2f) + (this.PosoUpgradeWheels * 2.8f);
		
		// Forward drive needs a positive ramp value and a speed under MaxSpeed; the throttle is
		// EngineTorque/4 × ratio × ramp. With 459 torque, ratio 2 and ramp 1, the throttle is
		// 229.5. A positive ramp at or above MaxSpeed falls through to coasting.
		if (Speed < this.MaxSpeed && this.GetGkazi > 0)
		{
			this.throttle = (this.EngineTorque / 4 * this.GearRatio[CurrentGear]) * this.GetGkazi;
			
			if (this.FrontLeftWheel != null)
			this.FrontLeftWheel.brakeTorque = 0;
			
			if (this.FrontRightWheel != null)
			this.FrontRightWheel.brakeTorque = 0;
			
			if (this.RealLeftWheel != null)
			this.RealLeftWheel.brakeTorque = 0;
			
			if (this.RealRightWheel != null)
			this.RealRightWheel.brakeTorque = 0;
		}
		else if (this.GetGkazi < 0)
		{
			// Brakes act only while the front-left wheel turns forward: 550 + 50 × brake level on
			// the front wheels, 570 + 50 × level on the rear. Reverse torque is applied until that
			// wheel passes -150 rpm.
			if (this.FrontLeftWheelrpm > 0)
			{
				if (this.FrontLeftWheel != null)
				this.FrontLeftWheel.brakeTorque = 550 + this.PosoUpgradeBrake * 50;
				
				if (this.FrontRightWheel != null)
				this.FrontRightWheel.brakeTorque = 550 + this.PosoUpgradeBrake * 50;
				
				if (this.RealLeftWheel != null)
				this.RealLeftWheel.brakeTorque = 570 + this.PosoUpgradeBrake * 50;
				
				if (this.RealRightWheel != null)
				this.RealRightWheel.brakeTorque = 570 + this.PosoUpgradeBrake * 50;
			}
			else if (this.FrontLeftWheelrpm <= 0)
			{
				if (this.FrontLeftWheel != null)
				this.FrontLeftWheel.brakeTorque = 0;
				
				if (this.FrontRightWheel != null)
				this.FrontRightWheel.brakeTorque = 0;
				
				if (this.RealLeftWheel != null)
				this.RealLeftWheel.brakeTorque = 0;
				
				if (this.RealRightWheel != null)
				this.RealRightWheel.brakeTorque = 0;
			}
			
			if (this.FrontLeftWheelrpm > -150)
			this.throttle = (this.Prosorina_EngineTorque / this.GearRatio[CurrentGear]) * this.GetGkazi;
			else
			this.throttle = 0;
		}
		else
		{
			this.throttle = 0;
			
			if (this.FrontLeftWheel != null)
			this.FrontLeftWheel.brakeTorque = 0;
			
			if (this.FrontRightWheel != null)
			this.FrontRightWheel.brakeTorque = 0;
			
			if (this.RealLeftWheel != null)
			this.RealLeftWheel.brakeTorque = 0;
			
			if (this.RealRightWheel != null)
			this.RealRightWheel.brakeTorque = 0;
		}
		
		// Light throttle at forward speed, front-left above 50 rpm, applies 90 brake torque to
		// each wheel.
		if (this.GetGkazi >= 0 && this.GetGkazi <= 0.2f && this.FrontLeftWheelrpm > 0 && this.FrontLeftWheelrpm > 50)
		{
			if (this.FrontLeftWheel != null)
			this.FrontLeftWheel.brakeTorque = 90;
			
			if (this.FrontRightWheel != null)
			this.FrontRightWheel.brakeTorque = 90;
			
			if (this.RealLeftWheel != null)
			this.RealLeftWheel.brakeTorque = 90;
			
			if (this.RealRightWheel != null)
			this.RealRightWheel.brakeTorque = 90;
		}

		if (PataoXoma == 1)
		{
			if (UP == 1)
			this.throttle /= 4;
			else if (DOWN == 1)
			this.throttle /= 1;
			
			if (this.FrontLeftWheel != null && RigidbodyVelocityMagnitude > 15)
			this.FrontLeftWheel.brakeTorque = 550;
			
			if (this.FrontRightWheel != null && RigidbodyVelocityMagnitude > 15)
			this.FrontRightWheel.brakeTorque = 550;
			
			if (this.RealLeftWheel != null && RigidbodyVelocityMagnitude > 15)
			this.RealLeftWheel.brakeTorque = 550;
			
			if (this.RealRightWheel != null && RigidbodyVelocityMagnitude > 15)
			this.RealRightWheel.brakeTorque = 550;

		}
		
		// Each wheel turning at 1950 rpm or more gets no drive and 20 brake torque. During the
		// countdown, 2550 brake torque holds every wheel.
		if (EngineRPM < this.MaxStrofes)
		{
			if (this.throttle < -250)
			this.throttle = -250;
			
			if (this.FrontLeftWheel != null)
			if (this.FrontLeftWheel.rpm < 1950)
			this.FrontLeftWheel.motorTorque = this.throttle;
			else
			{
				this.FrontLeftWheel.motorTorque = 0;
				this.FrontLeftWheel.brakeTorque = 20;
			}
			
			if (this.FrontRightWheel != null)
			if (this.FrontRightWheel.rpm < 1950)
			this.FrontRightWheel.motorTorque = this.throttle;
			else
			{
				this.FrontRightWheel.motorTorque = 0;
				this.FrontRightWheel.brakeTorque = 20;
			}
			
			if (this.RealLeftWheel != null)
			if (this.RealLeftWheel.rpm < 1950)
			this.RealLeftWheel.motorTorque = this.throttle;
			else
			{
				this.RealLeftWheel.motorTorque = 0;
				this.RealLeftWheel.brakeTorque = 20;
			}
			
			if (this.RealRightWheel != null)
			if (this.RealRightWheel.rpm < 1950)
			this.RealRightWheel.motorTorque = this.throttle;
			else
			{
				this.RealRightWheel.motorTorque = 0;
				this.RealRightWheel.brakeTorque = 20;
			}
			
			if (Go321Int > 0)
			{
				if (this.FrontLeftWheel != null)
				this.FrontLeftWheel.brakeTorque = 2550;
				
				if (this.FrontRightWheel != null)
				this.FrontRightWheel.brakeTorque = 2550;
				
				if (this.RealLeftWheel != null)
				this.RealLeftWheel.brakeTorque = 2550;
				
				if (this.RealRightWheel != null)
				this.RealRightWheel.brakeTorque = 2550;
			}
			
			this.Prosorina_EngineTorque = this.EngineTorque;
			
			// When not accelerating, the brake or reverse throttle is written again to each wheel
			// above -100 rpm, including wheels the 1950 cap had just zeroed.
			if (this.FrontLeftWheel != null && this.FrontLeftWheel.rpm > -100 && this.GetGkazi <= 0)
			this.FrontLeftWheel.motorTorque = this.throttle;
			
			if (this.FrontRightWheel != null && this.FrontRightWheel.rpm > -100 && this.GetGkazi <= 0)
			this.FrontRightWheel.motorTorque = this.throttle;
			
			if (this.RealLeftWheel != null && this.RealLeftWheel.rpm > -100 && this.GetGkazi <= 0)
			this.RealLeftWheel.motorTorque = this.throttle;
			
			if (this.RealRightWheel != null && this.RealRightWheel.rpm > -100 && this.GetGkazi <= 0)
			this.RealRightWheel.motorTorque = this.throttle;
		}
		else
		{
			if (this.FrontLeftWheel != null)
			this.FrontLeftWheel.motorTorque = 0;
			
			if (this.FrontRightWheel != null)
			this.FrontRightWheel.motorTorque = 0;
			
			if (this.RealLeftWheel != null)
			this.RealLeftWheel.motorTorque = 0;
			
			if (this.RealRightWheel != null)
			this.RealRightWheel.motorTorque = 0;
		}

		// Sideways grip falls with steering and speed. TURN 1 at speed 20 gives 1.4 − (1 + 0.5)/5
		// = 1.1.
		float sidewaysGrip = 1.4f - ((UnityEngine.Mathf.Abs(TURN) + (RigidbodyVelocityMagnitude / 40)) / 5);
		
		// Yaws the body by TURN × 2 degrees per second about the point between the front wheels,
		// on top of the wheel steering.
		if (this.FrontLeftWheel != null && this.FrontRightWheel != null)
		this.transform.RotateAround(this.transform.TransformPoint((this.FrontLeftWheel.transform.localPosition + this.FrontRightWheel.transform.localPosition) * 0.5f), this.transform.up, this.TURN * 2 * UnityEngine.Time.deltaTime);
		// The skid loop plays only with more than six XomaClone objects and a SkidMetritis above
		// 5, and stops when it falls below 5.
		if (PosaFindXomaClone > 6)
		{
			this.SkidAudio.volume = this.CarVolume * 1f;
			
			if (this.SkidAudio.isPlaying == false && SkidMetritis > 5)
			this.SkidAudio.Play();
			else if (this.SkidAudio.isPlaying == true && SkidMetritis < 5)
			this.SkidAudio.Stop();
		}
		else if (this.SkidAudio.isPlaying == true)
		this.SkidAudio.Stop();
		
		// SkidMetritis 6 gives 1 − 6/60 = 0.9. Only the front sideways stiffness uses this factor.
		float skidFactor = 1 - ((SkidMetritis / 3) / 20);
		
		if (this.FrontLeftWheel != null)
		{
			UnityEngine.WheelFrictionCurve forward = this.FrontLeftWheel.forwardFriction;
			// Forward stiffness is 9000 × (1.5 + wheel level/20) × 1.4. Level 0 gives 18900 and
			// level 10 gives 25200.
			forward.stiffness = this.Vstiffness * (1.5f + (this.PosoUpgradeWheels / 20)) * this.Prosorina_GlistreiMprosta;
			this.FrontLeftWheel.forwardFriction = forward;
			UnityEngine.WheelFrictionCurve sideways = this.FrontLeftWheel.sidewaysFriction;
			sideways.stiffness = this.Vstiffness * skidFactor * (1.5f + (this.PosoUpgradeWheels / 20)) * this.Prosorina_GlistreiPlai * sidewaysGrip * 1.2f;
			this.FrontLeftWheel.sidewaysFriction = sideways;
		}
		
		if (this.FrontRightWheel != null)
		{
			UnityEngine.WheelFrictionCurve forward = this.FrontRightWheel.forwardFriction;
			forward.stiffness = this.Vstiffness * (1.5f + (this.PosoUpgradeWheels / 20)) * this.Prosorina_GlistreiMprosta;
			this.FrontRightWheel.forwardFriction = forward;
			UnityEngine.WheelFrictionCurve sideways = this.FrontRightWheel.sidewaysFriction;
			sideways.stiffness = this.Vstiffness * skidFactor * (1.5f + (this.PosoUpgradeWheels / 20)) * this.Prosorina_GlistreiPlai * sidewaysGrip * 1.2f;
			this.FrontRightWheel.sidewaysFriction = sideways;
		}
		
		if (this.RealLeftWheel != null)
		{
			UnityEngine.WheelFrictionCurve forward = this.RealLeftWheel.forwardFriction;
			forward.stiffness = this.Vstiffness * (1.5f + (this.PosoUpgradeWheels / 20)) * this.Prosorina_GlistreiMprosta;
			this.RealLeftWheel.forwardFriction = forward;
			UnityEngine.WheelFrictionCurve sideways = this.RealLeftWheel.sidewaysFriction;
			sideways.stiffness = this.Vstiffness * (1.5f + (this.PosoUpgradeWheels / 20)) * this.Prosorina_GlistreiPlai * sidewaysGrip * 1.2f;
			this.RealLeftWheel.sidewaysFriction = sideways;
		}
		
		if (this.RealRightWheel != null)
		{
			UnityEngine.WheelFrictionCurve forward = this.RealRightWheel.forwardFriction;
			forward.stiffness = this.Vstiffness * (1.5f + (this.PosoUpgradeWheels / 20)) * this.Prosorina_GlistreiMprosta;
			this.RealRightWheel.forwardFriction = forward;
			UnityEngine.WheelFrictionCurve sideways = this.RealRightWheel.sidewaysFriction;
			sideways.stiffness = this.Vstiffness * (1.5f + (this.PosoUpgradeWheels / 20)) * this.Prosorina_GlistreiPlai * sidewaysGrip * 1.2f;
			this.RealRightWheel.sidewaysFriction = sideways;
		}

		// Stored last, so the next step's earlier code uses this value.
		RigidbodyVelocityMagnitude = this.rigidbody.velocity.magnitude;
	}

	/// <summary>
	/// Reads each present wheel's ground contact into the shared hit field. The force is used when
	/// grounded, and 0 otherwise.
	/// </summary>
	public virtual void CheckRodesGround()
	{
		if (this.FrontLeftWheel != null)
		if (this.FrontLeftWheel.GetGroundHit(out this.hit))
		this.FLhit = this.hit.force;
		else this.FLhit = 0;
		
		if (this.FrontRightWheel != null)
		if (this.FrontRightWheel.GetGroundHit(out this.hit))
		this.FRhit = this.hit.force;
		else this.FRhit = 0;
		
		if (this.RealLeftWheel != null)
		if (this.RealLeftWheel.GetGroundHit(out this.hit))
		this.RLhit = this.hit.force;
		else this.RLhit = 0;
		
		if (this.RealRightWheel != null)
		if (this.RealRightWheel.GetGroundHit(out this.hit))
		this.RRhit = this.hit.force;
		else this.RRhit = 0;
	}

	/// <summary>
	/// Any non-zero Vertical or Horizontal axis switches input to the four arrow keys read by name.
	/// With both axes at 0, the four flags come from the on-screen arrow controls.
	/// </summary>
	public virtual void CheckPliktra()
	{	
		if (UnityEngine.Input.GetAxis("Vertical") != 0 || UnityEngine.Input.GetAxis("Horizontal") != 0)
		{
			if (UnityEngine.Input.GetKey("left"))
			{
				LEFT = 1;
			}
			else
			{
				LEFT = 0;
			}
			
			if (UnityEngine.Input.GetKey("right"))
			{
				RIGHT = 1;
			}
			else
			{
				RIGHT = 0;
			}
			
			if (UnityEngine.Input.GetKey("up"))
			{
				UP = 1;
			}
			else
			{
				UP = 0;
			}
			
			if (UnityEngine.Input.GetKey("down"))
			{
				DOWN = 1;
			}
			else
			{
				DOWN = 0;
			}
		}
		else
		{
			LEFT = ArrowLEFT.PressLEFT;
			RIGHT = ArrowRIGHT.PressRIGHT;
			UP = ArrowUP.PressUP;
			DOWN = ArrowDOWN.PressDOWN;
		}
	}
	
	/// <summary>
	/// Ramps TURN toward the held direction at 2.1 per second, only while all four wheels exist,
	/// and eases it back by 0.05 per step. It then sets the front steer angle, which shrinks with
	/// speed.
	/// </summary>
	public virtual void CheckTurn()
	{
		FastTurn = 2.85f;

		if (FastTurn < 0.45f)
		FastTurn = 0.45f;
		
		if (LEFT == 1 && TURN > -1f && this.FrontLeftWheel != null && this.FrontRightWheel != null && this.RealLeftWheel != null && this.RealRightWheel != null)
		this.TURN -= UnityEngine.Time.deltaTime * 2.1f;
		
		if (LEFT == 0 && TURN < 0)
		this.TURN += 0.05f;
		
		if (RIGHT == 1 && TURN < 1f && this.FrontLeftWheel != null && this.FrontRightWheel != null && this.RealLeftWheel != null && this.RealRightWheel != null)
		this.TURN += UnityEngine.Time.deltaTime * 2.1f;

		if (RIGHT == 0 && TURN > 0)
		this.TURN -= 0.05f;
		
		// Without input, a value within ±0.22 snaps to 0, so the 0.05 return never oscillates
		// around zero.
		if (RIGHT == 0 && LEFT == 0 && TURN > -0.22f && TURN < 0.22f)
		TURN = 0;

		// HowTurn falls from 10 and stops at 3.4 from speed 29.7 up. In a 0.02 s step with TURN 1,
		// the base angle is 10 × 3.8 × 0.8 = 30.4 at rest, giving 45.6° at the wheels, and 10.3 at
		// speed, giving about 15.5°.
		HowTurn = 10 - (RigidbodyVelocityMagnitude / 4.5f);
		
		if (HowTurn < 3.4f)
		HowTurn = 3.4f;
		
		TimoniStribi = HowTurn * TURN * 3.8f * UnityEngine.Time.deltaTime * 40;
		
		if (this.FrontLeftWheel != null)
		this.FrontLeftWheel.steerAngle = TimoniStribi * 1.5f;
		
		if (this.FrontRightWheel != null)
		this.FrontRightWheel.steerAngle = TimoniStribi * 1.5f;
	}

	/// <summary>
	/// Ground forces are read before CheckGkazi so suspension checks use this step's values. All
	/// three are skipped on the result screen.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (this.PauseMenu != 2)
		{
			this.CheckRodesGround();
			this.CheckGkazi();
			this.CheckTurn();
		}
	}

	/// <summary>
	/// DisplayTime runs before CheckIfPoint, so the lap text saved at the finish matches the frozen
	/// LapTime. All six are skipped on the result screen.
	/// </summary>
	public virtual void Update()
	{
		if (this.PauseMenu != 2)
		{
			this.DisplayTime();
			this.CheckPliktra();
			this.SetupCenterOfMass();
			this.CheckIfPoint();
			this.NitroCheck();
			this.ShiftGears();
		}
	}

	/// <summary>
	/// Picks the gear from the static EngineRPM of the last physics step. Each test uses only the
	/// front-left wheel's rpm, and gear 0 is forced at 600 or below.
	/// </summary>
	public virtual void ShiftGears()
	{
		if (EngineRPM <= 600)
		{
			CurrentGear = 0;
		} 
		
		// Takes the first gear whose ratio brings the front-left rpm under MaxEngineRPM. With
		// ratios 4, 3, 2 and 900 rpm, 3600 fails and 2700 passes, so gear 1 is chosen. If no gear
		// fits, the current gear stays.
		if (EngineRPM >= this.MaxEngineRPM)
		{
			int appropriateGear = CurrentGear;
			
			for (int gear = 0; gear < this.GearRatio.Length; gear++)
			{
				if (this.FrontLeftWheel != null)
				{
					if (this.FrontLeftWheel.rpm * this.GearRatio[gear] < this.MaxEngineRPM)
					{
						appropriateGear = gear;
						break;
					}
				}
			}
			
			CurrentGear = appropriateGear;
		}
		
		// Searches from the highest index down for the first gear that keeps the front-left rpm
		// above MinEngineRPM. Because 600 is below MinEngineRPM, this can replace the gear-0
		// choice made above in the same call.
		if (EngineRPM <= this.MinEngineRPM)
		{
			int lowerGear = CurrentGear;
			
			for (int gear = (this.GearRatio.Length - 1); gear >= 0; gear--)
			{
				if (this.FrontLeftWheel != null)
				{
					if (this.FrontLeftWheel.rpm * this.GearRatio[gear] > this.MinEngineRPM)
					{
						lowerGear = gear;
						if (this.RodesHitAudio.isPlaying == false && lowerGear == 2)
						PlayerCar_SUBARU.FlogaOn = 1;
						break;
					}
				}
			}
			
			CurrentGear = lowerGear;
		} 
	}
}
