/*
 * Reads device tilt every frame while calibration is open, shows a matching preview texture and
 * publishes the result through static fields such as CalibrationOK, CalibrationCode and
 * FallingBallDirection that other scripts read. A tap on an object tagged TargetObjTag goes
 * through CalibrateFilterFCN, which checks several game-state flags before starting
 * EndCalibrating; the Space key starts EndCalibrating without those checks. EndCalibrating stores
 * the current forward tilt as CubeMotor.Angle, sets timeScale back to 1 and fades out the
 * calibration UI. After half a second it releases CaliLock, clears InCalibrating and removes menu
 * cameras. FadeInAndActive does the reverse: it freezes time and movement and fades the overlay
 * in. Every fade is a hand-written series of alpha steps, each separated by
 * Wait.WaitForSecRealtime(0.01f).
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGameCalibration : MonoBehaviour {
	/// <summary>
	/// Tag a raycast hit must carry for a tap to count as confirming calibration.
	/// </summary>
	public string TargetObjTag;
	/// <summary>
	/// Only x and z are written, from acceleration.x and acceleration.y; y is never assigned here.
	/// </summary>
	public Vector3 dir = Vector3.zero;
	public float NewAngle;
	/// <summary>
	/// Static, so it is shared by every instance and read by other scripts; CalibrateFilterFCN
	/// requires it to be true.
	/// </summary>
	public static bool CalibrationOK;
	public static bool InCalibrating;
	/// <summary>
	/// Matches CalibrationOK except in the small right-tilt case (Pattern26), where CalibrationOK
	/// is true and this is false.
	/// </summary>
	public static bool CalibrationOKforBTN;
	public string DestroyCalibrationCountDownOBJ;
	public GameObject CalibrateCountDownOBJ;
	public float fadeSpeed = 0.5f;
	public float FadeProgress = 1;
	public static float TimeUsed;
	/// <summary>
	/// Set to 1 through 5 by the forward-tilt bands in Update; the Pattern04 and Pattern05 bands
	/// leave it unchanged, so it keeps the last value assigned.
	/// </summary>
	public static int CalibrationCode;
	/// <summary>
	/// Derived in CalibrateFilterFCN: 1 for codes 1 to 4, 5 for code 5.
	/// </summary>
	public static int CalibrationTweak;
	/// <summary>
	/// 4 for every forward-only band; sideways tilt moves it down (left) or up (right), one step
	/// further when PowerUpDisplaySpeed.PowerOn is true.
	/// </summary>
	public static int FallingBallDirection;
	/// <summary>
	/// While true, Update stops changing the texture and the static flags; EndCalibrating holds it
	/// for its half-second wait.
	/// </summary>
	public bool CaliLock;
	/// <summary>
	/// Receives 11, 12 or 1 when GoCali11, GoCali12 or GoCali01 finishes.
	/// </summary>
	public int RepeatNum;
	public static int TutorialCode;
	public static bool TutorialMode;
	/// <summary>
	/// Per-instance switch: it hides this renderer every frame and blocks tap, Space and G
	/// handling.
	/// </summary>
	public bool TutorialModeOn;
	public Texture2D Pattern01;
	public Texture2D Pattern02;
	public Texture2D Pattern03;
	public Texture2D Pattern04;
	public Texture2D Pattern05;
	public Texture2D Pattern11;
	public Texture2D Pattern12;
	public Texture2D Pattern16;
	public Texture2D Pattern17;
	public Texture2D Pattern21;
	public Texture2D Pattern26;
	
	public virtual void Start () 
	{
		// Statics outlive a single instance, so TutorialMode is cleared at each Start before being
		// set again from this instance's flag.
		TutorialMode = false;
		InCalibrating = true;
		
		if (TutorialModeOn)
		{
			TutorialCode = 1;
			TutorialMode = true;
			Destroy(GameObject.Find("OBJ_PopUpPotion_Slow"));
			Destroy(GameObject.Find("OBJ_PopUpPotion_Speed"));
		}
		
		// The overlay starts fully transparent until FadeInAndActive raises it.
		SetAlpha(0);
	}
	
	public virtual void Update () 
	{
		// Runs every frame, so in tutorial mode it overrides the renderer.enabled = true set by
		// FadeInAndActive or UIOn.
		if(TutorialModeOn){renderer.enabled = false;	}
		
		dir.x = Input.acceleration.x;
		// The device's y axis, which is forward/back tilt, is stored in dir.z; the bands below
		// test this value.
		dir.z = Input.acceleration.y;
		
		//Clicking on the control circle
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hitInfo=new RaycastHit();//Ray Trace to collider//
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Only colliders within 100 units of the camera are considered.
			if (Physics.Raycast (ray, out hitInfo, 100f)) 
			{
				GameObject gameObj = hitInfo.collider.gameObject;
				if (gameObj.tag == TargetObjTag && TutorialModeOn == false) 
				{
					CalibrateFilterFCN();
				}
			}
		}
		
		//Keyboard Device
		if (Input.GetKeyDown (KeyCode.Space) && TutorialModeOn == false) 
		{
			print("Click SPACE key to start the game");
			// Starts the game straight away, without the state checks and CalibrationTweak update
			// done in CalibrateFilterFCN.
			StartCoroutine(EndCalibrating());
		}
		
		if (Input.GetKeyDown (KeyCode.G) && TutorialModeOn == false) 
		{
			print("Click G Key to skip level");
			// Finds the goal trigger by name and runs its ReachGoalFCN, which skips the level.
			InGameFinishedTrigger TriggerInstance = (InGameFinishedTrigger )GameObject.Find("ActionGoalTrigger").GetComponent(typeof(InGameFinishedTrigger));
			StartCoroutine(TriggerInstance.ReachGoalFCN());
		}
		
		// Thresholds run from shallow to deep and each later matching block overwrites the earlier
		// ones, so the last match wins. Example: dir.z = -0.55 passes -0.325, -0.425, -0.475 and
		// -0.525 but not -0.575, giving Pattern01, code 3 and OK true. Above -0.325 nothing
		// matches and the previous values stay.
		if (CaliLock == false)
		{
			//Calibration Pattern//
			if(dir.z <= -0.325f)
			{
				renderer.material.mainTexture = Pattern04;
				CalibrationOK = false;
				CalibrationOKforBTN = false;
				FallingBallDirection = 4;
			}
			
			if(dir.z <= -0.425f)
			{
				renderer.material.mainTexture = Pattern12;
				CalibrationCode = 1;
				
				CalibrationOK = true;
				CalibrationOKforBTN = true;
				FallingBallDirection = 4;
			}
			
			if(dir.z <= -0.475f)
			{
				renderer.material.mainTexture = Pattern11;
				CalibrationCode = 2;
				
				CalibrationOK = true;
				CalibrationOKforBTN = true;
				FallingBallDirection = 4;
			}
			
			if(dir.z <= -0.525f)
			{
				renderer.material.mainTexture = Pattern01;
				CalibrationCode = 3;
				
				CalibrationOK = true;
				CalibrationOKforBTN = true;
				FallingBallDirection = 4;
			}
			
			if(dir.z <= -0.575f)
			{
				renderer.material.mainTexture = Pattern16;
				CalibrationCode = 4;
				
				CalibrationOK = true;
				CalibrationOKforBTN = true;
				FallingBallDirection = 4;
			}
			
			if(dir.z <= -0.625f)
			{
				renderer.material.mainTexture = Pattern17;
				CalibrationCode = 5;
				
				CalibrationOK = true;
				CalibrationOKforBTN = true;
				FallingBallDirection = 4;
			}
			
			// Past -0.725 the tilt is rejected, but CalibrationCode keeps the 5 set by the block
			// above.
			if(dir.z <= -0.725f)
			{
				renderer.material.mainTexture = Pattern05;
				CalibrationOK = false;
				CalibrationOKforBTN = false;
				FallingBallDirection = 4;
			}
			
			// Side checks come after the forward bands and apply only when dir.z <= -0.425, so
			// they override them. Example: x = 0.1 and z = -0.5 first give Pattern11 and code 2,
			// then Pattern26, OK true, button flag false and direction 5, or 6 when powered.
			if(dir.x >= 0.05f && dir.z <= -0.425f)
			{
				renderer.material.mainTexture = Pattern26;
				CalibrationOK = true;
				CalibrationOKforBTN = false;
				if(PowerUpDisplaySpeed.PowerOn == false)
				{FallingBallDirection = 5;}
				if(PowerUpDisplaySpeed.PowerOn == true)
				{FallingBallDirection = 6;}
			}
			
			// Past 0.2 this block overrides the 0.05 one: the tilt is rejected and the direction
			// moves one step further right.
			if(dir.x >= 0.2f && dir.z <= -0.425f)
			{
				renderer.material.mainTexture = Pattern03;
				CalibrationOK = false;
				CalibrationOKforBTN = false;
				if(PowerUpDisplaySpeed.PowerOn == false)
				{FallingBallDirection = 6;}
				if(PowerUpDisplaySpeed.PowerOn == true)
				{FallingBallDirection = 7;}
			}
			
			// Mirror of the right-hand checks: the direction becomes 3, or 2 when powered, and the
			// tilt is always rejected.
			if(dir.x <= -0.05f && dir.z <= -0.425f)
			{
				renderer.material.mainTexture = Pattern21;
				CalibrationOK = false;
				CalibrationOKforBTN = false;
				if(PowerUpDisplaySpeed.PowerOn == false)
				{FallingBallDirection = 3;}
				if(PowerUpDisplaySpeed.PowerOn == true)
				{FallingBallDirection = 2;}
			}
			
			if(dir.x <= -0.2f && dir.z <= -0.425f)
			{
				renderer.material.mainTexture = Pattern02;
				CalibrationOK = false;
				CalibrationOKforBTN = false;
				if(PowerUpDisplaySpeed.PowerOn == false)
				{FallingBallDirection = 2;}
				if(PowerUpDisplaySpeed.PowerOn == true)
				{FallingBallDirection = 1;}
			}
		}
	}
	
	/// <summary>
	/// Accepts a tap only when every listed flag is in its expected state. Any one of them, for
	/// example a paused game or an active touch delay, silently ignores the tap.
	/// </summary>
	public virtual void CalibrateFilterFCN()
	{
		if(ActionInGameInfoSetup.TouchDelayBtn == false && 
		 InGameBtn_Pause.GamePaused == false &&
		InGameFinishedTrigger.GameFinished == false &&
		CalibrationOK == true &&
		InCalibrating == true &&
		ActionInGameInfoSetup.SYSEndingLoading == true &&
		ActionInGameInfoSetup.MessageOn == false)
		{
			// CalibrationOK is true only in frames that also set CalibrationCode from 1 to 5, so
			// one of these two branches applies.
			if
			(CalibrationCode == 1 || CalibrationCode == 2 || 
			CalibrationCode == 3 || CalibrationCode == 4)
			{CalibrationTweak = 1;}//Small angle control option//
			if(CalibrationCode == 5)
			{CalibrationTweak = 5;}//Large angle control option//
			StartCoroutine(EndCalibrating());
		}
	}
	
	/// <summary>
	/// Dips the GUI alpha from 0.5 to 0.1 and back in 0.05 steps, waiting between each, then
	/// records 11 in RepeatNum.
	/// </summary>
	public virtual IEnumerator GoCali11()
	{
		SetGUIAlpha(0.5f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.45f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.4f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.35f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.25f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.25f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.35f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.4f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.45f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.5f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		RepeatNum = 11;
	}
	
	/// <summary>
	/// Same dip-and-return alpha sequence as GoCali11, ending with RepeatNum = 12.
	/// </summary>
	public virtual IEnumerator GoCali12()
	{
		SetGUIAlpha(0.5f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.45f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.4f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.35f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.25f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.25f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.35f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.4f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.45f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.5f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		RepeatNum = 12;
	}
	
	/// <summary>
	/// Same alpha sequence shape, ending with RepeatNum = 1.
	/// </summary>
	public virtual IEnumerator GoCali01()
	{
		SetGUIAlpha(0.5f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.45f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.4f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.35f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.25f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.1f);
		SetGUIAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.25f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.35f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.4f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.45f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.5f);
		
		RepeatNum = 1;
	}
	
	public virtual IEnumerator EndCalibrating()
	{
		CubeMotor RingMotor = (CubeMotor ) GameObject.Find("Action Main Character").GetComponent(typeof(CubeMotor));
		//One Time Calling//
		StartCoroutine(RingMotor.ActiveSkillRing());
		StartCoroutine(RingMotor.ActiveSkillRingRed());
		
		Action_InGameSound InGameSound = (Action_InGameSound ) GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
		InGameSound.SoundCalibrate();
		
		// OutOfPotionTGL is cleared before the touch-delay coroutine starts.
		ActionInGameInfoSetup.OutOfPotionTGL = false;
		ActionInGameInfoSetup InfoSetup = (ActionInGameInfoSetup) FindObjectOfType(typeof(ActionInGameInfoSetup));
		StartCoroutine(InfoSetup.TouchDelayFCN());
		
		//Star Demo Display//
		InGameObjUIDisplayCalibrateDemo DemoDisplay = (InGameObjUIDisplayCalibrateDemo) FindObjectOfType(typeof(InGameObjUIDisplayCalibrateDemo));
		StartCoroutine(DemoDisplay.FadeOutStarStyle());
		InGameObjUIDisplayCalibrateBtn BtnDisplay = (InGameObjUIDisplayCalibrateBtn) FindObjectOfType(typeof(InGameObjUIDisplayCalibrateBtn));
		StartCoroutine(BtnDisplay.FadeOutStarStyle());
		
		//One Time Calling//
		GameObject BlackBackground = GameObject.Find("OBJ_UI_Calibration_BlackBackground");
		InGamePauseBackground BGscript = (InGamePauseBackground) BlackBackground.GetComponent(typeof(InGamePauseBackground));
		StartCoroutine(BGscript.FadeOut());
		
		CubeMotor.GameStart = true;
		//CalibrateUIOff//
		CaliLock = true;
		// The raw forward-tilt reading taken at this moment, on the same axis as dir.z, becomes
		// the baseline angle used by CubeMotor.
		NewAngle = Input.acceleration.y;
		CubeMotor.Angle = NewAngle;
		// Undoes the timeScale = 0 set by FadeInAndActive.
		Time.timeScale = 1f;
		StartCoroutine(FadeOut());
		
		CubeMotor.CanMove = true;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
		
		//Menu Camera Destroy//
		CaliLock = false;
		// From here CalibrateFilterFCN rejects taps until FadeInAndActive or UIOn sets
		// InCalibrating again.
		InCalibrating = false;
		GameObject CameraPage01 = GameObject.Find("Prefab_MenuPositionCameraPage01");
		// Each menu camera is destroyed only if GameObject.Find located it, so missing ones are
		// skipped.
		if(CameraPage01){Destroy(CameraPage01);}
		GameObject CameraPage02 = GameObject.Find("Prefab_MenuPositionCameraPage02");
		if(CameraPage02){Destroy(CameraPage02);}
		GameObject CameraPage03 = GameObject.Find("Prefab_MenuPositionCameraPage03");
		if(CameraPage03){Destroy(CameraPage03);}
		GameObject CameraPage04 = GameObject.Find("Prefab_MenuPositionCameraPage04");
		if(CameraPage04){Destroy(CameraPage04);}
		GameObject CameraPage05 = GameObject.Find("Prefab_MenuPositionCameraPage05");
		if(CameraPage05){Destroy(CameraPage05);}
		GameObject CameraPage06 = GameObject.Find("Prefab_MenuPositionCameraPage06");
		if(CameraPage06){Destroy(CameraPage06);}
		GameObject CameraPage07 = GameObject.Find("Prefab_MenuPositionCameraPage07");
		if(CameraPage07){Destroy(CameraPage07);}
	}
	
	public virtual void KillCounter()
	{
		// Removes the object whose name is stored in DestroyCalibrationCountDownOBJ.
		Destroy(GameObject.Find(DestroyCalibrationCountDownOBJ));
	}
	
	/// <summary>
	/// Shows the overlay and allows CalibrateFilterFCN to accept taps again.
	/// </summary>
	public virtual void UIOn()
	{
		renderer.enabled = true;
		InCalibrating = true;
	}
	
	/// <summary>
	/// Hides the overlay and makes CalibrateFilterFCN reject taps.
	/// </summary>
	public virtual void UIOff()
	{
		renderer.enabled = false;
		InCalibrating = false;
	}
		
	public virtual IEnumerator FadeInAndActive()
	{
		// Freezes scaled time and player movement while calibration is shown.
		Time.timeScale = 0;
		CubeMotor.CanMove = false;
		InCalibrating = true;
		// Cleared so that an earlier accepted tilt cannot confirm calibration before Update has
		// read the new tilt.
		CalibrationOK = false;
		
		//One Time Calling//
		GameObject BlackBackground = GameObject.Find("OBJ_UI_Calibration_BlackBackground");
		InGamePauseBackground BGscript = (InGamePauseBackground) BlackBackground.GetComponent(typeof(InGamePauseBackground));
		StartCoroutine(BGscript.FadeIn());
		
		//Star Demo Display//
		print("Calibration Pattern");
		// Outside tutorial mode, the demo and button displays fade in with the background.
		if(TutorialModeOn == false)
		{
		InGameObjUIDisplayCalibrateDemo DemoDisplay = (InGameObjUIDisplayCalibrateDemo) FindObjectOfType(typeof(InGameObjUIDisplayCalibrateDemo));
		StartCoroutine(DemoDisplay.FadeInStyleA());
		InGameObjUIDisplayCalibrateBtn BtnDisplay = (InGameObjUIDisplayCalibrateBtn) FindObjectOfType(typeof(InGameObjUIDisplayCalibrateBtn));
		StartCoroutine(BtnDisplay.FadeInStyleA());}
		
		renderer.enabled = true;
		// In tutorial mode the demo object's renderer is hidden.
		if(TutorialModeOn){GameObject DemoObject = GameObject.Find("OBJ_UI_Calibration_Demo");DemoObject.renderer.enabled = false;}
		// Fades alpha from 0.1 to 1 in ten steps.
		SetAlpha(0.1f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.2f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.3f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.4f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.5f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.6f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.7f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.8f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.9f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(1);
	}
	
	/// <summary>
	/// Steps alpha down from 1 to 0.1, then disables the renderer instead of setting alpha to 0, so
	/// the material keeps alpha 0.1 until the next SetAlpha call.
	/// </summary>
	public virtual IEnumerator FadeOut()
	{
		SetAlpha(1f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.9f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.8f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.7f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.6f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.5f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.4f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.3f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.2f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.1f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		renderer.enabled = false;
	}
	
	/// <summary>
	/// Raises the GUI alpha from 0.1 to 0.5 in 0.05 steps.
	/// </summary>
	public virtual IEnumerator GUIIn()
	{
		SetGUIAlpha(0.1f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.15f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.2f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.25f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.3f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.35f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.4f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.45f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.5f);
	}
	
	/// <summary>
	/// Lowers the GUI alpha from 0.5 to 0.1 in 0.05 steps.
	/// </summary>
	public virtual IEnumerator GUIOut()
	{
		SetGUIAlpha(0.5f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.45f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.4f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.35f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.3f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.25f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.2f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.15f);yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetGUIAlpha(0.1f);
	}
	
	private void SetAlpha(float alpha)
	{
		// Color is a struct, so the color is copied, its alpha changed and the copy written back;
		// renderer.material gives this renderer its own material instance.
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
	
	private void SetGUIAlpha(float alpha)
	{
		// Same read-modify-write pattern as SetAlpha, applied to this object's guiTexture.
		Color color = guiTexture.color;
		color.a = alpha;
		guiTexture.color = color;
	}
}
