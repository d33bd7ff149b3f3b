/*
 * Moves a player object each frame and runs its level clock. Awake copies the inspector game mode
 * into the static GameMode, and Start resets the static flags that persist between scene loads.
 * Update then does three things: it counts guiTime up (mode 1, plus shock penalties) or down (mode
 * 2, with one-shot warning cues and a time-up game over), it drifts the object with any enabled
 * wind directions, and it turns device tilt and keyboard axes into translation. Most state is in
 * static fields that other game components also read and write. OnGUI draws the clock and the coin
 * count while ShowTimeMsg is set, and several coroutines spawn stacked ring effects and camera
 * shakes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CubeMotor : MonoBehaviour
{
	//Local Variable
	private float startTime;
	/// <summary>
	/// Holds the last clock string built in OnGUI, formatted as minutes:seconds:centiseconds.
	/// </summary>
	public string textTime;

	
	/// <summary>
	/// Seconds added to the mode 1 clock; LifeCountDeductFCN adds 3 for each hit the player
	/// survives, and Start resets it to 0.
	/// </summary>
	public static float ShockPenaltyTime;

	//Cube Motor Setup
	public int speed;// default value 0 
	/// <summary>
	/// Forward/back speed band taken from dir.z in Update. It is static, so when dir.z falls
	/// outside every band it keeps its value from the previous frame.
	/// </summary>
	public static int Vspeed;
	public static int Hspeed;
	/// <summary>
	/// ExtraSpeed and ModSpeed are added straight into the speed sum in Update alongside the two
	/// tilt bands.
	/// </summary>
	public static int ExtraSpeed;
	public static int ModSpeed;

	public static bool GameStart;
	public bool BtnMsg;
	public static bool SystemTime = true;
	/// <summary>
	/// ShowTimeMsg gates everything OnGUI draws. LiveTimeMsg, while true, lets Update rewrite
	/// guiTime every frame; clearing it freezes the displayed time.
	/// </summary>
	public static bool ShowTimeMsg;
	public static bool LiveTimeMsg;
	/// <summary>
	/// Seconds shown by OnGUI: elapsed time in mode 1, remaining time in mode 2. Start sets it to
	/// 0.01.
	/// </summary>
	public static float guiTime;

	/// <summary>
	/// Subtracted from Input.acceleration.y before the forward tilt is used, so it sets which
	/// device pitch counts as zero forward input.
	/// </summary>
	public static float Angle;
	public static int AngleForSpeedCurve;



	/// <summary>
	/// Prefabs spawned by ActiveSkillRing, from the lowest ring to the highest.
	/// </summary>
	public GameObject InstantiateSkillRingA;
	public GameObject InstantiateSkillRingB;
	public GameObject InstantiateSkillRingC;

	/// <summary>
	/// Prefabs spawned by ActiveSkillRingRed.
	/// </summary>
	public GameObject InstantiateSkillRingRedA;
	public GameObject InstantiateSkillRingRedB;
	public GameObject InstantiateSkillRingRedC;
	public GameObject InstantiateSkillRingRedD;
	public GameObject InstantiateSkillRingRedE;


	//Font setup
	public Font FontSize20;
	/// <summary>
	/// Fonts picked in OnGUI by Screen.height band, from small screens to 1300 pixels and up.
	/// </summary>
	public Font FontSize22;
	public Font FontSize25;
	public Font FontSize28;
	public Font FontSize32;
	public Font FontSize36;
	public Font FontSize39;
	public Font FontSize44;
	public Font FontSize48;
	public Font FontSize58;
	public Font FontSize66;
	public Font FontSize74;
	public Font FontSize92;
	
	/// <summary>
	/// Fractions of Screen.width used as the x position of the coin label, one per aspect-ratio
	/// band in OnGUI.
	/// </summary>
	public float InputCenter100;
	public float InputCenter150;
	public float InputCenter160;
	public float InputCenter165;
	public float InputCenter170;
	public float InputCenter175;
	public float InputCenter180;
	
	public float Input100;
	public float Input150;
	public float Input160;
	public float Input165;
	public float Input170;
	public float Input175;
	public float Input180;
	
	public int InputFontSize;
	/// <summary>
	/// Fraction of Screen.width used as the x position of the clock label.
	/// </summary>
	public float  InputTimeFontWidthScale;
	public float InputCrystalFontWidthScale;

	//Cube Setup
	public Vector3 dir = Vector3.zero;
	
	//Wind Field
	public static bool CanMove;
	/// <summary>
	/// Each toggle enables one wind drift in Update, in local axes: 1 +z, 2 +x+z, 3 +x, 4 +x−z, 5
	/// −z, 6 −x−z, 7 −x, 8 −x+z. Several can be on at once and their moves add.
	/// </summary>
	public static bool Wave1Toggle;
	public static int Wave1Level;
	public static bool Wave2Toggle;
	public static int Wave2Level;
	public static bool Wave3Toggle;
	public static int Wave3Level;
	public static bool Wave4Toggle;
	public static int Wave4Level;
	public static bool Wave5Toggle;
	public static int Wave5Level;
	public static bool Wave6Toggle;
	public static int Wave6Level;
	public static bool Wave7Toggle;
	public static int Wave7Level;
	public static bool Wave8Toggle;
	public static int Wave8Level;

	public int LevelStarsNumber;

	//Classic
	public static float ClassicTimeRemaining;
	/// <summary>
	/// Latch that lets ClassicTimeMode run its game-over step only once for this instance; Start
	/// clears it.
	/// </summary>
	public bool DeadAlready;
	/// <summary>
	/// Value set in the inspector and copied into the static GameMode in Awake; Update counts up
	/// for 1 and down for 2.
	/// </summary>
	public int GameModeInput;
	public static int GameMode;

	/// <summary>
	/// Wind speed in units per second, applied per axis by every enabled wave.
	/// </summary>
	public static float SysWindForce;

	public static bool VibrateTGL;

	//Classic New Step 1 - 10s
	public bool Time10Toggle;
	public bool Time06Toggle;
	public bool Time05Toggle;
	public bool Time04Toggle;
	public bool Time03Toggle;
	public bool Time02Toggle;
	public bool Time01Toggle;
	public bool Time00Toggle;
	public GUIStyle GUIColor;

	//Skillring Toggle setup
	public bool CycleTGL;
	public int CycleNumber;

	//Awake Setting
	public void Awake()
	{
		// Awake runs before any Update, so GameMode is set before the first mode check. It is
		// static, so the last CubeMotor to wake decides the mode for every instance.
		GameMode = GameModeInput;
		// -1 is Unity's SleepTimeout.NeverSleep value, which keeps the device screen on during
		// play.
		Screen.sleepTimeout = -1;
	}
	// Use this for initialization
	public void Start ()
	{
		print ("Delete Menu Camera");
		// If an object with this name exists it is destroyed; the second Find repeats the lookup
		// by name.
		GameObject MenuCamera = GameObject.Find ("Action Main Camera");
		if (MenuCamera)
			Destroy (GameObject.Find ("Action Main Camera"));
		InGameMenu.GamePaused = false;
		//Time
		ShowTimeMsg = false;
		LiveTimeMsg = true;
		Time10Toggle = false;
		Time06Toggle = false;
		Time05Toggle = false;
		Time04Toggle = false;
		Time03Toggle = false;
		Time02Toggle = false;
		Time01Toggle = false;
		Time00Toggle = false;



		//Cube Moving 
		GameStart = false;
		guiTime = 0.01f;
		ShockPenaltyTime = 0;
		DeadAlready = false;

		//Wave Active
		Wave1Toggle = false;
		Wave2Toggle = false;
		Wave3Toggle = false;
		Wave4Toggle = false;
		Wave5Toggle = false;
		Wave6Toggle = false;
		Wave7Toggle = false;
		Wave8Toggle = false;
	}


	//Debug Testing
	public void HelloFCN ()
	{
		print ("Hello World!!!");
	}

	public void RigidbodyResetFCN ()
	{
		// Throws if the object has no Rigidbody, because GetComponent then returns null.
		GetComponent<Rigidbody> ().velocity = Vector3.zero;
		print ("Reset Rigidbody!");
	}
	
	public void PositionResetFCN ()
	{
		transform.position = new Vector3 (0, 0, 0);
	}
	
	public void DisableColliderFCN ()
	{
		// As a trigger, the collider stops blocking physically but still reports trigger overlaps.
		GetComponent<Collider> ().isTrigger = true;
	}
	
	//Skill and object damage calculate

	public IEnumerator ActiveSkillRing ()
	{
		// Spawns three rings at this object's position, each 0.08 s after the last through
		// Wait.WaitForSecRealtime. Each ring is raised by 0.3, 0.5 and then 0.8 units, so they
		// stack upward. The caller must start it with StartCoroutine, or the body never runs.
		print ("Create Skill Ripple");
		GameObject RingAOBJ = (GameObject)Instantiate (InstantiateSkillRingA, transform.position, transform.rotation);
		// Setting Transform.parent keeps the world position, so the y offset below is applied in
		// world space after parenting.
		RingAOBJ.transform.parent = GameObject.Find ("Action Main Character").transform;
		var up = RingAOBJ.transform.position.y + 0.3f;
		// Transform.position returns a copy, so the y change only takes effect when the whole
		// vector is written back.
		var t = RingAOBJ.transform.position;
		t.y = up;
		RingAOBJ.transform.position = t;

		yield return StartCoroutine (Wait.WaitForSecRealtime (0.08f));
		GameObject RingBOBJ = (GameObject)Instantiate (InstantiateSkillRingB, transform.position, transform.rotation);
		RingBOBJ.transform.parent = GameObject.Find ("Action Main Character").transform;
		var up2 = RingBOBJ.transform.position.y + 0.5f;
		var t2 = RingBOBJ.transform.position;
		t2.y = up2;
		RingBOBJ.transform.position = t2;
		yield return StartCoroutine (Wait.WaitForSecRealtime (0.08f));
		GameObject RingCOBJ = (GameObject)Instantiate (InstantiateSkillRingC, transform.position, transform.rotation);
		RingCOBJ.transform.parent = GameObject.Find ("Action Main Character").transform;
		var up3 = RingCOBJ.transform.position.y + 0.8f;
		var t3 = RingCOBJ.transform.position;
		t3.y = up3;
		RingCOBJ.transform.position = t3;
		
	}
	
	public IEnumerator ActiveSkillRingRed ()
	{
		// Red version with five rings, raised by 0.3, 0.5, 0.8, 0.8 and 0.8 units at 0.08 s steps.
		// The fourth and fifth rings are both created from InstantiateSkillRingRedD.
		print ("Create Skill Ripple");
		GameObject RingAOBJ = (GameObject)Instantiate (InstantiateSkillRingRedA, transform.position, transform.rotation);
		RingAOBJ.transform.parent = GameObject.Find ("Action Main Character").transform;
		var up = RingAOBJ.transform.position.y + 0.3f;
		var t = RingAOBJ.transform.position;
		t.y = up;
		RingAOBJ.transform.position = t;
		
		yield return StartCoroutine (Wait.WaitForSecRealtime (0.08f));
		GameObject RingBOBJ = (GameObject)Instantiate (InstantiateSkillRingRedB, transform.position, transform.rotation);
		RingBOBJ.transform.parent = GameObject.Find ("Action Main Character").transform;
		var up2 = RingBOBJ.transform.position.y + 0.5f;
		var t2 = RingBOBJ.transform.position;
		t2.y = up2;
		RingBOBJ.transform.position = t2;
		yield return StartCoroutine (Wait.WaitForSecRealtime (0.08f));
		GameObject RingCOBJ = (GameObject)Instantiate (InstantiateSkillRingRedC, transform.position, transform.rotation);
		RingCOBJ.transform.parent = GameObject.Find ("Action Main Character").transform;
		var up3 = RingCOBJ.transform.position.y + 0.8f;
		var t3 = RingCOBJ.transform.position;
		t3.y = up3;
		RingCOBJ.transform.position = t3;

		yield return StartCoroutine (Wait.WaitForSecRealtime (0.08f));
		GameObject RingDOBJ = (GameObject)Instantiate (InstantiateSkillRingRedD, transform.position, transform.rotation);
		RingDOBJ.transform.parent = GameObject.Find ("Action Main Character").transform;
		var up4 = RingDOBJ.transform.position.y + 0.8f;
		var t4 = RingDOBJ.transform.position;
		t4.y = up4;
		RingDOBJ.transform.position = t4;

		yield return StartCoroutine (Wait.WaitForSecRealtime (0.08f));
		GameObject RingEOBJ = (GameObject)Instantiate (InstantiateSkillRingRedD, transform.position, transform.rotation);
		RingEOBJ.transform.parent = GameObject.Find ("Action Main Character").transform;
		var up5 = RingEOBJ.transform.position.y + 0.8f;
		var t5 = RingEOBJ.transform.position;
		t5.y = up5;
		RingEOBJ.transform.position = t5;
		
	}
	
	#region Testing Function Toggle

	//ALL Activation Testing
	public IEnumerator CycleRedSkillPhase ()
	{
		// The ring coroutine is taken from the CubeMotor on "Action Main Character" but started on
		// this component, so it stops if this component is disabled.
		CubeMotor RingOBJ = (CubeMotor)GameObject.Find ("Action Main Character").GetComponent (typeof(CubeMotor));
		StartCoroutine (RingOBJ.ActiveSkillRingRed ());
		// Set before the wait so Update sees a running cycle on the next frame. About 1.5 s later
		// CycleNumber switches to 2 and the toggle clears, so Update starts the other phase.
		CycleTGL = true;
		print ("Cycle 1");
		yield return StartCoroutine (Wait.WaitForSecRealtime (1.5f));
		CycleNumber = 2;
		CycleTGL = false;
	}

	public IEnumerator CycleRingSkillPhase ()
	{
		CubeMotor RingOBJ = (CubeMotor)GameObject.Find ("Action Main Character").GetComponent (typeof(CubeMotor));
		StartCoroutine (RingOBJ.ActiveSkillRing ());
		CycleTGL = true;
		print ("Cycle 2");
		yield return StartCoroutine (Wait.WaitForSecRealtime (1.5f));
		CycleNumber = 1;
		CycleTGL = false;
	}
	#endregion
	
	//Cube Moving Controller ====================
	public void Update ()
	{
		#region Testing Function Toggle
		// Together with the two cycle coroutines, this keeps alternating red and normal ring
		// bursts roughly every 1.5 s for as long as CycleNumber starts at 1 or 2.
		if (!(CycleTGL) && CycleNumber == 1)
			StartCoroutine (CycleRedSkillPhase ());

		if (!(CycleTGL) && CycleNumber == 2)
			StartCoroutine (CycleRingSkillPhase ());
		#endregion
		
		//Classic Mode Introduce
		if (GameMode == 1 && LiveTimeMsg == true) {
			// Example: 42.5 s after load with two surviving hits gives 42.5 + 6 = 48.5 shown.
			guiTime = Time.timeSinceLevelLoad + ShockPenaltyTime;
		}
		if (GameMode == 2) {

			if (LiveTimeMsg == true) {
				// Example: ClassicTimeRemaining 60, GreenZoneStayTime 5 and 50 s since load gives
				// 15 s left.
				guiTime = ClassicTimeRemaining + Action_ObjectTimePaused.GreenZoneStayTime - Time.timeSinceLevelLoad;
			}
			// Each threshold check runs in order every frame. If the clock jumps past several
			// thresholds in one frame, all of their cues fire in that frame. No cue fires once
			// GameOverTag is set.
			if (guiTime <= 10.3f && !Time10Toggle && (InGameLifeCount.GameOverTag == false)) {
				Time10Toggle = true;
				Action_InGameSound a = (Action_InGameSound)GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
				a.SoundClassicWarning ();
			}
			
			
			// The thresholds from 6.2 down to 1.2 each set the red-fade flag and play a countdown
			// tick; the 10.3 threshold plays only the warning sound.
			if (guiTime <= 6.2f && !Time06Toggle && (InGameLifeCount.GameOverTag == false)) {
				Time06Toggle = true;
				ScreenEffectA_RedFade.InEffect = true;
				Action_InGameSound a = (Action_InGameSound)GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
				a.SoundClassicCountdown ();
			}
			
			
			if (guiTime <= 5.2f && !Time05Toggle && (InGameLifeCount.GameOverTag == false)) {
				Time05Toggle = true;
				ScreenEffectA_RedFade.InEffect = true;
				Action_InGameSound a = (Action_InGameSound)GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
				a.SoundClassicCountdown ();
			}
			
			
			if (guiTime <= 4.2f && !Time04Toggle && (InGameLifeCount.GameOverTag == false)) {
				Time04Toggle = true;
				ScreenEffectA_RedFade.InEffect = true;
				Action_InGameSound a = (Action_InGameSound)GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
				a.SoundClassicCountdown ();
			}
			
			
			if (guiTime <= 3.2f && !Time03Toggle && (InGameLifeCount.GameOverTag == false)) {
				Time03Toggle = true;
				ScreenEffectA_RedFade.InEffect = true;
				Action_InGameSound a = (Action_InGameSound)GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
				a.SoundClassicCountdown ();
			}
			
			
			if (guiTime <= 2.2f && !Time02Toggle && (InGameLifeCount.GameOverTag == false)) {
				Time02Toggle = true;
				ScreenEffectA_RedFade.InEffect = true;
				Action_InGameSound a = (Action_InGameSound)GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
				a.SoundClassicCountdown ();
			}
			
			
			if (guiTime <= 1.2f && !Time01Toggle && (InGameLifeCount.GameOverTag == false)) {
				Time01Toggle = true;
				ScreenEffectA_RedFade.InEffect = true;
				Action_InGameSound a = (Action_InGameSound)GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
				a.SoundClassicCountdown ();
			}
			
			
			// Time-up sequence: plays sounds, sets lives to 0 and GameOverTag to true (which
			// blocks every threshold check from now on), shakes the camera and starts
			// GameOverAction. It vibrates only when the "Vibration" preference is 1;
			// PlayerPrefs.GetInt returns 0 for a missing key.
			if (guiTime <= 0 && !Time00Toggle && (InGameLifeCount.GameOverTag == false)) {
				Time00Toggle = true;
				ScreenEffectA_RedFade.InEffect = true;
				Action_InGameSound a = (Action_InGameSound)GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
				a.SoundClassicTimeup ();
				StartCoroutine (a.SoundGameOverCloseDoor01 ());
				StartCoroutine (a.SoundGameOverCloseDoor02 ());
				print ("Time Up,GAME OVER!!");
				InGameLifeCount.LifeCount = 0;
				InGameLifeCount.GameOverTag = true;
				if (PlayerPrefs.GetInt ("Vibration") == 1) Handheld.Vibrate ();
				StartCoroutine (ShakeCameraFCN ());
				InGameLifeCount LifeOBJ = (InGameLifeCount)FindObjectOfType (typeof(InGameLifeCount));
				StartCoroutine (LifeOBJ.GameOverAction ());
				
				
			}
		}
		
		//Active for Wind Field
		if (CanMove) {
			// Each wave moves deltaTime × SysWindForce on each of its axes, so diagonal waves
			// travel about 1.41 times farther. Example: force 2 at dt 0.02 moves 0.04 per axis.
			// Wind is skipped while PlayerFocusSlowOn is set.
			if (Wave1Toggle == true && !(ActionInGameInfoSetup.PlayerFocusSlowOn)) {
				transform.Translate (0, 0, Time.deltaTime * SysWindForce);
			}
			if (Wave2Toggle == true && !(ActionInGameInfoSetup.PlayerFocusSlowOn)) {
				transform.Translate (Time.deltaTime * SysWindForce, 0, 0);
				transform.Translate (0, 0, Time.deltaTime * SysWindForce);
			}
			if (Wave3Toggle == true && !(ActionInGameInfoSetup.PlayerFocusSlowOn)) {
				transform.Translate (Time.deltaTime * SysWindForce, 0, 0);
			}
			if (Wave4Toggle == true && !(ActionInGameInfoSetup.PlayerFocusSlowOn)) {
				transform.Translate (Time.deltaTime * SysWindForce, 0, 0);
				transform.Translate (0, 0, -Time.deltaTime * SysWindForce);
			}
			if (Wave5Toggle == true && !(ActionInGameInfoSetup.PlayerFocusSlowOn)) {
				transform.Translate (0, 0, -Time.deltaTime * SysWindForce);
			}
			if (Wave6Toggle == true && !(ActionInGameInfoSetup.PlayerFocusSlowOn)) {
				transform.Translate (-Time.deltaTime * SysWindForce, 0, 0);
				transform.Translate (0, 0, -Time.deltaTime * SysWindForce);
			}
			if (Wave7Toggle == true && !(ActionInGameInfoSetup.PlayerFocusSlowOn)) {
				transform.Translate (-Time.deltaTime * SysWindForce, 0, 0);
			}
			if (Wave8Toggle == true && !(ActionInGameInfoSetup.PlayerFocusSlowOn)) {
				transform.Translate (-Time.deltaTime * SysWindForce, 0, 0);
				transform.Translate (0, 0, Time.deltaTime * SysWindForce);
			}
					 

					//Phase 1，梯形加速，增強流暢度
					dir.x = Input.acceleration.x;
					dir.z = (Input.acceleration.y) - (Angle);

					// The vector is normalized only when it is longer than 1, so small tilts keep
					// their size and strong tilts are capped at length 1 before the time scaling.
					if (dir.sqrMagnitude > 1)
							dir.Normalize ();
					dir *= Time.deltaTime;




					//Vspeed Tuning
					//Phase 2，加速度平滑效果調整
					if (InGameCalibration.CalibrationTweak != 5) {
							if (0 <= dir.z && dir.z <= 0.0003f)
									Vspeed = 60;
							if (0.0003f <= dir.z && dir.z <= 0.0006f)
									Vspeed = 64;
							if (0.0006f <= dir.z && dir.z <= 0.0009f)
									Vspeed = 68;
							if (0.0009f <= dir.z && dir.z <= 0.0012f)
									Vspeed = 72;
							if (0.0012f <= dir.z && dir.z <= 0.0015f)
									Vspeed = 76;
							if (0.0015f <= dir.z && dir.z <= 0.0018f)
									Vspeed = 80;
						
						
							if (0.0018f <= dir.z && dir.z <= 0.0021f)
									Vspeed = 84;
							if (0.0021f <= dir.z && dir.z <= 0.0024f)
									Vspeed = 88;
							if (0.0024f <= dir.z && dir.z <= 0.0027f)
									Vspeed = 92;
							if (0.0027f <= dir.z && dir.z <= 0.003f)
									Vspeed = 96;
							if (0.003f <= dir.z && dir.z <= 0.01f)
									Vspeed = 100;
						
						

							if (0 >= dir.z && dir.z >= -0.0003f)
									Vspeed = 60;
							if (-0.0003f >= dir.z && dir.z >= -0.0006f)
									Vspeed = 64;
							if (-0.0006f >= dir.z && dir.z >= -0.0009f)
									Vspeed = 68;
							if (-0.0009f >= dir.z && dir.z >= -0.0012f)
									Vspeed = 72;
							if (-0.0012f >= dir.z && dir.z >= -0.0015f)
									Vspeed = 76;
							if (-0.0015f >= dir.z && dir.z >= -0.0018f)
									Vspeed = 80;
						
						
							if (-0.0018f >= dir.z && dir.z >= -0.0021f)
									Vspeed = 84;
							if (-0.0021f >= dir.z && dir.z >= -0.0024f)
									Vspeed = 88;
							if (-0.0024f >= dir.z && dir.z >= -0.0027f)
									Vspeed = 92;
							if (-0.0027f >= dir.z && dir.z >= -0.003f)
									Vspeed = 96;
							if (-0.003f >= dir.z && dir.z >= -0.01f)
									Vspeed = 100;


					}

					// Calibration 5 keeps the forward side the same but ramps backward tilt in
					// steps of 8, up to 140. Example: dir.z −0.0013 gives 92, where the other
					// calibrations give 76.
					if (InGameCalibration.CalibrationTweak == 5) {
							if (0 <= dir.z && dir.z <= 0.0003f)
									Vspeed = 60;
							if (0.0003f <= dir.z && dir.z <= 0.0006f)
									Vspeed = 64;
							if (0.0006f <= dir.z && dir.z <= 0.0009f)
									Vspeed = 68;
							if (0.0009f <= dir.z && dir.z <= 0.0012f)
									Vspeed = 72;
							if (0.0012f <= dir.z && dir.z <= 0.0015f)
									Vspeed = 76;
							if (0.0015f <= dir.z && dir.z <= 0.0018f)
									Vspeed = 80;
						
						
							if (0.0018f <= dir.z && dir.z <= 0.0021f)
									Vspeed = 84;
							if (0.0021f <= dir.z && dir.z <= 0.0024f)
									Vspeed = 88;
							if (0.0024f <= dir.z && dir.z <= 0.0027f)
									Vspeed = 92;
							if (0.0027f <= dir.z && dir.z <= 0.003f)
									Vspeed = 96;
							if (0.003f <= dir.z && dir.z <= 0.01f)
									Vspeed = 100;
						
						

							if (0 >= dir.z && dir.z >= -0.0003f)
									Vspeed = 60;
							if (-0.0003f >= dir.z && dir.z >= -0.0006f)
									Vspeed = 68;
							if (-0.0006f >= dir.z && dir.z >= -0.0009f)
									Vspeed = 76;
							if (-0.0009f >= dir.z && dir.z >= -0.0012f)
									Vspeed = 84;
							if (-0.0012f >= dir.z && dir.z >= -0.0015f)
									Vspeed = 92;
							if (-0.0015f >= dir.z && dir.z >= -0.0018f)
									Vspeed = 100;
						
						
							if (-0.0018f >= dir.z && dir.z >= -0.0021f)
									Vspeed = 108;
							if (-0.0021f >= dir.z && dir.z >= -0.0024f)
									Vspeed = 116;
							if (-0.0024f >= dir.z && dir.z >= -0.0027f)
									Vspeed = 124;
							if (-0.0027f >= dir.z && dir.z >= -0.003f)
									Vspeed = 132;
							if (-0.003f >= dir.z && dir.z >= -0.01f)
									Vspeed = 140;


					}


			
			//Hspeed Tuning
					if (Input.acceleration.x >= 0)
							if (0 <= Input.acceleration.x && Input.acceleration.x <= 0.03f)
									Hspeed = 50;
					if (0.03f <= Input.acceleration.x && Input.acceleration.x <= 0.06f)
							Hspeed = 54;
					if (0.06f <= Input.acceleration.x && Input.acceleration.x <= 0.09f)
							Hspeed = 58;
					if (0.09f <= Input.acceleration.x && Input.acceleration.x <= 0.12f)
							Hspeed = 62;
					if (0.12f <= Input.acceleration.x && Input.acceleration.x <= 0.15f)
							Hspeed = 66;
					if (0.15f <= Input.acceleration.x && Input.acceleration.x <= 0.18f)
							Hspeed = 70;
					if (0.18f <= Input.acceleration.x && Input.acceleration.x <= 0.21f)
							Hspeed = 74;
					if (0.21f <= Input.acceleration.x && Input.acceleration.x <= 0.24f)
							Hspeed = 78;
					if (0.24f <= Input.acceleration.x && Input.acceleration.x <= 0.27f)
							Hspeed = 82;
					if (0.27f <= Input.acceleration.x && Input.acceleration.x <= 0.3f)
							Hspeed = 86;
					if (0.3f <= Input.acceleration.x && Input.acceleration.x <= 1)
							Hspeed = 90;
			
					if (Input.acceleration.x <= 0)
							if (0 >= Input.acceleration.x && Input.acceleration.x >= -0.03f)
									Hspeed = 50;
					if (-0.03f >= Input.acceleration.x && Input.acceleration.x >= -0.06f)
							Hspeed = 54;
					if (-0.06f >= Input.acceleration.x && Input.acceleration.x >= -0.09f)
							Hspeed = 58;
					if (-0.09f >= Input.acceleration.x && Input.acceleration.x >= -0.12f)
							Hspeed = 62;
					if (-0.12f >= Input.acceleration.x && Input.acceleration.x >= -0.15f)
							Hspeed = 66;
					if (-0.15f >= Input.acceleration.x && Input.acceleration.x >= -0.18f)
							Hspeed = 70;
					if (-0.18f >= Input.acceleration.x && Input.acceleration.x >= -0.21f)
							Hspeed = 74;
					if (-0.21f >= Input.acceleration.x && Input.acceleration.x >= -0.24f)
							Hspeed = 78;
					if (-0.24f >= Input.acceleration.x && Input.acceleration.x >= -0.27f)
							Hspeed = 82;
					if (-0.27f >= Input.acceleration.x && Input.acceleration.x >= -0.3f)
							Hspeed = 86;
					if (-0.3f >= Input.acceleration.x && Input.acceleration.x >= -1)
							Hspeed = 90;

					//47.5 52.5 57.5 62.5 67.5 72.5 77.5 85 smooth them
					//50 54 58 62 66 70 74 78 82 86  2.25   
					speed = (int)((Vspeed + Hspeed + ExtraSpeed) / 2.25f);
			
			
					// Example: Vspeed 100 and Hspeed 60 with no extras give 160 / 2.25 = 71.1,
					// truncated to 71.
					speed = (int)((Vspeed + Hspeed + ExtraSpeed + ModSpeed) / 2.25f);
					// Translate uses local space by default, so tilt moves the object relative to
					// its own facing.
					transform.Translate (dir * speed);



				
					//Cube Keyboard
					float translation = Input.GetAxis ("Horizontal");
					if (translation != 0)
							transform.Translate (transform.right * translation / 4);
					float forwardCHANGE = Input.GetAxis ("Vertical");
					if (forwardCHANGE != 0)
							transform.Translate (transform.forward * forwardCHANGE / 4);

					
			}
	}
	//Avoid Mashing Button
	public IEnumerator LifeCountDeductFCN ()
	{
		
		// DamageDelay is a shared latch: the first call takes a life, and any further calls within
		// the next 0.3 s do nothing. The spark and the 3 s penalty apply only if at least one life
		// is left. Example: 3 lives become 2 with +3 s, while 1 life becomes 0 with no penalty.
		if (!ActionInGameInfoSetup.DamageDelay) {
			
			ActionInGameInfoSetup.DamageDelay = true;
			InGameLifeCount.LifeCount--;
			if (InGameLifeCount.LifeCount >= 1) {
				InGameInstantiateCollidePop ShowShockSpark = (InGameInstantiateCollidePop)GameObject.Find ("Action Main Character").GetComponent (typeof(InGameInstantiateCollidePop));
				ShowShockSpark.Spark ();
				print ("Shock Time Penalty!!!!!");
				ShockPenaltyTime += 3;
			}
			yield return StartCoroutine (Wait.WaitForSecRealtime (0.3f));
			ActionInGameInfoSetup.DamageDelay = false; 
		}

	}
	//Classic Time Up

	public void ClassicTimeMode ()
	{
		// DeadAlready makes GameOverAction start at most once for this instance, and the clock is
		// hidden afterward.
		if (!(DeadAlready)) {
			print ("Time Up,GAME OVER!!");
			InGameLifeCount LifeOBJ = (InGameLifeCount)FindObjectOfType (typeof(InGameLifeCount));
			StartCoroutine (LifeOBJ.GameOverAction ());
						
			Action_ObjectShockSolidNot ShockStop = (Action_ObjectShockSolidNot)FindObjectOfType (typeof(Action_ObjectShockSolidNot));
						
			DeadAlready = true;
			ShowTimeMsg = false;
						
						
						
		}
			
	}
	
	//Shake Camera
	public IEnumerator ShakeCameraFCN ()
	{ 
        
		// Fires a white flash and a spark, then three camera shakes 0.05 s apart before repeating
		// the first. Find returns null for any object name that is missing, which makes the
		// GetComponent call that follows throw.
		GameObject objaX = GameObject.Find ("InGamePureWhite01");
		InGameShockWhite objaScriptX = objaX.GetComponent (typeof(InGameShockWhite)) as InGameShockWhite;
		StartCoroutine (objaScriptX.ShockFade ());
		InGameInstantiateCollideSpark SparkA = (InGameInstantiateCollideSpark)GameObject.Find ("Action Main Character").GetComponent (typeof(InGameInstantiateCollideSpark));
		SparkA.Spark ();
        
		GameObject objaA = GameObject.Find ("Main Camera");
		InGameCameraMovement objaScriptA = objaA.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
      
		StartCoroutine (objaScriptA.CameraShake01 ());
		yield return StartCoroutine (Wait.WaitForSecRealtime (0.05f));
		StartCoroutine (objaScriptA.CameraShake02 ());
		yield return StartCoroutine (Wait.WaitForSecRealtime (0.05f));
		StartCoroutine (objaScriptA.CameraShake03 ());
		yield return StartCoroutine (Wait.WaitForSecRealtime (0.05f));
		StartCoroutine (objaScriptA.CameraShake01 ());
	}

	public void OnGUI ()
	{
		if (ShowTimeMsg) {
			
			if (Screen.height >= 1 && Screen.height < 399) {GUI.skin.font = FontSize20;}
			if (Screen.height >= 400 && Screen.height < 431) {GUI.skin.font = FontSize22;}
			if (Screen.height >= 432 && Screen.height < 479) {GUI.skin.font = FontSize25;}
			if (Screen.height >= 480 && Screen.height < 539) {GUI.skin.font = FontSize28;}
			if (Screen.height >= 540 && Screen.height < 599) {GUI.skin.font = FontSize32;}
			if (Screen.height >= 600 && Screen.height < 639) {GUI.skin.font = FontSize36;}
			if (Screen.height >= 640 && Screen.height < 719) {GUI.skin.font = FontSize39;}
			if (Screen.height >= 720 && Screen.height < 799) {GUI.skin.font = FontSize44;}
			if (Screen.height >= 800 && Screen.height < 959) {GUI.skin.font = FontSize48;}
			if (Screen.height >= 960 && Screen.height < 1079) {GUI.skin.font = FontSize58;}
			if (Screen.height >= 1080 && Screen.height < 1199) {GUI.skin.font = FontSize66;}
			if (Screen.height >= 1200 && Screen.height < 1299) {GUI.skin.font = FontSize74;}
			if (Screen.height >= 1300) {GUI.skin.font = FontSize92;}
			
			
			// Example: 83.456 s gives 1 minute, 23 seconds and (int)8345.6 % 100 = 45, so the
			// label reads "01:23:45".
			int nminutes = (int)guiTime / 60;
			int nseconds = (int)guiTime % 60;
			int ncentiseconds = (int)(guiTime * 100) % 100;
			textTime = string.Format ("{0:00}:{1:00}:{2:00}", nminutes, nseconds, ncentiseconds);
			
			// Drawn at the top edge in a 500×500 box whose x position is a fraction of the screen
			// width.
			GUI.Label (new Rect (Screen.width * InputTimeFontWidthScale, 0, 500, 500), textTime);


			// The "collected / total" coin label is placed by aspect ratio using the matching
			// InputCenter fraction. Ratios below 1 or at 2.999 and above draw no coin label.
			if(ActionInGameInfoSetup.SysScreenRatio>=1f &&ActionInGameInfoSetup.SysScreenRatio<1.499f){
			GUI.Label(new Rect(Screen.width*InputCenter100,0,500,500), ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " / "+ ActionInGameInfoSetup.TotalCoinsNumberInLevel);
			}
			if(ActionInGameInfoSetup.SysScreenRatio>=1.5f &&ActionInGameInfoSetup.SysScreenRatio<1.599f){
				GUI.Label(new Rect(Screen.width*InputCenter150,0,500,500), ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " / "+ ActionInGameInfoSetup.TotalCoinsNumberInLevel);
			}
			if(ActionInGameInfoSetup.SysScreenRatio>=1.6f &&ActionInGameInfoSetup.SysScreenRatio<1.649f){
				GUI.Label(new Rect(Screen.width*InputCenter160,0,500,500), ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " / "+ ActionInGameInfoSetup.TotalCoinsNumberInLevel);
			}
			if(ActionInGameInfoSetup.SysScreenRatio>=1.649f &&ActionInGameInfoSetup.SysScreenRatio<1.699f){
				GUI.Label(new Rect(Screen.width*InputCenter165,0,500,500), ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " / "+ ActionInGameInfoSetup.TotalCoinsNumberInLevel);
			}
			if(ActionInGameInfoSetup.SysScreenRatio>=1.7f &&ActionInGameInfoSetup.SysScreenRatio<1.749f){
				GUI.Label(new Rect(Screen.width*InputCenter170,0,500,500), ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " / "+ ActionInGameInfoSetup.TotalCoinsNumberInLevel);
			}
			if(ActionInGameInfoSetup.SysScreenRatio>=1.749f &&ActionInGameInfoSetup.SysScreenRatio<1.799f){
				GUI.Label(new Rect(Screen.width*InputCenter175,0,500,500), ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " / "+ ActionInGameInfoSetup.TotalCoinsNumberInLevel);
			}
			if(ActionInGameInfoSetup.SysScreenRatio>=1.8f &&ActionInGameInfoSetup.SysScreenRatio<2.999f){
				GUI.Label(new Rect(Screen.width*InputCenter180,0,500,500), ActionInGameInfoSetup.TotalCoinsCollectedInLevel.ToString() + " / "+ ActionInGameInfoSetup.TotalCoinsNumberInLevel);
			}

			
		}
	}
}
