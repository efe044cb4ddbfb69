/*
 * Drives a player car in a Unity race scene. FixedUpdate reads each WheelCollider's ground force
 * and breaks any wheel whose load passes a limit set by the suspension upgrade. It also turns the
 * UP and DOWN flags into motor torque, brake torque and engine pitch, and LEFT and RIGHT into
 * steering. Update reads keyboard or on-screen arrow input, pushes the body down, times the lap
 * from the static checkpoint flags and runs the nitro boost. OnGUI runs the start countdown, the
 * nitro, camera and pause buttons, the suspension-load meter and the result screen. Start resets
 * the shared static state, and the finish sets PauseMenu to 2, which stops the work in Update and
 * FixedUpdate.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerCar_SUBARU_test : MonoBehaviour
{
    /// <summary>
    /// Filled in Awake from a PlayerCar_SUBARU component on the same GameObject; the methods here
    /// read that class's static FilesDataDim rather than going through this field.
    /// </summary>
    private PlayerCar_SUBARU car;

    public GUISkin GuiSkin1;

    public GUISkin GuiSkin2;

    /// <summary>
    /// Awake scales this by 0.4, so the default 1 becomes 0.4, and every AudioSource volume is
    /// derived from it; CheckIfPoint sets it to 0 at the finish.
    /// </summary>
    public float CarVolume = 1f;

    public AudioClip DCar;

    public AudioClip RodesHitSound;

    public AudioClip DWinSound;

    public AudioClip DGo321Sound;

    public AudioClip DGoGoSound;

    /// <summary>
    /// Created at runtime in Awake, not assigned in the Inspector, with one source per sound so
    /// that sounds can overlap.
    /// </summary>
    private AudioSource CarAudio;

    private AudioSource RodesHitAudio;

    private AudioSource GenikoAudio;

    private AudioSource WinAudio;

    private AudioSource Go321Audio;

    private AudioSource GoGoAudio;

    /// <summary>
    /// CheckGkazi destroys each Roda object when its wheel's ground force passes the suspension
    /// limit.
    /// </summary>
    public GameObject RodaFR;

    public GameObject RodaFL;

    public GameObject RodaRR;

    public GameObject RodaRL;

    /// <summary>
    /// Each one is moved to the position of the matching Roda object just before that object is
    /// destroyed; its rotation is left as it was.
    /// </summary>
    public GameObject RodaFRXalasmeni;

    public GameObject RodaFLXalasmeni;

    public GameObject RodaRRXalasmeni;

    public GameObject RodaRLXalasmeni;

    /// <summary>
    /// Start keeps only the model whose number equals JSelectMenu.PioJeepExo and destroys the other
    /// eleven.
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
    /// Copies of each WheelCollider's rpm taken in CheckGkazi, or 0 once that collider is gone;
    /// their mean drives EngineRPM and Speed.
    /// </summary>
    public float FrontLeftWheelrpm;

    public float FrontRightWheelrpm;

    public float RealLeftWheelrpm;

    public float RealRightWheelrpm;

    /// <summary>
    /// All four must be assigned when Start runs, because Start writes to them without null checks.
    /// Later code tests each for null, and Unity reports destroyed objects as null, so the car
    /// keeps running after a wheel collider is lost.
    /// </summary>
    public WheelCollider FrontLeftWheel;

    public WheelCollider FrontRightWheel;

    public Transform CenterOfMass;

    public WheelCollider RealLeftWheel;

    public WheelCollider RealRightWheel;

    /// <summary>
    /// Result flag. CheckIfPoint sets it to 99 when the lap fails to beat the third stored time.
    /// OnGUI shows the lose texture for 99, and otherwise the win texture and a NEXT button.
    /// </summary>
    [NonSerialized]
    public static int WhatPoint = 0;

    /// <summary>
    /// Checkpoint flags that CheckIfPoint treats as passed when they equal 1. The result screen
    /// holds them at 9999 and its buttons set them back to 0. Static fields survive a scene load,
    /// which is why Start zeroes them.
    /// </summary>
    [NonSerialized]
    public static int Point1 = 0;

    [NonSerialized]
    public static int Point2 = 0;

    [NonSerialized]
    public static int Point3 = 0;

    [NonSerialized]
    public static int Point4 = 0;

    /// <summary>
    /// Set at the end of CheckGkazi on each physics step and read by CheckTurn in the same step to
    /// scale the steering.
    /// </summary>
    [NonSerialized]
    public static float RigidbodyVelocityMagnitude;

    [NonSerialized]
    public static float[] FilesDataDim = new float[100];

    public GameObject CarObject;

    public WheelHit hit;

    /// <summary>
    /// Indexed by CurrentGear, which FixedUpdate resets to 0 after every step. It must hold at
    /// least one element, and from the second step on its first ratio is the one used for EngineRPM
    /// and throttle.
    /// </summary>
    public float[] GearRatio;

    public int CurrentGear;

    public float PosoRotateStrofometro;

    public float GkaziSound;

    /// <summary>
    /// Mean absolute wheel rpm divided by 7.1, set in CheckGkazi; for example, a mean of 355 rpm
    /// gives 50. It is compared with MaxSpeed and decides when the result screen may freeze time.
    /// </summary>
    public float Speed = 0.5f;

    public GUIText SpeedText;

    /// <summary>
    /// Overwritten on every physics step with 30 plus 0.8 per engine upgrade.
    /// </summary>
    public float MaxSpeed = 120f;

    public float GetGkazi = 0.5f;

    /// <summary>
    /// Start replaces the 600 default for jeeps 1 to 12 with 2900 plus 100 per engine upgrade, so
    /// upgrade 5 gives 3400. CheckGkazi halves it on each physics step in which a wheel collider is
    /// missing.
    /// </summary>
    public float EngineTorque = 600f;

    /// <summary>
    /// Working torque used to compute throttle. It is set from EngineTorque in Start, and again in
    /// CheckGkazi after throttle is computed, so a change to EngineTorque reaches throttle one step
    /// later.
    /// </summary>
    public float Prosorina_EngineTorque;

    public float PosoUpgradeEngine;

    public float MaxEngineRPM = 3100f;

    public float MinEngineRPM = 1000f;

    /// <summary>
    /// While EngineRPM is at or above this value, CheckGkazi sets every wheel's motor torque to
    /// zero.
    /// </summary>
    public float MaxStrofes = 2800f;

    public float EngineRPM;

    /// <summary>
    /// Target pitch offset that CheckGkazi picks from wheel load and body tilt; ProsthetoSound
    /// moves toward it gradually.
    /// </summary>
    public float NaAfksaneteSound;

    public float ProsthetoSound;

    public float throttle;

    public float GetPliktroGkazi;

    public float JxInput;

    public float JyInput;

    public float JxInputUP = 0.1f;

    public float JyInputUP = 0.1f;

    public float GetTouchGkazi;

    public float PosoGrigoraNaEpanerxete;

    public Vector3 PosoRotateZ;

    public float PosoRotate;

    /// <summary>
    /// Record the stiffness each wheel got in Start; with Vstiffness at 9000 and both Glistrei
    /// factors at 1, each of them is 9000.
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
    /// A value of 1 makes the next CheckGkazi load all four wheels with 29000, which breaks any
    /// wheel whose limit is lower. It then stores 888, so this happens only once.
    /// </summary>
    [NonSerialized]
    public static int DestroyAllWhells = 0;

    /// <summary>
    /// Ground-contact force of each wheel from CheckRodesGround, 0 when the wheel is in the air. It
    /// keeps its last value once the collider is gone, and CheckGkazi zeroes it when that wheel
    /// breaks.
    /// </summary>
    public float FLhit;

    public float FRhit;

    public float RLhit;

    public float RRhit;

    /// <summary>
    /// Steering input between -1 and 1, built up over time in CheckTurn and multiplied into the
    /// front steer angle.
    /// </summary>
    public float TURN;

    public float HowTurn;

    public float FastTurn;

    public float LEFT;

    public float RIGHT;

    public float GetTURN;

    public float PosoGlistraei;

    /// <summary>
    /// 1 while a boost runs. NitroCheck sets it from the GUI button or from ArrowNitro.PressNITRO,
    /// and sets it back to 0 when NitroTime runs out.
    /// </summary>
    [NonSerialized]
    public static int NitroOn;

    /// <summary>
    /// One-shot flag raised by the OnGUI Nitro button and consumed by the next NitroCheck call.
    /// </summary>
    public int NitroBottonGUI;

    /// <summary>
    /// Boost countdown that starts at 2 and falls by 1.8 per second, so one boost lasts about 1.1
    /// seconds; OnGUI hides the boost count while it is below 2.
    /// </summary>
    public float NitroTime = 2f;

    /// <summary>
    /// Boost count shown on screen; each press of the Nitro button subtracts one, and Start resets
    /// it to 0.
    /// </summary>
    [NonSerialized]
    public static int NitroPosaExo;

    public float NitroSound;

    /// <summary>
    /// Throttle level updated from UP and DOWN on each physics step, roughly between -1 and 1, and
    /// copied to GetGkazi whenever it changes. During the countdown it only drives the engine
    /// pitch.
    /// </summary>
    public float GKAZI;

    /// <summary>
    /// Pressed flags, 1 or 0, written by CheckPliktra from keys or on-screen arrows.
    /// </summary>
    public float UP;

    public float DOWN;

    /// <summary>
    /// Friction curve values; Start overrides these defaults with 1, 0.01, 0.9, 0.04 and 9000
    /// before writing them to all four wheels.
    /// </summary>
    public float VextremumSlip = 1;

    public float VextremumValue = 50f;

    public float VasymptoteSlip = 2;

    public float VasymptoteValue = 25f;

    public float Vstiffness = 1;

    /// <summary>
    /// Multipliers that Start applies to forward and sideways stiffness; Start sets both to 1.
    /// </summary>
    public float GlistreiMprosta;

    public float GlistreiPlai;

    /// <summary>
    /// CheckIfPoint stores this text as a record, so the text must follow the layout the record
    /// parser reads.
    /// </summary>
    public GUIText LapTimeText;

    public GUIText LapTimeTextShadow;

    /// <summary>
    /// Lap start time; CheckIfPoint subtracts it from Time.time while Point1 is 1 and Point4 is
    /// not.
    /// </summary>
    [NonSerialized]
    public static float startTime;

    /// <summary>
    /// Seconds since startTime, frozen once Point4 is 1; DisplayTime splits it into minutes,
    /// seconds and hundredths.
    /// </summary>
    public float LapTime;

    public int iMinutes;

    public int iSeconds;

    public int iHundredths;

    /// <summary>
    /// 0 is racing, 1 is the pause box and 2 is the result screen. At 2, Update and FixedUpdate do
    /// nothing, while OnGUI brings the car to rest and offers RESTART, EXIT and, after a win, NEXT.
    /// </summary>
    public int PauseMenu;

    public Texture icon;

    public Texture iconRestart;

    public Texture iconExit;

    public GUIText YouWinText;

    /// <summary>
    /// Divisor for the size of the result texture. Start sets it to 10, and the result screen
    /// lowers it by 0.15 per OnGUI call down to about 2.2, so the image grows from a tenth of the
    /// screen to about 45 percent.
    /// </summary>
    public float YouWinLost = 18f;

    public Texture YouWinTexture;

    public Texture YouLoseTexture;

    public Texture YouWin1osTexture;

    public Texture YouWin2osTexture;

    public Texture YouWin3osTexture;

    public Texture SuspensionTisEkatoTexture;

    /// <summary>
    /// Load meter state. Float is the current load as a percent of the limit, FloatSave the held
    /// peak, Print the animated value and Int its truncation, which OnGUI shows.
    /// </summary>
    public float SuspensionTisEkatoPrint;

    public int SuspensionTisEkatoInt;

    public float SuspensionTisEkatoFloat;

    public float SuspensionTisEkatoFloatSave;

    /// <summary>
    /// Placing from 1 to 3, set on a win by how far the lap beats the third stored time, and 0
    /// otherwise; it sets the reward and which medal texture OnGUI draws.
    /// </summary>
    [NonSerialized]
    public static int YouWinPosition = 0;

    /// <summary>
    /// The previous value of PlayerCar_SUBARU.FilesDataDim[1], and the amount added to it on a win;
    /// PosaLeftaWin appears after "+ Cr" on the result screen.
    /// </summary>
    public float PosaLeftaExo;

    public float PosaLeftaWin;

    /// <summary>
    /// Copied to JSelectMenu.CameraDistance on every OnGUI call; Start sets 44, and the camera
    /// button switches it to 43, 58, 66 or 76.
    /// </summary>
    public float CameraDistanceSave;

    [NonSerialized]
    public static float VelocityCameras;

    /// <summary>
    /// Per-track time strings indexed by JSelectMenu.PistaSelect - 1. CheckIfPoint reads characters
    /// 0-1, 3-4 and 6-7 as digits, so each entry needs at least eight characters in that layout.
    /// </summary>
    [NonSerialized]
    public static UnityScript.Lang.Array Recors1 = new UnityScript.Lang.Array();

    [NonSerialized]
    public static UnityScript.Lang.Array Recors2 = new UnityScript.Lang.Array();

    [NonSerialized]
    public static UnityScript.Lang.Array Recors3 = new UnityScript.Lang.Array();

    [NonSerialized]
    public static UnityScript.Lang.Array Recors3Ckeck = new UnityScript.Lang.Array();

    /// <summary>
    /// Receives the string "ok" at the track's index when a lap beats the third stored time.
    /// </summary>
    [NonSerialized]
    public static UnityScript.Lang.Array OkNoPinakas = new UnityScript.Lang.Array();

    public string time1 = string.Empty;

    public string time2 = string.Empty;

    public string time3 = string.Empty;

    public float time1Float;

    public float time2Float;

    public float time3Float;

    public Font myFont1;

    public Font myFontNormal;

    public Texture CameraTexture;

    public Texture Go3Texture;

    public Texture Go2Texture;

    public Texture Go1Texture;

    public Texture GoGoTexture;

    /// <summary>
    /// Stage timer for the countdown. It is reset to 5 and counts down at 1.4 per second until 2.2,
    /// about two seconds per stage.
    /// </summary>
    public float Go321Float = 5f;

    public float GoGoKathisterisi = 5f;

    /// <summary>
    /// Countdown stage: 4 before the first beep, 3 to 1 while counting, 0 and -1 for the phases
    /// after the last sound, and -2 when finished. Any value above 0 holds the brakes at 2550 and
    /// keeps GetGkazi from changing.
    /// </summary>
    public int Go321Int = 4;

    public float PosoUpgradeWheels;

    public float PosoUpgradeSuspension;

    /// <summary>
    /// 1 once any wheel has broken. It stops the load meter from sinking, hides the nitro count
    /// and, unless AllLevelUnLockAndMoneyButton is 1, the Nitro button. It also shows the
    /// broken-suspension box when the suspension upgrade is below 10; opening the pause box clears
    /// it.
    /// </summary>
    [NonSerialized]
    public static int SuspensionBreak;

    public Texture StrofometroDiktis;

    public Texture StrofometroKantran;

    public float updateInterval = 0.5f;

    private float accum;

    private int frames;

    private float timeleft;

    private float rotAngle;

    private Vector2 pivotPoint;

    /// <summary>
    /// Number of objects tagged XomaClone, recounted on every OnGUI call.
    /// </summary>
    [NonSerialized] public static int PosaFindXomaClone;

    public GameObject[] FindXomaClone;

    /// <summary>
    /// Advances the start countdown one step per call. Stage 4 plays the countdown sound and drops
    /// to 3 within the same call. Stages 3, 2 and 1 each wait for Go321Float to fall from 5 to 2.2,
    /// then play a sound and move on; stage 1 plays the go sound. Stage 0 waits one more interval,
    /// and stage -1 waits about 2.15 seconds on GoGoKathisterisi before reaching -2, where nothing
    /// changes any more.
    /// </summary>
    public virtual void Go321Function()
    {
        if (Go321Int == 4)
        {
            Go321Int--;
            Go321Audio.Play();
        }
        if (Go321Int == 3)
        {
            if (Go321Float <= 2.2f)
            {
                Go321Int--;
                Go321Float = 5;
                Go321Audio.Play();
            }
            else
            {
                // Time.deltaTime is subtracted once per call, and Unity can call OnGUI several
                // times per frame for different GUI events, so a stage lasts (5 - 2.2) / 1.4 = 2
                // seconds of summed calls.
                Go321Float -= Time.deltaTime * 1.4f;
            }
        }
        if (Go321Int == 2)
        {
            if (Go321Float <= 2.2f)
            {
                Go321Int--;
                Go321Float = 5;
                Go321Audio.Play();
            }
            else
            {
                Go321Float -= Time.deltaTime * 1.4f;
            }
        }
        if (Go321Int == 1)
        {
            if (Go321Float <= 2.2f)
            {
                Go321Int--;
                Go321Float = 5;
                GoGoAudio.Play();
            }
            else
            {
                Go321Float -= Time.deltaTime * 1.4f;
            }
        }
        if (Go321Int == 0)
        {
            if (Go321Float <= 2.2f)
            {
                Go321Int--;
            }
            else
            {
                Go321Float -= Time.deltaTime * 1.4f;
            }
        }
        if (Go321Int == -1)
        {
            if (GoGoKathisterisi <= 2.2f)
            {
                Go321Int--;
                GoGoKathisterisi = 5;
            }
            else
            {
                GoGoKathisterisi -= Time.deltaTime * 1.3f;
            }
        }
    }

    /// <summary>
    /// Draws the race HUD and menus and also runs the countdown, so its side effects happen on
    /// every GUI event. The order is: countdown, Nitro button and count, load meter, camera button,
    /// pause button, the pause box (PauseMenu 1), then the result screen (PauseMenu 2).
    /// </summary>
    public virtual void OnGUI()
    {
        // Scans the scene for tagged objects on every call, and publishes the count through a
        // static field.
        FindXomaClone = GameObject.FindGameObjectsWithTag("XomaClone");
        PosaFindXomaClone = FindXomaClone.Length;
        // Screens at least 500 pixels wide get GuiSkin2, narrower ones GuiSkin1.
        GUI.skin = Screen.width >= 500 ? GuiSkin2 : GuiSkin1;
        Go321Function();
        // && binds tighter than ||, so the button shows when AllLevelUnLockAndMoneyButton is 1, or
        // when PistaSelect is 0 and no wheel has broken.
        if (JSelectMenu.AllLevelUnLockAndMoneyButton == 1 || System.Convert.ToBoolean(JSelectMenu.PistaSelect == 0) && System.Convert.ToBoolean(SuspensionBreak == 0))
        {
            if (GUI.Button(new Rect(Screen.width / 90, Screen.height / 3, Screen.width / 10, Screen.height / 20), "Nitro"))
            {
                NitroBottonGUI = 1;
                NitroPosaExo--;
            }
        }
        // The count is hidden while a boost runs, because NitroTime stays below 2 until NitroCheck
        // ends the boost and resets it to 2.
        if (NitroPosaExo > 0 && !(NitroTime < 2) && SuspensionBreak == 0)
        {
            GUI.color = Color.blue;
            GUI.Label(new Rect(Screen.width / 99, Screen.height / 1.6f, Screen.width / 2, Screen.height / 8), NitroPosaExo + " ");
            GUI.color = Color.white;
        }
        // Top offset of the pause and back buttons: a ninth of the screen height when LiteOrFull
        // is 0 (120 pixels on a 1080-pixel screen), 5 pixels when it is 1, and 0 for any other
        // value.
        var posoGornAno = 0;
        if (JSelectMenu.LiteOrFull == 0)
        {
            posoGornAno = Screen.height / 9;
        }
        if (JSelectMenu.LiteOrFull == 1)
        {
            posoGornAno = 5;
        }
        GUI.Label(new Rect(0 - Screen.width / 50, Screen.height / 5.2f, Screen.width / 2, Screen.height / 8), SuspensionTisEkatoTexture);
        // Colours the load percentage by band: up to 15 green, 16 to 40 yellow-green, 41 to 60
        // yellow, 61 to 80 orange and above 80 red; for example, 50 is yellow.
        if (SuspensionTisEkatoInt <= 15)
        {
            GUI.color = Color.green;
        }
        if (SuspensionTisEkatoInt > 15 && SuspensionTisEkatoInt <= 40)
        {
            GUI.color = new Color(0.5f, 1, 0f, 1);
        }
        if (SuspensionTisEkatoInt > 40 && SuspensionTisEkatoInt <= 60)
        {
            GUI.color = Color.yellow;
        }
        if (SuspensionTisEkatoInt > 60 && SuspensionTisEkatoInt <= 80)
        {
            GUI.color = new Color(1, 0.5f, 0f, 1);
        }
        if (SuspensionTisEkatoInt > 80)
        {
            GUI.color = Color.red;
        }
        GUI.Label(new Rect(Screen.width / 15, Screen.height / 4.5f, Screen.width / 2, Screen.height / 8), SuspensionTisEkatoInt + "%");
        GUI.color = Color.white;
        // The broken-suspension box stays hidden for suspension upgrade 10 and above.
        if (SuspensionBreak == 1 && !(PosoUpgradeSuspension >= 10))
        {
            GUI.Box(new Rect(Screen.width / 10, Screen.height / 3.5f, Screen.width / 1.228f, Screen.height / 2.6f),
                " Suspension Broken \n \n IMPORTANT: \n ");
            GUI.color = Color.green;
            GUI.Label(new Rect(Screen.width / 2.8f, Screen.height / 2.2f, Screen.width / 2.5f, Screen.height / 1.2f),
                "Upgrade  Suspension");
            GUI.color = Color.white;
        }
        // Runs on every call, so the camera distance follows CameraDistanceSave; a choice made
        // with the button below takes effect on the next call.
        JSelectMenu.CameraDistance = CameraDistanceSave + 0;
        if (GUI.Button(new Rect(Screen.width / 90, Screen.height / 9, Screen.width / 14, Screen.height / 14), CameraTexture))
        {
            // Cycles WhatCameraSelect through 1, 2, 3, 4 and back to 1, each with its own distance
            // and height pair.
            JSelectMenu.WhatCameraSelect++;
            if (JSelectMenu.WhatCameraSelect > 4)
            {
                JSelectMenu.WhatCameraSelect = 1;
            }
            if (JSelectMenu.WhatCameraSelect == 1)
            {
                CameraDistanceSave = 43;
                JSelectMenu.CameraHeight = 12;
            }
            if (JSelectMenu.WhatCameraSelect == 2)
            {
                CameraDistanceSave = 58;
                JSelectMenu.CameraHeight = 60;
            }
            if (JSelectMenu.WhatCameraSelect == 3)
            {
                CameraDistanceSave = 66;
                JSelectMenu.CameraHeight = 70;
            }
            if (JSelectMenu.WhatCameraSelect == 4)
            {
                CameraDistanceSave = 76;
                JSelectMenu.CameraHeight = 80;
            }
        }
        if (PauseMenu == 0)
        {
            GUI.skin.font = myFontNormal;
            // Pausing stops the engine loop, and the back button starts it again.
            if (GUI.Button(new Rect(Screen.width / 1.12f, posoGornAno, Screen.width / 10, Screen.height / 20), "| |"))
            {
                PauseMenu = 1;
                CarAudio.Stop();
                GenikoAudio.PlayOneShot(RodesHitSound, 0);
            }
        }
        GUI.skin.font = myFont1;
        GUI.skin.font = myFontNormal;
        if (PauseMenu == 1)
        {
            // Time.timeScale is set to 0 on every call while the box is open. Each way out sets it
            // back to 1 first, because the value is global and would carry over into the loaded
            // scene.
            Time.timeScale = 0f;
            // Opening the pause box clears SuspensionBreak, which ends the broken-suspension box
            // and the hold on the load meter.
            SuspensionBreak = 0;
            GUI.Box(new Rect(Screen.width / 10, Screen.height / 3.5f, Screen.width / 1.228f, Screen.height / 2.6f),
                " PAUSE \n  \n ");
            GUI.skin.font = myFontNormal;
            if (GUI.Button(new Rect(Screen.width / 1.12f, posoGornAno, Screen.width / 10, Screen.height / 20), "<-"))
            {
                PauseMenu = 0;
                Time.timeScale = 1f;
                CarAudio.Play();
            }
            GUI.skin.font = myFont1;
            if (GUI.Button(
                new Rect(Screen.width / 9, Screen.height / 2f, Screen.width / 5, Screen.height / 9),
                new GUIContent("RESTART")))
            {
                PauseMenu = 0;
                Time.timeScale = 1f;
                // LoadLevel takes a build index: RESTART loads scene 1, EXIT loads scene 0.
                Application.LoadLevel(1);
            }
            GUI.skin.font = myFont1;
            if (GUI.Button(new Rect(Screen.width / 1.42f, Screen.height / 2f, Screen.width / 5, Screen.height / 9),
                new GUIContent("EXIT")))
            {
                PauseMenu = 0;
                Time.timeScale = 1f;
                Application.LoadLevel(0);
            }
        }
        if (PauseMenu == 2)
        {
            // Result screen. Time runs at 0.9 until Speed is 2 or less and the body moves slower
            // than 1, then freezes, so the car comes to rest under the finish brakes before the
            // picture stops.
            Time.timeScale = 0.9f;
            if (!(Speed > 2))
            {
                if (!(GetComponent<Rigidbody>().velocity.magnitude >= 1))
                {
                    Time.timeScale = 0f;
                }
            }
            // Stiffness is raised to 16 times Vstiffness (144000 with the 9000 set in Start) on
            // each call. WheelFrictionCurve is a struct, so it is copied, changed and assigned
            // back.
            WheelFrictionCurve pausedCurve;
            if (FrontLeftWheel != null)
            {
                pausedCurve = FrontLeftWheel.forwardFriction;
                pausedCurve.stiffness = Vstiffness * 16;
                FrontLeftWheel.forwardFriction = pausedCurve;
                pausedCurve = FrontLeftWheel.sidewaysFriction;
                pausedCurve.stiffness = Vstiffness * 16;
                FrontLeftWheel.sidewaysFriction = pausedCurve;
            }
            if (FrontRightWheel != null)
            {
                pausedCurve = FrontRightWheel.forwardFriction;
                pausedCurve.stiffness = Vstiffness * 16;
                FrontRightWheel.forwardFriction = pausedCurve;
                pausedCurve = FrontRightWheel.sidewaysFriction;
                pausedCurve.stiffness = Vstiffness * 16;
                FrontRightWheel.sidewaysFriction = pausedCurve;
            }
            if (RealLeftWheel != null)
            {
                pausedCurve = RealLeftWheel.forwardFriction;
                pausedCurve.stiffness = Vstiffness * 16;
                RealLeftWheel.forwardFriction = pausedCurve;
                pausedCurve = RealLeftWheel.sidewaysFriction;
                pausedCurve.stiffness = Vstiffness * 16;
                RealLeftWheel.sidewaysFriction = pausedCurve;
            }
            if (RealRightWheel != null)
            {
                pausedCurve = RealRightWheel.forwardFriction;
                pausedCurve.stiffness = Vstiffness * 16;
                RealRightWheel.forwardFriction = pausedCurve;
                pausedCurve = RealRightWheel.sidewaysFriction;
                pausedCurve.stiffness = Vstiffness * 16;
                RealRightWheel.sidewaysFriction = pausedCurve;
            }
            GUI.Box(new Rect(Screen.width / 10, Screen.height / 3.85f, Screen.width / 1.228f, Screen.height / 2.6f),
                "  \n  \n ");
            // Held at 9999 so that no flag equals 1 while this screen shows. Each button below
            // sets them back to 0 and releases the finish brakes before loading a scene.
            Point1 = 9999;
            Point2 = 9999;
            Point3 = 9999;
            Point4 = 9999;
            GUI.skin.font = myFont1;
            if (GUI.Button(
                new Rect(Screen.width / 9, Screen.height / 2f, Screen.width / 5, Screen.height / 9),
                new GUIContent("RESTART")))
            {
                Point1 = 0;
                Point2 = 0;
                Point3 = 0;
                Point4 = 0;
                if (FrontLeftWheel != null)
                {
                    FrontLeftWheel.brakeTorque = 0;
                }
                if (FrontRightWheel != null)
                {
                    FrontRightWheel.brakeTorque = 0;
                }
                if (RealLeftWheel != null)
                {
                    RealLeftWheel.brakeTorque = 0;
                }
                if (RealRightWheel != null)
                {
                    RealRightWheel.brakeTorque = 0;
                }
                PauseMenu = 0;
                Time.timeScale = 1f;
                Application.LoadLevel(1);
            }
            GUI.skin.font = myFont1;
            if (GUI.Button(new Rect(Screen.width / 1.42f, Screen.height / 2f, Screen.width / 5, Screen.height / 9),
                new GUIContent("EXIT")))
            {
                Point1 = 0;
                Point2 = 0;
                Point3 = 0;
                Point4 = 0;
                if (FrontLeftWheel != null)
                {
                    FrontLeftWheel.brakeTorque = 0;
                }
                if (FrontRightWheel != null)
                {
                    FrontRightWheel.brakeTorque = 0;
                }
                if (RealLeftWheel != null)
                {
                    RealLeftWheel.brakeTorque = 0;
                }
                if (RealRightWheel != null)
                {
                    RealRightWheel.brakeTorque = 0;
                }
                PauseMenu = 0;
                Time.timeScale = 1f;
                Application.LoadLevel(0);
            }

            GUI.color = Color.green;
            // A placing of 1 to 3 shows the reward added to FilesDataDim[1]; a placing of 0 shows
            // the prompt instead. The medal textures below follow the same placing.
            if (YouWinPosition == 1 || YouWinPosition == 2 || YouWinPosition == 3)
            {
                GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 3f, Screen.width / 5.5f, Screen.height / 1.2f),
                    "+ Cr " + PosaLeftaWin);
            }
            else
            {
                GUI.Label(new Rect(Screen.width / 2.8f, Screen.height / 3f, Screen.width / 2.5f, Screen.height / 1.2f),
                    "Run FASTER");
            }
            GUI.color = Color.white;
            if (YouWinPosition == 1)
            {
                GUI.Label(new Rect(Screen.width / 5.3f, Screen.height / 3.3f, Screen.width / 5.5f, Screen.height / 5.2f),
                    YouWin1osTexture);
            }
            if (YouWinPosition == 2)
            {
                GUI.Label(new Rect(Screen.width / 5.3f, Screen.height / 3.3f, Screen.width / 5.5f, Screen.height / 5.2f),
                    YouWin2osTexture);
            }
            if (YouWinPosition == 3)
            {
                GUI.Label(new Rect(Screen.width / 5.3f, Screen.height / 3.3f, Screen.width / 5.5f, Screen.height / 5.2f),
                    YouWin3osTexture);
            }
            // Any value other than 99 counts as a win and shows the win texture and the NEXT
            // button.
            if (WhatPoint != 99)
            {
                if (!(YouWinLost <= 2.2f))
                {
                    YouWinLost -= 0.15f;
                }
                // Width and height are the screen size divided by YouWinLost: 1920 / 10 = 192
                // pixels wide at first, about 873 once the divisor reaches 2.2. The top edge is
                // lifted by a ninth of the texture height, using integer division.
                GUI.Label(
                    new Rect(Screen.width / 2.9f, (Screen.height / 100) - (YouWinTexture.height / 9),
                        Screen.width / YouWinLost, Screen.height / YouWinLost), new GUIContent(YouWinTexture));
                GUI.skin.font = myFont1;
                if (GUI.Button(
                    new Rect(Screen.width / 2.45f, Screen.height / 2.2f, Screen.width / 5, Screen.height / 6),
                    new GUIContent("NEXT")))
                {
                    Point1 = 0;
                    Point2 = 0;
                    Point3 = 0;
                    Point4 = 0;
                    if (FrontLeftWheel != null)
                    {
                        FrontLeftWheel.brakeTorque = 0;
                    }
                    if (FrontRightWheel != null)
                    {
                        FrontRightWheel.brakeTorque = 0;
                    }
                    if (RealLeftWheel != null)
                    {
                        RealLeftWheel.brakeTorque = 0;
                    }
                    if (RealRightWheel != null)
                    {
                        RealRightWheel.brakeTorque = 0;
                    }
                    PauseMenu = 0;
                    Time.timeScale = 1f;
                    // NEXT moves JSelectMenu.PistaSelect to the following track before reloading
                    // scene 1.
                    JSelectMenu.PistaSelect += 1;
                    Application.LoadLevel(1);
                }
            }
            else
            {
                if (!(YouWinLost <= 2.2f))
                {
                    YouWinLost -= 0.15f;
                }
                // The lose image uses the same growing rectangle, including the offset taken from
                // YouWinTexture's height.
                GUI.Label(
                    new Rect(Screen.width / 2.9f, (Screen.height / 100) - (YouWinTexture.height / 9),
                        Screen.width / YouWinLost, Screen.height / YouWinLost), new GUIContent(YouLoseTexture));
            }
        }
    }

    /// <summary>
    /// Creates the six AudioSources on this GameObject before any Start, OnGUI or physics call uses
    /// them. With the default CarVolume scaled to 0.4, the engine and hit sources get 0.4, the
    /// general one 32, win 0.8, countdown 0.32 and go 0.4. Only the engine source loops.
    /// </summary>
    public virtual void Awake()
    {
        car = (PlayerCar_SUBARU) transform.GetComponent(typeof(PlayerCar_SUBARU));
        CarVolume *= 0.4f;
        CarAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
        CarAudio.loop = true;
        CarAudio.playOnAwake = true;
        CarAudio.clip = DCar;
        CarAudio.volume = CarVolume;
        RodesHitAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
        RodesHitAudio.loop = false;
        RodesHitAudio.playOnAwake = true;
        RodesHitAudio.clip = RodesHitSound;
        RodesHitAudio.volume = CarVolume;
        GenikoAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
        GenikoAudio.loop = false;
        GenikoAudio.playOnAwake = false;
        GenikoAudio.volume = CarVolume * 80;
        GenikoAudio.Play();
        WinAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
        WinAudio.loop = false;
        WinAudio.playOnAwake = true;
        WinAudio.clip = DWinSound;
        WinAudio.volume = CarVolume * 2;
        Go321Audio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
        Go321Audio.loop = false;
        Go321Audio.playOnAwake = true;
        Go321Audio.clip = DGo321Sound;
        Go321Audio.volume = CarVolume * 0.8f;
        Go321Audio.pitch = 1f;
        GoGoAudio = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
        GoGoAudio.loop = false;
        GoGoAudio.playOnAwake = true;
        GoGoAudio.clip = DGoGoSound;
        GoGoAudio.volume = CarVolume * 1;
        GoGoAudio.pitch = 1f;
    }

    /// <summary>
    /// Sets up the chosen vehicle and resets per-race state. A PioJeepExo of 0 is treated as 4. All
    /// four wheel colliders must be assigned, since their suspension, masses and friction are
    /// written without null checks.
    /// </summary>
    public virtual void Start()
    {
        timeleft = updateInterval;
        if (JSelectMenu.PioJeepExo == 0)
        {
            JSelectMenu.PioJeepExo = 4;
        }
        if (PosoUpgradeEngine == 0)
        {
            PosoUpgradeEngine = 2;
        }
        // The engine upgrade level is read at index PioJeepExo * 3 + 15; suspension uses +16 and
        // wheels +17, so jeep 4 reads indices 27, 28 and 29.
        PosoUpgradeEngine = PlayerCar_SUBARU.FilesDataDim[(JSelectMenu.PioJeepExo * 3) + 15];
        // Base torque for the jeeps; each branch below adds 100 per engine upgrade. A PioJeepExo
        // outside 1 to 12 destroys no model and leaves EngineTorque at its Inspector value.
        var jeepEnginTorque = 2900;
        // Each branch keeps only the model whose number matches PioJeepExo and destroys the other
        // eleven.
        if (JSelectMenu.PioJeepExo == 1)
        {
            Destroy(Jeep02GameObject);
            Destroy(Jeep03GameObject);
            Destroy(Jeep04GameObject);
            Destroy(Jeep05GameObject);
            Destroy(Jeep06GameObject);
            Destroy(Jeep07GameObject);
            Destroy(Jeep08GameObject);
            Destroy(Jeep09GameObject);
            Destroy(Jeep10GameObject);
            Destroy(Jeep11GameObject);
            Destroy(Jeep12GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        if (JSelectMenu.PioJeepExo == 2)
        {
            Destroy(Jeep01GameObject);
            Destroy(Jeep03GameObject);
            Destroy(Jeep04GameObject);
            Destroy(Jeep05GameObject);
            Destroy(Jeep06GameObject);
            Destroy(Jeep07GameObject);
            Destroy(Jeep08GameObject);
            Destroy(Jeep09GameObject);
            Destroy(Jeep10GameObject);
            Destroy(Jeep11GameObject);
            Destroy(Jeep12GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        if (JSelectMenu.PioJeepExo == 3)
        {
            Destroy(Jeep01GameObject);
            Destroy(Jeep02GameObject);
            Destroy(Jeep04GameObject);
            Destroy(Jeep05GameObject);
            Destroy(Jeep06GameObject);
            Destroy(Jeep07GameObject);
            Destroy(Jeep08GameObject);
            Destroy(Jeep09GameObject);
            Destroy(Jeep10GameObject);
            Destroy(Jeep11GameObject);
            Destroy(Jeep12GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        if (JSelectMenu.PioJeepExo == 4)
        {
            Destroy(Jeep01GameObject);
            Destroy(Jeep02GameObject);
            Destroy(Jeep03GameObject);
            Destroy(Jeep05GameObject);
            Destroy(Jeep06GameObject);
            Destroy(Jeep07GameObject);
            Destroy(Jeep08GameObject);
            Destroy(Jeep09GameObject);
            Destroy(Jeep10GameObject);
            Destroy(Jeep11GameObject);
            Destroy(Jeep12GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        if (JSelectMenu.PioJeepExo == 5)
        {
            Destroy(Jeep01GameObject);
            Destroy(Jeep02GameObject);
            Destroy(Jeep03GameObject);
            Destroy(Jeep04GameObject);
            Destroy(Jeep06GameObject);
            Destroy(Jeep07GameObject);
            Destroy(Jeep08GameObject);
            Destroy(Jeep09GameObject);
            Destroy(Jeep10GameObject);
            Destroy(Jeep11GameObject);
            Destroy(Jeep12GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        if (JSelectMenu.PioJeepExo == 6)
        {
            Destroy(Jeep01GameObject);
            Destroy(Jeep02GameObject);
            Destroy(Jeep03GameObject);
            Destroy(Jeep04GameObject);
            Destroy(Jeep05GameObject);
            Destroy(Jeep07GameObject);
            Destroy(Jeep08GameObject);
            Destroy(Jeep09GameObject);
            Destroy(Jeep10GameObject);
            Destroy(Jeep11GameObject);
            Destroy(Jeep12GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        if (JSelectMenu.PioJeepExo == 7)
        {
            Destroy(Jeep01GameObject);
            Destroy(Jeep02GameObject);
            Destroy(Jeep03GameObject);
            Destroy(Jeep04GameObject);
            Destroy(Jeep05GameObject);
            Destroy(Jeep06GameObject);
            Destroy(Jeep08GameObject);
            Destroy(Jeep09GameObject);
            Destroy(Jeep10GameObject);
            Destroy(Jeep11GameObject);
            Destroy(Jeep12GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        if (JSelectMenu.PioJeepExo == 8)
        {
            Destroy(Jeep01GameObject);
            Destroy(Jeep02GameObject);
            Destroy(Jeep03GameObject);
            Destroy(Jeep04GameObject);
            Destroy(Jeep05GameObject);
            Destroy(Jeep06GameObject);
            Destroy(Jeep07GameObject);
            Destroy(Jeep09GameObject);
            Destroy(Jeep10GameObject);
            Destroy(Jeep11GameObject);
            Destroy(Jeep12GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        if (JSelectMenu.PioJeepExo == 9)
        {
            Destroy(Jeep01GameObject);
            Destroy(Jeep02GameObject);
            Destroy(Jeep03GameObject);
            Destroy(Jeep04GameObject);
            Destroy(Jeep05GameObject);
            Destroy(Jeep06GameObject);
            Destroy(Jeep07GameObject);
            Destroy(Jeep08GameObject);
            Destroy(Jeep10GameObject);
            Destroy(Jeep11GameObject);
            Destroy(Jeep12GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        if (JSelectMenu.PioJeepExo == 10)
        {
            Destroy(Jeep01GameObject);
            Destroy(Jeep02GameObject);
            Destroy(Jeep03GameObject);
            Destroy(Jeep04GameObject);
            Destroy(Jeep05GameObject);
            Destroy(Jeep06GameObject);
            Destroy(Jeep07GameObject);
            Destroy(Jeep08GameObject);
            Destroy(Jeep09GameObject);
            Destroy(Jeep11GameObject);
            Destroy(Jeep12GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        if (JSelectMenu.PioJeepExo == 11)
        {
            Destroy(Jeep01GameObject);
            Destroy(Jeep02GameObject);
            Destroy(Jeep03GameObject);
            Destroy(Jeep04GameObject);
            Destroy(Jeep05GameObject);
            Destroy(Jeep06GameObject);
            Destroy(Jeep07GameObject);
            Destroy(Jeep08GameObject);
            Destroy(Jeep09GameObject);
            Destroy(Jeep10GameObject);
            Destroy(Jeep12GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        if (JSelectMenu.PioJeepExo == 12)
        {
            Destroy(Jeep01GameObject);
            Destroy(Jeep02GameObject);
            Destroy(Jeep03GameObject);
            Destroy(Jeep04GameObject);
            Destroy(Jeep05GameObject);
            Destroy(Jeep06GameObject);
            Destroy(Jeep07GameObject);
            Destroy(Jeep08GameObject);
            Destroy(Jeep09GameObject);
            Destroy(Jeep10GameObject);
            Destroy(Jeep11GameObject);
            EngineTorque = jeepEnginTorque + (PosoUpgradeEngine * 100);
        }
        // Seeds the working torque, so the first throttle calculation uses the chosen jeep's
        // value.
        Prosorina_EngineTorque = EngineTorque;
        // Nitro, load meter, placing, pitch and countdown state start fresh; the static fields
        // among them would otherwise carry the previous race's values into a reloaded scene.
        NitroBottonGUI = 0;
        NitroOn = 0;
        NitroTime = 2;
        NitroPosaExo = 0;
        SuspensionTisEkatoPrint = 0;
        SuspensionBreak = 0;
        YouWinPosition = 0;
        NaAfksaneteSound = 0;
        ProsthetoSound = 0;
        GkaziSound = 0;
        Go321Int = 4;
        Go321Float = 5;
        YouWinLost = 10;
        PauseMenu = 0;
        FILES.ReadFile();
        CameraDistanceSave = 44;
        VelocityCameras = 0;
        DestroyAllWhells = 0;
        FLhit = 0;
        FRhit = 0;
        RLhit = 0;
        RRhit = 0;
        WhatPoint = 0;
        Point1 = 0;
        Point2 = 0;
        Point3 = 0;
        Point4 = 0;
        // Suspension travel, spring 22 and damper 8.5. JointSpring is a struct, so each wheel's
        // copy is changed and assigned back, one field per round trip.
        FrontLeftWheel.suspensionDistance = 0.5f;
        FrontRightWheel.suspensionDistance = 0.5f;
        RealLeftWheel.suspensionDistance = 0.5f;
        RealRightWheel.suspensionDistance = 0.5f;
        JointSpring suspension = FrontLeftWheel.suspensionSpring;
        suspension.spring = 22;
        FrontLeftWheel.suspensionSpring = suspension;
        suspension = FrontRightWheel.suspensionSpring;
        suspension.spring = 22;
        FrontRightWheel.suspensionSpring = suspension;
        suspension = RealLeftWheel.suspensionSpring;
        suspension.spring = 22;
        RealLeftWheel.suspensionSpring = suspension;
        suspension = RealRightWheel.suspensionSpring;
        suspension.spring = 22;
        RealRightWheel.suspensionSpring = suspension;
        suspension = FrontLeftWheel.suspensionSpring;
        suspension.damper = 8.5f;
        FrontLeftWheel.suspensionSpring = suspension;
        suspension = FrontRightWheel.suspensionSpring;
        suspension.damper = 8.5f;
        FrontRightWheel.suspensionSpring = suspension;
        suspension = RealLeftWheel.suspensionSpring;
        suspension.damper = 8.5f;
        RealLeftWheel.suspensionSpring = suspension;
        suspension = RealRightWheel.suspensionSpring;
        suspension.damper = 8.5f;
        RealRightWheel.suspensionSpring = suspension;
        // Body mass is 27, and each wheel has a mass of 2.5.
        GetComponent<Rigidbody>().mass = 27;
        FrontLeftWheel.mass = 2.5f;
        FrontRightWheel.mass = 2.5f;
        RealLeftWheel.mass = 2.5f;
        RealRightWheel.mass = 2.5f;

        // Friction curve shape shared by all wheels: the extremum is at slip 1 with value 0.01,
        // the asymptote at slip 0.9 with value 0.04, and stiffness is 9000. CheckGkazi later
        // rewrites only the stiffness on each physics step.
        VextremumSlip = 1f;
        VextremumValue = 0.01f;
        VasymptoteSlip = 0.9f;
        VasymptoteValue = 0.04f;
        Vstiffness = 9000f;
        PosoUpgradeWheels = PlayerCar_SUBARU.FilesDataDim[(JSelectMenu.PioJeepExo * 3) + 17];

        GlistreiMprosta = 1f;
        GlistreiPlai = 1f;
        // Each field is written back on its own because forwardFriction and sidewaysFriction
        // return copies of the struct. The same five-field sequence repeats for every wheel in
        // both directions.
        WheelFrictionCurve frictionCurve = FrontLeftWheel.forwardFriction;
        frictionCurve.extremumSlip = VextremumSlip;
        FrontLeftWheel.forwardFriction = frictionCurve;
        frictionCurve = FrontLeftWheel.forwardFriction;
        frictionCurve.extremumValue = VextremumValue;
        FrontLeftWheel.forwardFriction = frictionCurve;
        frictionCurve = FrontLeftWheel.forwardFriction;
        frictionCurve.asymptoteSlip = VasymptoteSlip;
        FrontLeftWheel.forwardFriction = frictionCurve;
        frictionCurve = FrontLeftWheel.forwardFriction;
        frictionCurve.asymptoteValue = VasymptoteValue;
        FrontLeftWheel.forwardFriction = frictionCurve;
        frictionCurve = FrontLeftWheel.forwardFriction;
        frictionCurve.stiffness = Vstiffness * GlistreiMprosta;
        FrontLeftWheel.forwardFriction = frictionCurve;
        // Stores the resulting stiffness, which is 9000 * 1 here.
        FrontLeftWheelforwardFrictionstiffnessSAVE = FrontLeftWheel.forwardFriction.stiffness;

        frictionCurve = FrontLeftWheel.sidewaysFriction;
        frictionCurve.extremumSlip = VextremumSlip;
        FrontLeftWheel.sidewaysFriction = frictionCurve;
        frictionCurve = FrontLeftWheel.sidewaysFriction;
        frictionCurve.extremumValue = VextremumValue;
        FrontLeftWheel.sidewaysFriction = frictionCurve;
        frictionCurve = FrontLeftWheel.sidewaysFriction;
        frictionCurve.asymptoteSlip = VasymptoteSlip;
        FrontLeftWheel.sidewaysFriction = frictionCurve;
        frictionCurve = FrontLeftWheel.sidewaysFriction;
        frictionCurve.asymptoteValue = VasymptoteValue;
        FrontLeftWheel.sidewaysFriction = frictionCurve;
        frictionCurve = FrontLeftWheel.sidewaysFriction;
        frictionCurve.stiffness = Vstiffness * GlistreiPlai;
        FrontLeftWheel.sidewaysFriction = frictionCurve;
        FrontLeftWheelsidewaysFrictionstiffnessSAVE = FrontLeftWheel.sidewaysFriction.stiffness;

        frictionCurve = FrontRightWheel.forwardFriction;
        frictionCurve.extremumSlip = VextremumSlip;
        FrontRightWheel.forwardFriction = frictionCurve;
        frictionCurve = FrontRightWheel.forwardFriction;
        frictionCurve.extremumValue = VextremumValue;
        FrontRightWheel.forwardFriction = frictionCurve;
        frictionCurve = FrontRightWheel.forwardFriction;
        frictionCurve.asymptoteSlip = VasymptoteSlip;
        FrontRightWheel.forwardFriction = frictionCurve;
        frictionCurve = FrontRightWheel.forwardFriction;
        frictionCurve.asymptoteValue = VasymptoteValue;
        FrontRightWheel.forwardFriction = frictionCurve;
        frictionCurve = FrontRightWheel.forwardFriction;
        frictionCurve.stiffness = Vstiffness * GlistreiMprosta;
        FrontRightWheel.forwardFriction = frictionCurve;
        FrontRightWheelforwardFrictionstiffnessSAVE = FrontRightWheel.forwardFriction.stiffness;

        frictionCurve = FrontRightWheel.sidewaysFriction;
        frictionCurve.extremumSlip = VextremumSlip;
        FrontRightWheel.sidewaysFriction = frictionCurve;
        frictionCurve = FrontRightWheel.sidewaysFriction;
        frictionCurve.extremumValue = VextremumValue;
        FrontRightWheel.sidewaysFriction = frictionCurve;
        frictionCurve = FrontRightWheel.sidewaysFriction;
        frictionCurve.asymptoteSlip = VasymptoteSlip;
        FrontRightWheel.sidewaysFriction = frictionCurve;
        frictionCurve = FrontRightWheel.sidewaysFriction;
        frictionCurve.asymptoteValue = VasymptoteValue;
        FrontRightWheel.sidewaysFriction = frictionCurve;
        frictionCurve = FrontRightWheel.sidewaysFriction;
        frictionCurve.stiffness = Vstiffness * GlistreiPlai;
        FrontRightWheel.sidewaysFriction = frictionCurve;
        FrontRightWheelsidewaysFrictionstiffnessSAVE = FrontRightWheel.sidewaysFriction.stiffness;

        frictionCurve = RealLeftWheel.forwardFriction;
        frictionCurve.extremumSlip = VextremumSlip;
        RealLeftWheel.forwardFriction = frictionCurve;
        frictionCurve = RealLeftWheel.forwardFriction;
        frictionCurve.extremumValue = VextremumValue;
        RealLeftWheel.forwardFriction = frictionCurve;
        frictionCurve = RealLeftWheel.forwardFriction;
        frictionCurve.asymptoteSlip = VasymptoteSlip;
        RealLeftWheel.forwardFriction = frictionCurve;
        frictionCurve = RealLeftWheel.forwardFriction;
        frictionCurve.asymptoteValue = VasymptoteValue;
        RealLeftWheel.forwardFriction = frictionCurve;
        frictionCurve = RealLeftWheel.forwardFriction;
        frictionCurve.stiffness = Vstiffness * GlistreiMprosta;
        RealLeftWheel.forwardFriction = frictionCurve;
        RealLeftWheelforwardFrictionstiffnessSAVE = RealLeftWheel.forwardFriction.stiffness;

        frictionCurve = RealLeftWheel.sidewaysFriction;
        frictionCurve.extremumSlip = VextremumSlip;
        RealLeftWheel.sidewaysFriction = frictionCurve;
        frictionCurve = RealLeftWheel.sidewaysFriction;
        frictionCurve.extremumValue = VextremumValue;
        RealLeftWheel.sidewaysFriction = frictionCurve;
        frictionCurve = RealLeftWheel.sidewaysFriction;
        frictionCurve.asymptoteSlip = VasymptoteSlip;
        RealLeftWheel.sidewaysFriction = frictionCurve;
        frictionCurve = RealLeftWheel.sidewaysFriction;
        frictionCurve.asymptoteValue = VasymptoteValue;
        RealLeftWheel.sidewaysFriction = frictionCurve;
        frictionCurve = RealLeftWheel.sidewaysFriction;
        frictionCurve.stiffness = Vstiffness * GlistreiPlai;
        RealLeftWheel.sidewaysFriction = frictionCurve;
        RealLeftWheelsidewaysFrictionstiffnessSAVE = RealLeftWheel.sidewaysFriction.stiffness;

        frictionCurve = RealRightWheel.forwardFriction;
        frictionCurve.extremumSlip = VextremumSlip;
        RealRightWheel.forwardFriction = frictionCurve;
        frictionCurve = RealRightWheel.forwardFriction;
        frictionCurve.extremumValue = VextremumValue;
        RealRightWheel.forwardFriction = frictionCurve;
        frictionCurve = RealRightWheel.forwardFriction;
        frictionCurve.asymptoteSlip = VasymptoteSlip;
        RealRightWheel.forwardFriction = frictionCurve;
        frictionCurve = RealRightWheel.forwardFriction;
        frictionCurve.asymptoteValue = VasymptoteValue;
        RealRightWheel.forwardFriction = frictionCurve;
        frictionCurve = RealRightWheel.forwardFriction;
        frictionCurve.stiffness = Vstiffness * GlistreiMprosta;
        RealRightWheel.forwardFriction = frictionCurve;
        RealRightWheelforwardFrictionstiffnessSAVE = RealRightWheel.forwardFriction.stiffness;

        frictionCurve = RealRightWheel.sidewaysFriction;
        frictionCurve.extremumSlip = VextremumSlip;
        RealRightWheel.sidewaysFriction = frictionCurve;
        frictionCurve = RealRightWheel.sidewaysFriction;
        frictionCurve.extremumValue = VextremumValue;
        RealRightWheel.sidewaysFriction = frictionCurve;
        frictionCurve = RealRightWheel.sidewaysFriction;
        frictionCurve.asymptoteSlip = VasymptoteSlip;
        RealRightWheel.sidewaysFriction = frictionCurve;
        frictionCurve = RealRightWheel.sidewaysFriction;
        frictionCurve.asymptoteValue = VasymptoteValue;
        RealRightWheel.sidewaysFriction = frictionCurve;
        frictionCurve = RealRightWheel.sidewaysFriction;
        frictionCurve.stiffness = Vstiffness * GlistreiPlai;
        RealRightWheel.sidewaysFriction = frictionCurve;
        RealRightWheelsidewaysFrictionstiffnessSAVE = RealRightWheel.sidewaysFriction.stiffness;
    }

    /// <summary>
    /// Called from Update each frame while racing. It adds a downward force of 205 with the default
    /// force mode, once per Update call. It also sets the local centre of mass 1.5 units below the
    /// origin on y, keeping x and z.
    /// </summary>
    public virtual void SetupCenterOfMass()
    {
        GetComponent<Rigidbody>().AddForce(Vector3.up * -205);
        var centerOfMass = GetComponent<Rigidbody>().centerOfMass;
        centerOfMass.y = -1.5f;
        GetComponent<Rigidbody>().centerOfMass = centerOfMass;
    }

    /// <summary>
    /// Splits LapTime into whole minutes, seconds within the minute and hundredths; 83.47 seconds
    /// gives 1, 23 and 47. It runs before CheckIfPoint in Update, so it uses the previous frame's
    /// LapTime. At the finish LapTime has stopped changing, so the two match.
    /// </summary>
    public virtual void DisplayTime()
    {
        iMinutes = (int) (LapTime / 60);
        iSeconds = (int) (LapTime % 60);
        iHundredths = (int) ((LapTime * 100) % 100);
    }

    /// <summary>
    /// Times the lap and, when Point1 to Point4 are all 1, finishes the race. It stops the sounds,
    /// compares the lap with the three stored times for the current track, and updates records,
    /// placing and reward. It then brakes the wheels and moves to the result screen. PauseMenu 2
    /// stops Update, so the finish block runs once.
    /// </summary>
    public virtual void CheckIfPoint()
    {
        if (Point1 == 1)
        {
            // LapTime updates from the moment Point1 is 1 until Point4 is 1, then stays fixed.
            if (Point4 != 1)
            {
                LapTime = Time.time - startTime;
            }
            if (Point2 == 1 && Point3 == 1 && Point4 == 1)
            {
                FILES.ReadFile();
                CarAudio.Stop();
                GenikoAudio.PlayOneShot(RodesHitSound, 0);
                GenikoAudio.Stop();
                RodesHitAudio.Stop();
                CarVolume = 0;
                // Builds the lap as a number made of the minutes, two-digit seconds and two-digit
                // hundredths; 1:05.07 gives 10507, comparable with the stored times parsed below.
                var LapTimechange = iMinutes.ToString();
                if (iSeconds < 10)
                {
                    LapTimechange = LapTimechange + "0" + iSeconds;
                }
                else
                {
                    LapTimechange = LapTimechange + iSeconds;
                }
                if (iHundredths < 10)
                {
                    LapTimechange = LapTimechange + "0" + iHundredths;
                }
                else
                {
                    LapTimechange = LapTimechange + iHundredths;
                }
                var singlerace = int.Parse(LapTimechange);
                // Stored times are parsed from characters 0-1, 3-4 and 6-7, so a string such as
                // 01:23:45 becomes 12345; characters 2 and 5 are skipped but must exist. Index
                // PistaSelect - 1 makes track 1 use entry 0.
                var time1 = Recors1[(int)(JSelectMenu.PistaSelect - 1)].ToString();
                var min1 = time1.Substring(0, 2);
                var sec1 = time1.Substring(3, 2);
                var mls1 = time1.Substring(6, 2);
                time1 = min1 + sec1 + mls1;
                var numcount = int.Parse(time1);
                var time2 = Recors2[(int)(JSelectMenu.PistaSelect - 1)].ToString();
                min1 = time2.Substring(0, 2);
                sec1 = time2.Substring(3, 2);
                mls1 = time2.Substring(6, 2);
                time2 = min1 + sec1 + mls1;
                var numcount1 = int.Parse(time2);
                var time3 = Recors3[(int)(JSelectMenu.PistaSelect - 1)].ToString();
                min1 = time3.Substring(0, 2);
                sec1 = time3.Substring(3, 2);
                mls1 = time3.Substring(6, 2);
                time3 = min1 + sec1 + mls1;
                var numcount2 = int.Parse(time3);
                // Records and the result are decided only while WhatPoint is not already 99.
                if (WhatPoint != 99)
                {
                    // Faster than the first stored time: the old first moves to second, the new
                    // text becomes first, and the previous second is dropped. Whether the race is
                    // won still depends on beating the third time.
                    if (singlerace < numcount)
                    {
                        Recors2[(int)(JSelectMenu.PistaSelect - 1)] = Recors1[(int)(JSelectMenu.PistaSelect - 1)];
                        Recors1[(int)(JSelectMenu.PistaSelect - 1)] = LapTimeText.text;
                        if (singlerace < numcount2)
                        {
                            OkNoPinakas[(int)(JSelectMenu.PistaSelect - 1)] = "ok";
                            WinAudio.Play();
                            // Placing by the margin over the third time in these packed numbers:
                            // more than 400 ahead gives 1, more than 200 gives 2, otherwise 3. A
                            // third time of 12345 and a lap of 11900 give placing 1.
                            if (singlerace < numcount2 - 400)
                            {
                                YouWinPosition = 1;
                            }
                            else if (singlerace < numcount2 - 200)
                            {
                                YouWinPosition = 2;
                            }
                            else if (singlerace < numcount2)
                            {
                                YouWinPosition = 3;
                            }
                            PosaLeftaExo = PlayerCar_SUBARU.FilesDataDim[1];
                            // Reward is 250 times (4 - placing) times (PistaSelect / 5 + 1); on
                            // track 5 a first place gives 250 * 3 * 2 = 1500. It is added to
                            // FilesDataDim[1] and saved through FILES_DATA.
                            PosaLeftaWin = 250 * (4 - YouWinPosition) * ((JSelectMenu.PistaSelect / 5) + 1);
                            PlayerCar_SUBARU.FilesDataDim[1] = PosaLeftaWin + PosaLeftaExo;
                            FILES_DATA.SaveFile();
                        }
                        else
                        {
                            // Beating the first or second stored time without beating the third
                            // still saves the record, but the result is a loss.
                            WhatPoint = 99;
                        }
                        FILES.SaveFile();
                    }
                    else if (singlerace < numcount1)
                    {
                        Recors2[(int)(JSelectMenu.PistaSelect - 1)] = LapTimeText.text;
                        if (singlerace < numcount2)
                        {
                            OkNoPinakas[(int)(JSelectMenu.PistaSelect - 1)] = "ok";
                            WinAudio.Play();
                            if (singlerace < numcount2 - 400)
                            {
                                YouWinPosition = 1;
                            }
                            else if (singlerace < numcount2 - 200)
                            {
                                YouWinPosition = 2;
                            }
                            else if (singlerace < numcount2)
                            {
                                YouWinPosition = 3;
                            }
                            PosaLeftaExo = PlayerCar_SUBARU.FilesDataDim[1];
                            PosaLeftaWin = 250 * (4 - YouWinPosition) * ((JSelectMenu.PistaSelect / 5) + 1);
                            PlayerCar_SUBARU.FilesDataDim[1] = PosaLeftaWin + PosaLeftaExo;
                            FILES_DATA.SaveFile();
                        }
                        else
                        {
                            WhatPoint = 99;
                        }
                        FILES.SaveFile();
                    }
                    else if (singlerace < numcount2)
                    {
                        OkNoPinakas[(int)(JSelectMenu.PistaSelect - 1)] = "ok";
                        WinAudio.Play();
                        if (singlerace < numcount2 - 400)
                        {
                            YouWinPosition = 1;
                        }
                        else if (singlerace < numcount2 - 200)
                        {
                            YouWinPosition = 2;
                        }
                        else if (singlerace < numcount2)
                        {
                            YouWinPosition = 3;
                        }
                        PosaLeftaExo = PlayerCar_SUBARU.FilesDataDim[1];
                        PosaLeftaWin = 250 * (4 - YouWinPosition) * ((JSelectMenu.PistaSelect / 5) + 1);
                        PlayerCar_SUBARU.FilesDataDim[1] = PosaLeftaWin + PosaLeftaExo;
                        FILES_DATA.SaveFile();
                        FILES.SaveFile();
                    }
                    else
                    {
                        WhatPoint = 99;
                    }
                }
                // Fixed brake torques hold the car after the line; the result screen's buttons
                // release them.
                if (FrontLeftWheel != null)
                {
                    FrontLeftWheel.brakeTorque = 2150;
                }
                if (FrontRightWheel != null)
                {
                    FrontRightWheel.brakeTorque = 2215;
                }
                if (RealLeftWheel != null)
                {
                    RealLeftWheel.brakeTorque = 2140;
                }
                if (RealRightWheel != null)
                {
                    RealRightWheel.brakeTorque = 2140;
                }
                PauseMenu = 2;
            }
        }
    }

    /// <summary>
    /// Starts a boost from the on-screen button, or, when none is running, from
    /// ArrowNitro.PressNITRO cast to int; only the value 1 counts as running. While a boost runs,
    /// each Update call applies a world-space force of 80 along negative x and counts NitroTime
    /// down. The boost ends when NitroTime reaches 0 or on the result screen, and NitroTime returns
    /// to 2.
    /// </summary>
    public virtual void NitroCheck()
    {
        if (NitroBottonGUI == 1)
        {
            NitroOn = 1;
            NitroBottonGUI = 0;
        }
        else if (NitroOn <= 0)
        {
            NitroOn = (int) ArrowNitro.PressNITRO;
        }
        if (NitroOn == 1)
        {
            NitroTime -= Time.deltaTime * 1.8f;
            if (NitroTime <= 0 || PauseMenu == 2)
            {
                NitroTime = 2;
                NitroOn = 0;
            }
            GetComponent<Rigidbody>().AddForce(new Vector3(-80, 0, 0));
        }
    }

    /// <summary>
    /// Main drive routine for each physics step. It finds the peak wheel load against the
    /// suspension limit, breaks overloaded wheels, and derives EngineRPM and Speed. It then sets
    /// the engine pitch, turns UP and DOWN into GKAZI and GetGkazi, applies throttle and brakes,
    /// and rewrites tyre stiffness. It relies on CheckRodesGround having filled the hit values
    /// earlier in the same FixedUpdate.
    /// </summary>
    public virtual void CheckGkazi()
    {
        var hitVolume = CarVolume / 2;
        var suspensionLimit = 0f;
        // The suspension limit is 12200 plus 250 per suspension upgrade, plus a further 4000 from
        // upgrade 10 on; upgrade 4 gives 13200 and upgrade 10 gives 18700.
        PosoUpgradeSuspension = PlayerCar_SUBARU.FilesDataDim[(JSelectMenu.PioJeepExo * 3) + 16];
        if (!(PosoUpgradeSuspension < 10))
        {
            suspensionLimit = 12200 + (PosoUpgradeSuspension * 250) + 4000;
        }
        else
        {
            suspensionLimit = 12200 + (PosoUpgradeSuspension * 250);
        }
        GenikoAudio.volume = hitVolume;
        // Starts at 0 and takes the largest of the four hit forces, truncated to an int.
        var maxHit = 0;
        if (DestroyAllWhells == 1)
        {
            DestroyAllWhells = 888;
            FLhit = 29000;
            FRhit = 29000;
            RLhit = 29000;
            RRhit = 29000;
        }
        if (!(FLhit <= maxHit))
        {
            maxHit = (int) FLhit;
        }
        if (!(FRhit <= maxHit))
        {
            maxHit = (int) FRhit;
        }
        if (!(RLhit <= maxHit))
        {
            maxHit = (int) RLhit;
        }
        if (!(RRhit <= maxHit))
        {
            maxHit = (int) RRhit;
        }
        // suspensionLimit is a float, so this is not integer division; a load of 6600 against a
        // limit of 13200 gives 50.
        SuspensionTisEkatoFloat = maxHit / suspensionLimit * 100;
        // The meter holds the highest reading and climbs toward it at 142 percent per second. Once
        // it passes the held peak with no wheel broken, the peak is cleared and the meter sinks at
        // 12 per second, so spikes show briefly and then fade.
        if (!(SuspensionTisEkatoFloat <= SuspensionTisEkatoFloatSave))
        {
            SuspensionTisEkatoFloatSave = SuspensionTisEkatoFloat;
        }
        if (!(SuspensionTisEkatoFloatSave <= SuspensionTisEkatoPrint))
        {
            SuspensionTisEkatoPrint += Time.deltaTime * 142;
        }
        if (!(SuspensionTisEkatoPrint <= SuspensionTisEkatoFloatSave) && SuspensionBreak == 0)
        {
            SuspensionTisEkatoFloatSave = 0;
            SuspensionTisEkatoPrint -= Time.deltaTime * 12;
        }
        SuspensionTisEkatoInt = (int) SuspensionTisEkatoPrint;
        // Each wheel's load is checked only above 280. Above 740 the hit sound plays at a volume
        // of hitVolume * load / 1420, so a load of 2840 with CarVolume 0.4 gives 0.4. Above the
        // suspension limit the wheel breaks.
        if (!(FLhit <= 280))
        {
            if (!(FLhit <= 740))
            {
                RodesHitAudio.volume = hitVolume * FLhit / 1420;
                if (!RodesHitAudio.isPlaying)
                {
                    RodesHitAudio.Play();
                }
            }
            if (!(FLhit <= suspensionLimit))
            {
                // Breaking swaps the wheel model: the Xalasmeni object takes the Roda object's
                // position, the Roda object is destroyed, the load is zeroed and SuspensionBreak
                // is set.
                RodaFLXalasmeni.transform.position = RodaFL.transform.position;
                Destroy(RodaFL);
                FLhit = 0;
                SuspensionBreak = 1;
            }
        }
        if (!(FRhit <= 280))
        {
            if (!(FRhit <= 740))
            {
                RodesHitAudio.volume = hitVolume * FRhit / 1420;
                if (!RodesHitAudio.isPlaying)
                {
                    RodesHitAudio.Play();
                }
            }
            if (!(FRhit <= suspensionLimit))
            {
                RodaFRXalasmeni.transform.position = RodaFR.transform.position;
                Destroy(RodaFR);
                FRhit = 0;
                SuspensionBreak = 1;
            }
        }
        if (!(RLhit <= 280))
        {
            if (!(RLhit <= 740))
            {
                RodesHitAudio.volume = hitVolume * RLhit / 1420;
                if (!RodesHitAudio.isPlaying)
                {
                    RodesHitAudio.Play();
                }
            }
            if (!(RLhit <= suspensionLimit))
            {
                RodaRLXalasmeni.transform.position = RodaRL.transform.position;
                Destroy(RodaRL);
                RLhit = 0;
                SuspensionBreak = 1;
            }
        }
        if (!(RRhit <= 280))
        {
            if (!(RRhit <= 740))
            {
                RodesHitAudio.volume = hitVolume * RRhit / 1420;
                if (!RodesHitAudio.isPlaying)
                {
                    RodesHitAudio.Play();
                }
            }
            if (!(RRhit <= suspensionLimit))
            {
                RodaRRXalasmeni.transform.position = RodaRR.transform.position;
                Destroy(RodaRR);
                RRhit = 0;
                SuspensionBreak = 1;
            }
        }
        // A missing collider counts as 0 rpm, which also pulls down the average used below.
        if (FrontLeftWheel != null)
        {
            FrontLeftWheelrpm = FrontLeftWheel.rpm;
        }
        else
        {
            FrontLeftWheelrpm = 0;
        }
        if (FrontRightWheel != null)
        {
            FrontRightWheelrpm = FrontRightWheel.rpm;
        }
        else
        {
            FrontRightWheelrpm = 0;
        }
        if (RealLeftWheel != null)
        {
            RealLeftWheelrpm = RealLeftWheel.rpm;
        }
        else
        {
            RealLeftWheelrpm = 0;
        }
        if (RealRightWheel != null)
        {
            RealRightWheelrpm = RealRightWheel.rpm;
        }
        else
        {
            RealRightWheelrpm = 0;
        }
        // EngineRPM uses the signed mean of the four rpm values times the current gear ratio,
        // while Speed uses the absolute mean divided by 7.1.
        EngineRPM = (FrontLeftWheelrpm + FrontRightWheelrpm + RealLeftWheelrpm + RealRightWheelrpm) / 4 *
                    GearRatio[CurrentGear];
        Speed = Mathf.Abs((FrontLeftWheelrpm + FrontRightWheelrpm + RealLeftWheelrpm + RealRightWheelrpm) / 4 / 7.1f);
        // During the countdown GKAZI only revs the engine sound: holding UP raises it by 0.02 per
        // step toward 0.6, and the pitch is |GKAZI| + 0.6.
        if (Go321Int > 0)
        {
            if (UP == 1 && !(GKAZI >= 0.6f))
            {
                GKAZI += 0.02f;
            }
            if (!(GKAZI <= 0.9f))
            {
                GKAZI -= 0.1f;
            }
            if (!CarAudio.isPlaying)
            {
                CarAudio.Play();
            }
            CarAudio.pitch = Mathf.Abs(GKAZI) + 0.6f;
        }
        else
        {
            if (!CarAudio.isPlaying)
            {
                CarAudio.Play();
            }
            // Picks a pitch offset target. It is 0.3 when the four loads sum to less than 10, and
            // 0.2 when the rotation quaternion's x component is below -0.05. It is -0.05 when that
            // component is above 0.2 and the loads sum to more than 10. Later checks override
            // earlier ones.
            NaAfksaneteSound = 0;
            if (!(RRhit + RLhit + FLhit + FRhit >= 10))
            {
                NaAfksaneteSound = 0.3f;
            }
            if (!(transform.rotation.x >= -0.05f))
            {
                NaAfksaneteSound = 0.2f;
            }
            if (!(transform.rotation.x <= 0.2f) && !(RRhit + RLhit + FLhit + FRhit <= 10))
            {
                NaAfksaneteSound = -0.05f;
            }
            // ProsthetoSound follows the target, rising by 0.2 and falling by 0.4 per second.
            // NitroSound rises toward 0.4 while a boost runs and falls back to 0 afterwards.
            if (!(ProsthetoSound >= NaAfksaneteSound))
            {
                ProsthetoSound += Time.deltaTime * 0.2f;
            }
            if (!(ProsthetoSound <= NaAfksaneteSound))
            {
                ProsthetoSound -= Time.deltaTime * 0.4f;
            }
            if (NitroOn == 1)
            {
                if (!(NitroSound >= 0.4f))
                {
                    NitroSound += Time.deltaTime * 0.5f;
                }
            }
            else if (!(NitroSound <= 0))
            {
                NitroSound -= Time.deltaTime * 0.6f;
            }
            // The racing pitch is |GkaziSound / 2.2| + 0.6 plus the two offsets; GkaziSound 0.8
            // with no offsets gives about 0.96.
            CarAudio.pitch = Mathf.Abs(GkaziSound / 2.2f) + 0.6f + ProsthetoSound + NitroSound;
        }
        // Once any wheel collider is gone, the body is locked in z position and y rotation, and
        // EngineTorque is halved on each step that holds.
        if (FrontLeftWheel != null && FrontRightWheel != null &&
            RealLeftWheel != null && RealRightWheel != null)
        {
        }
        else
        {
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationY;
            EngineTorque /= 2;
        }
        // After the last checkpoint, when the car is nearly still, GkaziSound is stepped toward 0
        // by 0.02 from either side.
        if (Point4 == 1 && !(Speed > 2))
        {
            if (!(GetComponent<Rigidbody>().velocity.magnitude >= 1) && !(GkaziSound <= 0))
            {
                GkaziSound -= 0.02f;
            }
        }
        if (Point4 == 1 && !(Speed > 2))
        {
            if (!(GetComponent<Rigidbody>().velocity.magnitude >= 1) && !(GkaziSound >= 0))
            {
                GkaziSound += 0.02f;
            }
        }
        // GkaziSound rises by 0.015 toward 0.8 while UP is held and the engine turns forward, and
        // falls by 0.02 on release. DOWN with the engine turning backward moves it toward -0.6 by
        // 0.01.
        if (UP == 1 && !(GkaziSound >= 0.8f) && Go321Int <= 0 && !(EngineRPM <= 0) &&
            FrontLeftWheel != null && FrontRightWheel != null &&
            RealLeftWheel != null && RealRightWheel != null)
        {
            GkaziSound += 0.015f;
        }
        if (UP == 0 && !(GkaziSound <= 0) && Go321Int <= 0)
        {
            GkaziSound -= 0.02f;
        }
        if (DOWN == 1 && !(GkaziSound <= -0.6f) && Go321Int <= 0 && !(EngineRPM >= 0) &&
            FrontLeftWheel != null && FrontRightWheel != null &&
            RealLeftWheel != null && RealRightWheel != null)
        {
            GkaziSound -= 0.01f;
        }
        if (DOWN == 0 && !(GkaziSound >= 0) && Go321Int <= 0 && !(EngineRPM >= 0))
        {
            GkaziSound += 0.02f;
        }
        // GKAZI rises by 0.05 per step with UP, up to 1, and falls by 0.1 on release. It drops by
        // 0.2 per step with DOWN, down to -1, and climbs back by 0.2 on release. Each change is
        // copied to GetGkazi, which sets throttle. The bound is checked before each step, so the
        // value can end slightly past it.
        if (UP == 1 && !(GKAZI >= 1f) && Go321Int <= 0)
        {
            GKAZI += 0.05f;
            GetGkazi = GKAZI;
        }
        if (UP == 0 && !(GKAZI <= 0) && Go321Int <= 0)
        {
            GKAZI -= 0.1f;
            GetGkazi = GKAZI;
        }
        if (DOWN == 1 && !(GKAZI <= -1f) && Go321Int <= 0)
        {
            GKAZI -= 0.2f;
            GetGkazi = GKAZI;
        }
        if (DOWN == 0 && !(GKAZI >= 0) && Go321Int <= 0)
        {
            GKAZI += 0.2f;
            GetGkazi = GKAZI;
        }
        // Top speed is 30 plus 0.8 per engine upgrade, so upgrade 5 gives 34 in Speed units.
        MaxSpeed = 30 + PosoUpgradeEngine * 0.8f;
        // Forward drive below top speed uses throttle = working torque / gear ratio * GetGkazi,
        // with the brakes off; 3400 / ratio 2 * 0.5 gives 850.
        if (!(Speed >= MaxSpeed) && !(GetGkazi <= 0))
        {
            throttle = Prosorina_EngineTorque / GearRatio[CurrentGear] * GetGkazi;
            if (FrontLeftWheel != null)
            {
                FrontLeftWheel.brakeTorque = 0;
            }
            if (FrontRightWheel != null)
            {
                FrontRightWheel.brakeTorque = 0;
            }
            if (RealLeftWheel != null)
            {
                RealLeftWheel.brakeTorque = 0;
            }
            if (RealRightWheel != null)
            {
                RealRightWheel.brakeTorque = 0;
            }
        }
        else if (!(GetGkazi >= 0))
        {
            if (!(FrontLeftWheelrpm <= 0))
            {
                if (FrontLeftWheel != null)
                {
                    FrontLeftWheel.brakeTorque = 950;
                }
                if (FrontRightWheel != null)
                {
                    FrontRightWheel.brakeTorque = 950;
                }
                if (RealLeftWheel != null)
                {
                    RealLeftWheel.brakeTorque = 970;
                }
                if (RealRightWheel != null)
                {
                    RealRightWheel.brakeTorque = 970;
                }
            }
            else if (!(FrontLeftWheelrpm > 0))
            {
                if (FrontLeftWheel != null)
                {
                    FrontLeftWheel.brakeTorque = 0;
                }
                if (FrontRightWheel != null)
                {
                    FrontRightWheel.brakeTorque = 0;
                }
                if (RealLeftWheel != null)
                {
                    RealLeftWheel.brakeTorque = 0;
                }
                if (RealRightWheel != null)
                {
                    RealRightWheel.brakeTorque = 0;
                }
            }
            if (!(FrontLeftWheelrpm <= -150))
            {
                throttle = (Prosorina_EngineTorque / GearRatio[CurrentGear]) * GetGkazi;
            }
            else
            {
                throttle = 0;
            }
        }
        else
        {
            throttle = 0;
            if (FrontLeftWheel != null)
            {
                FrontLeftWheel.brakeTorque = 0;
            }
            if (FrontRightWheel != null)
            {
                FrontRightWheel.brakeTorque = 0;
            }
            if (RealLeftWheel != null)
            {
                RealLeftWheel.brakeTorque = 0;
            }
            if (RealRightWheel != null)
            {
                RealRightWheel.brakeTorque = 0;
            }
        }
        // Light throttle from 0 to 0.2 while the front-left wheel turns faster than 50 rpm applies
        // a small drag brake of 90.
        if (!(GetGkazi < 0) && !(GetGkazi > 0.2f) && !(FrontLeftWheelrpm <= 0) && !(FrontLeftWheelrpm <= 50))
        {
            if (FrontLeftWheel != null)
            {
                FrontLeftWheel.brakeTorque = 90;
            }
            if (FrontRightWheel != null)
            {
                FrontRightWheel.brakeTorque = 90;
            }
            if (RealLeftWheel != null)
            {
                RealLeftWheel.brakeTorque = 90;
            }
            if (RealRightWheel != null)
            {
                RealRightWheel.brakeTorque = 90;
            }
        }
        // Torque is applied only while EngineRPM is below MaxStrofes. Throttle is floored at -150,
        // and a wheel at 650 rpm or more gets no drive and a brake of 20 instead.
        if (!(EngineRPM >= MaxStrofes))
        {
            if (!(throttle >= -150))
            {
                throttle = -150;
            }
            if (FrontLeftWheel != null)
            {
                if (!(FrontLeftWheel.rpm >= 650))
                {
                    FrontLeftWheel.motorTorque = throttle;
                }
                else
                {
                    FrontLeftWheel.motorTorque = 0;
                    FrontLeftWheel.brakeTorque = 20;
                }
            }
            if (FrontRightWheel != null)
            {
                if (!(FrontRightWheel.rpm >= 650))
                {
                    FrontRightWheel.motorTorque = throttle;
                }
                else
                {
                    FrontRightWheel.motorTorque = 0;
                    FrontRightWheel.brakeTorque = 20;
                }
            }
            if (RealLeftWheel != null)
            {
                if (!(RealLeftWheel.rpm >= 650))
                {
                    RealLeftWheel.motorTorque = throttle;
                }
                else
                {
                    RealLeftWheel.motorTorque = 0;
                    RealLeftWheel.brakeTorque = 20;
                }
            }
            if (RealRightWheel != null)
            {
                if (!(RealRightWheel.rpm >= 650))
                {
                    RealRightWheel.motorTorque = throttle;
                }
                else
                {
                    RealRightWheel.motorTorque = 0;
                    RealRightWheel.brakeTorque = 20;
                }
            }
            // During the countdown all wheels are held with 2550, overriding every brake value set
            // above.
            if (Go321Int > 0)
            {
                if (FrontLeftWheel != null)
                {
                    FrontLeftWheel.brakeTorque = 2550;
                }
                if (FrontRightWheel != null)
                {
                    FrontRightWheel.brakeTorque = 2550;
                }
                if (RealLeftWheel != null)
                {
                    RealLeftWheel.brakeTorque = 2550;
                }
                if (RealRightWheel != null)
                {
                    RealRightWheel.brakeTorque = 2550;
                }
            }
            // The working torque is refreshed here, after throttle has been computed, so any
            // halving of EngineTorque takes effect on the next step.
            Prosorina_EngineTorque = EngineTorque;
            // With zero or reverse input, wheels above -100 rpm get the throttle again, which also
            // overrides the 650 rpm cut-off for them.
            if (FrontLeftWheel != null && !(FrontLeftWheel.rpm <= -100) && !(GetGkazi > 0))
            {
                FrontLeftWheel.motorTorque = throttle;
            }
            if (FrontRightWheel != null && !(FrontRightWheel.rpm <= -100) && !(GetGkazi > 0))
            {
                FrontRightWheel.motorTorque = throttle;
            }
            if (RealLeftWheel != null && !(RealLeftWheel.rpm <= -100) && !(GetGkazi > 0))
            {
                RealLeftWheel.motorTorque = throttle;
            }
            if (RealRightWheel != null && !(RealRightWheel.rpm <= -100) && !(GetGkazi > 0))
            {
                RealRightWheel.motorTorque = throttle;
            }
        }
        else
        {
            if (FrontLeftWheel != null)
            {
                FrontLeftWheel.motorTorque = 0;
            }
            if (FrontRightWheel != null)
            {
                FrontRightWheel.motorTorque = 0;
            }
            if (RealLeftWheel != null)
            {
                RealLeftWheel.motorTorque = 0;
            }
            if (RealRightWheel != null)
            {
                RealRightWheel.motorTorque = 0;
            }
        }
        // Tyre stiffness is reset on every step. Forward stiffness is Vstiffness * (1.5 + wheel
        // upgrade / 20), so upgrade 4 gives 9000 * 1.7 = 15300, and sideways stiffness is
        // Vstiffness. On the result screen FixedUpdate skips this, so the grip raised in OnGUI
        // stays.
        WheelFrictionCurve wheelCurve;
        if (FrontLeftWheel != null)
        {
            wheelCurve = FrontLeftWheel.forwardFriction;
            wheelCurve.stiffness = Vstiffness * (1.5f + PosoUpgradeWheels / 20);
            FrontLeftWheel.forwardFriction = wheelCurve;
            wheelCurve = FrontLeftWheel.sidewaysFriction;
            wheelCurve.stiffness = Vstiffness;
            FrontLeftWheel.sidewaysFriction = wheelCurve;
        }
        if (FrontRightWheel != null)
        {
            wheelCurve = FrontRightWheel.forwardFriction;
            wheelCurve.stiffness = Vstiffness * (1.5f + PosoUpgradeWheels / 20);
            FrontRightWheel.forwardFriction = wheelCurve;
            wheelCurve = FrontRightWheel.sidewaysFriction;
            wheelCurve.stiffness = Vstiffness;
            FrontRightWheel.sidewaysFriction = wheelCurve;
        }
        if (RealLeftWheel != null)
        {
            wheelCurve = RealLeftWheel.forwardFriction;
            wheelCurve.stiffness = Vstiffness * (1.5f + PosoUpgradeWheels / 20);
            RealLeftWheel.forwardFriction = wheelCurve;
            wheelCurve = RealLeftWheel.sidewaysFriction;
            wheelCurve.stiffness = Vstiffness;
            RealLeftWheel.sidewaysFriction = wheelCurve;
        }
        if (RealRightWheel != null)
        {
            wheelCurve = RealRightWheel.forwardFriction;
            wheelCurve.stiffness = Vstiffness * (1.5f + PosoUpgradeWheels / 20);
            RealRightWheel.forwardFriction = wheelCurve;
            wheelCurve = RealRightWheel.sidewaysFriction;
            wheelCurve.stiffness = Vstiffness;
            RealRightWheel.sidewaysFriction = wheelCurve;
        }
        // Stored in a static field so that CheckTurn can scale the steering by it.
        RigidbodyVelocityMagnitude = GetComponent<Rigidbody>().velocity.magnitude;
    }

    /// <summary>
    /// Reads each wheel's ground contact: the hit force while touching, 0 in the air. A destroyed
    /// collider is skipped and keeps its last value, and the shared hit field is reused as the out
    /// buffer.
    /// </summary>
    public virtual void CheckRodesGround()
    {
        if (FrontLeftWheel != null)
        {
            if (FrontLeftWheel.GetGroundHit(out hit))
            {
                FLhit = hit.force;
            }
            else
            {
                FLhit = 0;
            }
        }
        if (FrontRightWheel != null)
        {
            if (FrontRightWheel.GetGroundHit(out hit))
            {
                FRhit = hit.force;
            }
            else
            {
                FRhit = 0;
            }
        }
        if (RealLeftWheel != null)
        {
            if (RealLeftWheel.GetGroundHit(out hit))
            {
                RLhit = hit.force;
            }
            else
            {
                RLhit = 0;
            }
        }
        if (RealRightWheel != null)
        {
            if (RealRightWheel.GetGroundHit(out hit))
            {
                RRhit = hit.force;
            }
            else
            {
                RRhit = 0;
            }
        }
    }

    /// <summary>
    /// Chooses the input source. When the Vertical or Horizontal axis is non-zero, the four arrow
    /// keys set LEFT, RIGHT, UP and DOWN to 1 or 0. When both axes read 0, the flags are copied
    /// from the ArrowLEFT, ArrowRIGHT, ArrowUP and ArrowDOWN statics instead. It runs in Update, so
    /// the next physics step sees the latest flags.
    /// </summary>
    public virtual void CheckPliktra()
    {
        if (!(Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0))
        {
            if (Input.GetKey("left"))
            {
                LEFT = 1;
            }
            else
            {
                LEFT = 0;
            }
            if (Input.GetKey("right"))
            {
                RIGHT = 1;
            }
            else
            {
                RIGHT = 0;
            }
            if (Input.GetKey("up"))
            {
                UP = 1;
            }
            else
            {
                UP = 0;
            }
            if (Input.GetKey("down"))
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
    /// Builds TURN from LEFT and RIGHT and turns it into a front steer angle that is scaled down
    /// with body speed, then picks a PosoGlistraei value by Speed.
    /// </summary>
    public virtual void CheckTurn()
    {
        FastTurn = 2.85f;
        if (!(FastTurn >= 0.45f))
        {
            FastTurn = 0.45f;
        }
        // Holding a direction moves TURN by 2 per second toward -1 or 1, but only while all four
        // wheels are present.
        if (LEFT == 1 && !(TURN <= -1f) && FrontLeftWheel != null && FrontRightWheel != null &&
                                     RealLeftWheel != null && RealRightWheel != null)
        {
            TURN -= Time.deltaTime * 2;
        }
        // This runs when LEFT is 0 and TURN is negative, returning TURN toward 0 by 0.2 per
        // physics step; the RIGHT case below mirrors it.
        if (!(LEFT != 0 || TURN >= 0))
        {
            TURN += 0.2f;
        }
        if (RIGHT == 1 && !(TURN >= 1f) && FrontLeftWheel != null && FrontRightWheel != null &&
                                     RealLeftWheel != null && RealRightWheel != null)
        {
            TURN += Time.deltaTime * 2;
        }
        if (!(RIGHT != 0 || TURN <= 0))
        {
            TURN -= 0.2f;
        }
        // With no key held and TURN within ±0.22, it is snapped to 0. Without this, a value such
        // as -0.1 would go to 0.1 and back to -0.1 within the same call and never settle.
        if (!(RIGHT != 0 || LEFT != 0 || TURN <= -0.22f || TURN >= 0.22f))
        {
            TURN = 0;
        }
        HowTurn = (MaxSpeed - Speed + 0.1f) * 0.1f;
        if (!(HowTurn >= 4f))
        {
            HowTurn = 4f;
        }
        // The steering scale falls with body speed: 10 at rest, 5 at 40, and 0 at 80. Full lock at
        // rest is 10 * 1 * 3.8 = 38 degrees.
        HowTurn = 10 - (RigidbodyVelocityMagnitude / 8);
        if (FrontLeftWheel != null)
        {
            FrontLeftWheel.steerAngle = HowTurn * TURN * 3.8f;
        }
        if (FrontRightWheel != null)
        {
            FrontRightWheel.steerAngle = HowTurn * TURN * 3.8f;
        }
        // Bands by Speed: 1 up to 40, 0.7 above 40, 0.65 above 80, 0.6 above 100 and 0.55 above
        // 120. Later checks override earlier ones, so 90 gives 0.65.
        PosoGlistraei = 1f;
        if (!(Speed <= 40))
        {
            PosoGlistraei = 0.7f;
        }
        if (!(Speed <= 80))
        {
            PosoGlistraei = 0.65f;
        }
        if (!(Speed <= 100))
        {
            PosoGlistraei = 0.6f;
        }
        if (!(Speed <= 120))
        {
            PosoGlistraei = 0.55f;
        }
    }

    /// <summary>
    /// Runs the physics steps in order: ground contact first, then CheckGkazi, which uses those
    /// loads and sets Speed and the velocity read by CheckTurn. CurrentGear is then forced to 0.
    /// Nothing runs while the result screen shows.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (PauseMenu != 2)
        {
            CheckRodesGround();
            CheckGkazi();
            CheckTurn();
            CurrentGear = 0;
        }
    }

    /// <summary>
    /// Runs the per-frame work while not on the result screen: lap display values, input flags, the
    /// downward force, the finish check and the nitro. NitroCheck runs after CheckIfPoint, so a
    /// boost running at the finish is ended in that same frame, after which none of this runs
    /// again.
    /// </summary>
    public virtual void Update()
    {
        if (PauseMenu != 2)
        {
            DisplayTime();
            CheckPliktra();
            SetupCenterOfMass();
            CheckIfPoint();
            NitroCheck();
        }
    }

    /// <summary>
    /// Picks a gear from front-left wheel rpm times each ratio. At or above MaxEngineRPM it takes
    /// the lowest index whose product is below that limit. At or below MinEngineRPM it takes the
    /// highest index whose product is above the minimum. With ratios 4, 3, 2, a limit of 3100 and
    /// 900 rpm, 3600 fails and 2700 passes, giving index 1. If no ratio fits, the gear is kept.
    /// FrontLeftWheel must be assigned.
    /// </summary>
    public virtual void ShiftGears()
    {
        int newGear;
        if (!(EngineRPM < MaxEngineRPM))
        {
            newGear = CurrentGear;
            for (var gearIndex = 0; gearIndex < GearRatio.Length; gearIndex++)
            {
                if (!(FrontLeftWheel.rpm * GearRatio[gearIndex] >= MaxEngineRPM))
                {
                    newGear = gearIndex;
                    break;
                }
            }
            CurrentGear = newGear;
        }
        if (!(EngineRPM > MinEngineRPM))
        {
            newGear = CurrentGear;
            for (var gearIndex = GearRatio.Length - 1; gearIndex >= 0; gearIndex--)
            {
                if (!(FrontLeftWheel.rpm * GearRatio[gearIndex] <= MinEngineRPM))
                {
                    newGear = gearIndex;
                    break;
                }
            }
            CurrentGear = newGear;
        }
    }

    public void Main()
    {
    }
}
