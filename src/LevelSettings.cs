/*
 * Sets up a level in a smaller way than `LevelController`, using same-named but separate static
 * flags and delay coroutines. `Start` clears the message flags, gives `NextLevel` and
 * `DefaultMenu` to the pause buttons and sets `BeatTime`. Only when `CalibrationToggle` is on does
 * it run calibration, wait 0.3 s, clear `ResetDelay` and show the time message.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class LevelSettings : MonoBehaviour {


	public string NextLevel;
	
	public string DefaultMenu;

	public float LevelRequireTime;


	public static string SYSNextLevel;

	public static bool PowerUpUsed;

	public static int PotionSlow = 1;
	
	public static int PotionSpeed = 1;
	
	public static float BeatTime;
	
	public static int GameStatus;

	public static bool OutOfPotionMsg; 
	
	public static bool RateUsMsg; 
	
	public static bool StoreMsg; 

	public static bool PopMsgOn; 
	public static bool PopMessage; 
	public static int PopMessageType;

	public bool OptionPopMessage;
	public int OptionMessageType;
	
	public static bool CalibrationSW;
	public bool CalibrationToggle;
	
	public static bool TouchDelayBtn;

	public static bool MessageOn;
	
	public IEnumerator  Start (){
		
		PopMsgOn = false; 
		OutOfPotionMsg = false; 
		RateUsMsg = false; 
		StoreMsg = false; 
		
		PopMessage = OptionPopMessage;
		PopMessageType = OptionMessageType;
		
		InGamePause_B.NextLevel = NextLevel;
		InGamePause_C.DefaultMenu = DefaultMenu;
		
		BeatTime = LevelRequireTime;
		
		CalibrationSW = CalibrationToggle;
		
		
		// With the toggle off, `BtnCalibrate.ResetDelay` and `CubeMotor.ShowTimeMsg` keep whatever
		// values they already had.
		if ( CalibrationSW == true ) {
		
				BtnCalibrate CalibrationControl = (BtnCalibrate) FindObjectOfType(typeof(BtnCalibrate));
				CalibrationControl.CaliOn ();	
				
				yield return StartCoroutine(Wait.WaitForSecRealtime (0.3f));
				BtnCalibrate.ResetDelay = false;
			
				CubeMotor.ShowTimeMsg = true;}
			
		} // void
		
		
	public void Update () {
		
	} // void
	
	
	public IEnumerator MessageOnDelayFCN(){  
		
		MessageOn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime (1f));
		MessageOn = false;

	}
	
	/// <summary>
	/// As in `LevelController`, overlapping delay calls share one flag, so the first to finish
	/// releases input.
	/// </summary>
	public IEnumerator TouchDelayFCN(){  
		
		TouchDelayBtn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime (0.5f));
		TouchDelayBtn = false;

	}
	
	public IEnumerator TouchDelay1S_FCN(){  
		
		TouchDelayBtn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime (1f));
		TouchDelayBtn = false;

	}
	
} // Class
