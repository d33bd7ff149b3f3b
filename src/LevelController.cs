/*
 * Sets up a level by copying inspector values into static fields that other scripts read. It also
 * hands menu and next-level names and the PlayerPrefs page key and number to `InGamePause_B` and
 * `InGamePause_C`. `Awake` stores the loading time and tags the device by screen width. `Start`
 * loads the saved record time, resets per-level counters and message flags, runs calibration, and
 * after 0.3 s clears `BtnCalibrate.ResetDelay`. `Update` copies the skill test inputs into statics
 * every frame. The coroutines raise `MessageOn` or `TouchDelayBtn` for fixed windows, and the
 * `Save_` methods write progress under key names set per level.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class LevelController : MonoBehaviour {



	
	public static string SYSDeviceInfo;
	public static bool SYSEndingLoading;
	public static float SYSLevelLoadingTime;
	public float LevelLoadingTime;
	
	public string NextLevel;
	public string DefaultMenu;
	
	public string SetupTargetPlayPrefsPageName;
	public int SetupTargetPlyaerPrefsPageNumber;
	
	public static float LevelRequireTime;
	public float SetupLevelPassRequireTime;

	public static string SYSNextLevel;

	public static bool PowerUpUsed;

	public static int PotionSlow = 1;
	
	public static int PotionSpeed = 1;

	public static float BeatTime;

	public static bool OutOfPotionMsg; 
	
	public static bool RateUsMsg; 
	
	public static bool StoreMsg; 

	public static bool PopMsgOn; 
	public static bool PopMessage; 
	public static int PopMessageType;
	
	public static bool MessageOn;

	public bool OptionPopMessage;
	public int OptionMessageType;
	
	public static bool TouchDelayBtn;
	
	
	public static float SlowPercent;
	
	
	public static int TotalCoinsCollectedInLevel;
	public static int TotalCoinsNumberInLevel;
	public int TotalItemInLevel;
	
	
	public static int PlayerCoinsNumber;
	public int ManualInputPlayerCoinsNumber;
	
	public static float LevelLastTimeRecord;
	public static float LevelThisTimeRecord;
	
	/////////////////
	//SKILLS
	/////////////////
	
	//SLOW
	
	public static int PlayerFocusSlowLevel;
	public int TestInputPlayerFocusSlowLevel;

	public static int PlayerFocusSlowPointLevel;
	public int TestInputPlayerFocusSlowPointLevel;
	
	public static int PlayerFocusSlowPointRecoverLevel;
	public int TestInputPlayerFocusSlowPointRecoverLevel;
	
	
	//SPEED
	
	public static int PlayerFocusSpeedLevel;
	public int TestInputPlayerFocusSpeedLevel;
	
	public static int PlayerFocusSpeedPointLevel;
	public int TestInputPlayerFocusSpeedPointLevel;
	
	public static int PlayerFocusSpeedPointRecoverLevel;
	public int TestInputPlayerFocusSpeedPointRecoverLevel;

	
	//SLOW
		public static bool PlayerFocusSlowOn;
	
	//SPEED
		public static bool PlayerFocusSpeedOn;
	
	
	//ON and OFF
	
		public static int DextrousHands; 
		public int TestInputDextrousHands;
		
		public static int DoubleCoins; 
		public int TestDoubleCoins;
	
	//PlayerPrefs Record Save
		
	public string LevelPassName;
	public string LevelBeatTimeName;
	public string LevelCollectAllCoinsName;
	public string LevelRecordTimeName;
	

	public static bool DamageDelay;

	
	public void Save_LevelPass()
	{
		// Each `Save_` flag method writes 1 under a key named in the inspector, so calling it
		// again changes nothing.
		PlayerPrefs.SetInt (LevelPassName,1);
	}
	
	public void Save_BeatTime()
	{
		PlayerPrefs.SetInt (LevelBeatTimeName,1);
	}
	
	public void Save_CollectAllCoins()
	{
		PlayerPrefs.SetInt (LevelCollectAllCoinsName,1);
	}
	
	public void Save_RecordTime()
	{
		// The saved value is `InGameFinishedDisplayRecordTime.NewTimeRecord`, not
		// `LevelThisTimeRecord`.
		PlayerPrefs.SetFloat (LevelRecordTimeName,InGameFinishedDisplayRecordTime.NewTimeRecord);
	}
	
	public void Awake (){ 
	
	SYSLevelLoadingTime = LevelLoadingTime;

	// Only widths of exactly 960 or 1136 set `SYSDeviceInfo`. Any other width leaves the static at
	// whatever it held before.
	if ( Screen.width == 960 ) {SYSDeviceInfo = "iPhone4";}
	
	if (  Screen.width == 1136 ) {SYSDeviceInfo = "iPhone5";}
	
	print (SYSDeviceInfo);
 }
	
	public IEnumerator  Start () { 
		
	
		
		// `GetFloat` returns 0 when no record has been saved, which `InGamePause_C` treats as "no
		// time yet".
		LevelLastTimeRecord = PlayerPrefs.GetFloat(LevelRecordTimeName);
		
		print (LevelLastTimeRecord);
		
		
		TotalCoinsCollectedInLevel = 0;
		// The coin total comes from the inspector value `TotalItemInLevel`, and the collected
		// count restarts at 0 for each level.
		TotalCoinsNumberInLevel = TotalItemInLevel;
		
		SYSNextLevel = NextLevel;
		SYSEndingLoading = false;
		
		PopMsgOn = false; 
		OutOfPotionMsg = false; 
		RateUsMsg = false; 
		StoreMsg = false; 
		
		
		// `SlowPercent` is 1 at normal speed and 0.5 while the slow skill is on, as set by
		// `SkillSlowOnFCN` and `SkillSlowOffFCN`.
		SlowPercent = 1f;
		LevelThisTimeRecord = 0;
		
		LevelRequireTime = SetupLevelPassRequireTime;

		DextrousHands = TestInputDextrousHands;
		
		// These statics must be filled before `InGamePause_C.DoSomething` can run, since it reads
		// them when clicked.
		InGamePause_C.TargetPlayPrefsPageName = SetupTargetPlayPrefsPageName;
		InGamePause_C.TargetPlyaerPrefsPageNumber = SetupTargetPlyaerPrefsPageNumber;
		
		PopMessage = OptionPopMessage;
		PopMessageType = OptionMessageType;
		
		InGamePause_B.NextLevel = NextLevel;
		InGamePause_C.DefaultMenu = DefaultMenu;
		
		BeatTime = LevelRequireTime;
		
				// If no `BtnCalibrate` exists in the scene, `FindObjectOfType` returns null and
				// `CaliOn` throws, so the rest of `Start` is skipped.
				BtnCalibrate CalibrationControl = (BtnCalibrate) FindObjectOfType(typeof(BtnCalibrate));
				CalibrationControl.CaliOn ();	
				
				yield return StartCoroutine(Wait.WaitForSecRealtime (0.3f));
				BtnCalibrate.ResetDelay = false;
	
		
	} // void
	
	
	public void Update () {
		
		// These are copied every frame, so inspector edits at runtime apply at once, and any other
		// write to these statics is overwritten on the next frame.
		PlayerFocusSlowLevel = TestInputPlayerFocusSlowLevel;
		PlayerFocusSlowPointLevel = TestInputPlayerFocusSlowPointLevel;
		PlayerFocusSlowPointRecoverLevel = TestInputPlayerFocusSlowPointRecoverLevel;
		
		PlayerFocusSpeedLevel = TestInputPlayerFocusSpeedLevel;
		PlayerFocusSpeedPointLevel = TestInputPlayerFocusSpeedPointLevel;
		PlayerFocusSpeedPointRecoverLevel = TestInputPlayerFocusSpeedPointRecoverLevel;
		
	} // void
	
	
	/// <summary>
	/// Raises `MessageOn` for 1 s. If calls overlap, whichever finishes first clears the flag, even
	/// while a later call is still waiting.
	/// </summary>
	public IEnumerator MessageOnDelayFCN(){  
		
		MessageOn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime (1f));
		MessageOn = false;

	}
	
	public IEnumerator TouchDelayFCN(){  
		
		// Blocks button input for 0.5 s. The flag is shared with `TouchDelay1S_FCN`, so the
		// earlier-ending one clears it for both.
		TouchDelayBtn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime (0.5f));
		TouchDelayBtn = false;

	}
	
	public IEnumerator TouchDelay1S_FCN(){  
		
		TouchDelayBtn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime (1f));
		TouchDelayBtn = false;

	}
	
	
	
	public void SkillSlowOnFCN(){ SlowPercent = 0.5f;}
	
	public void SkillSlowOffFCN(){ SlowPercent = 1;}
	
} // Class
