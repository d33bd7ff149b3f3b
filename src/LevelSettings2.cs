/*
 * Sets up a level's shared state in the same way as ActionInGameInfoSetup, with a hard-coded
 * override for "Level19". Awake labels the device by screen width and clears
 * ActionInGameInfoSetup's coin counters. Start is a coroutine that fills level names, copies
 * inspector values into statics and into the pause-menu classes, starts calibration, then fills
 * the level names a second time. Update copies the test upgrade levels into the statics on every
 * frame.
 */
using UnityEngine;
using System.Collections;

public class LevelSettings2 : MonoBehaviour {

	static public string SYSDeviceInfo = default( string );
	public string LevelCode;
	static public bool SYSEndingLoading = default( bool );
	static public float SYSLevelLoadingTime = default( float );
	public float LevelLoadingTime = default( float );
	public string NextLevel;
	public string DefaultMenu;
	public string SetupTargetPlayPrefsPageName;
	public int SetupTargetPlyaerPrefsPageNumber;
	static public float LevelRequireTime = default( float );
	public float SetupLevelPassRequireTime;
	static public string SYSNextLevel = default( string );
	static public bool PowerUpUsed = default( bool );
	static public float BeatTime = default( float );
	static public bool OutOfPotionMsg = default( bool );
	static public bool RateUsMsg = default( bool );
	static public bool StoreMsg = default( bool );
	static public bool PopMsgOn = default( bool );
	static public bool PopMessage = default( bool );
	static public int PopMessageType = default( int );
	static public bool MessageOn = default( bool );
	public bool OptionPopMessage = default( bool );
	public int OptionMessageType = default( int );
	static public bool TouchDelayBtn = default( bool );
	static public int PotionSlow = 1;
	static public int PotionSpeed = 1;
	static public float SlowPercent = default( float );
	static public int TotalCoinsCollectedInLevel = default( int );
	static public int TotalCoinsNumberInLevel = default( int );
	static public int PlayerCoinsNumber = default( int );
	public int ManualInputPlayerCoinsNumber = default( int );
	static public float LevelLastTimeRecord = default( float );
	static public float LevelThisTimeRecord = default( float );
	static public int PlayerFocusSlowLevel = default( int );
	public int TestInputPlayerFocusSlowLevel = default( int );
	static public int PlayerFocusSlowPointLevel = default( int );
	public int TestInputPlayerFocusSlowPointLevel = default( int );
	static public int PlayerFocusSlowPointRecoverLevel = default( int );
	public int TestInputPlayerFocusSlowPointRecoverLevel = default( int );
	static public int PlayerFocusSpeedLevel = default( int );
	public int TestInputPlayerFocusSpeedLevel = default( int );
	static public int PlayerFocusSpeedPointLevel = default( int );
	public int TestInputPlayerFocusSpeedPointLevel = default( int );
	static public int PlayerFocusSpeedPointRecoverLevel = default( int );
	public int TestInputPlayerFocusSpeedPointRecoverLevel = default( int );
	static public bool PlayerFocusSlowOn = default( bool );
	static public bool PlayerFocusSpeedOn = default( bool );
	static public int DextrousHands = default( int );
	public int TestInputDextrousHands = default( int );
	static public int DoubleCoins = default( int );
	public int TestDoubleCoins = default( int );
	static public bool TriggerDelayForExit = default( bool );
	public string LevelPassName;
	public string LevelBeatTimeName;
	public string LevelCollectAllCoinsName;
	public string LevelRecordTimeName;
	static public bool DamageDelay = default( bool );
	
	public virtual void Save_LevelPass()
	{
		PlayerPrefs.SetInt( LevelPassName, 1 );
	}
	public virtual void Save_BeatTime()
	{
		PlayerPrefs.SetInt( LevelBeatTimeName, 1 );
	}
	public virtual void Save_CollectAllCoins()
	{
		PlayerPrefs.SetInt( LevelCollectAllCoinsName, 1 );
	}
	public virtual void Save_RecordTime()
	{
		PlayerPrefs.SetFloat( LevelRecordTimeName, InGameFinishedDisplayRecordTime.NewTimeRecord );
	}
	public virtual void Awake()
	{
		SYSLevelLoadingTime = LevelLoadingTime;
		// Only widths of exactly 960 and 1136 set a label; any other width leaves SYSDeviceInfo as
		// it was, which is null on the first load.
		if ( Screen.width == 960 )
		{
			SYSDeviceInfo = "iPhone4";
		}
		if ( Screen.width == 1136 )
		{
			SYSDeviceInfo = "iPhone5";
		}
		print( SYSDeviceInfo );
		print( Screen.width );
		// These are ActionInGameInfoSetup's counters, not this class's own fields of the same
		// names.
		ActionInGameInfoSetup.TotalCoinsCollectedInLevel = 0;
		ActionInGameInfoSetup.TotalCoinsNumberInLevel = 0;
	}
	public virtual IEnumerator Start()
	{
		// Runs first so that Level19's record key is in place before the saved record time is read
		// on the next line.
		LevelInfoAutoFill();
		LevelLastTimeRecord = PlayerPrefs.GetFloat( LevelRecordTimeName );
		print( LevelLastTimeRecord );
		LevelSettings2.SYSNextLevel = NextLevel;
		LevelSettings2.SYSEndingLoading = false;
		PopMsgOn = false;
		OutOfPotionMsg = false;
		RateUsMsg = false;
		StoreMsg = false;
		TriggerDelayForExit = false;
		SlowPercent = 1f;
		LevelThisTimeRecord = 0;
		LevelRequireTime = SetupLevelPassRequireTime;
		DextrousHands = TestInputDextrousHands;
		InGamePause_C.TargetPlayPrefsPageName = SetupTargetPlayPrefsPageName;
		InGamePause_C.TargetPlyaerPrefsPageNumber = SetupTargetPlyaerPrefsPageNumber;
		LevelSettings2.PopMessage = OptionPopMessage;
		LevelSettings2.PopMessageType = OptionMessageType;
		InGamePause_B.NextLevel = NextLevel;
		InGamePause_C.DefaultMenu = DefaultMenu;
		BeatTime = LevelRequireTime;
		// Needs a BtnCalibrate in the scene; when FindObjectOfType finds none, CaliOn throws and
		// the rest of Start does not run.
		BtnCalibrate CalibrationControl = (BtnCalibrate)FindObjectOfType( typeof( BtnCalibrate ) );
		CalibrationControl.CaliOn();
		// BtnCalibrate.ResetDelay is cleared only after this 0.3 s wait.
		yield return StartCoroutine( Wait.WaitForSecRealtime( 0.3f ) );
		BtnCalibrate.ResetDelay = false;
		// The copies above wrote the inspector's next level, menu and page values over the ones
		// set by the first call, so this second call applies Level19's fixed values again and they
		// are the ones that stay.
		LevelInfoAutoFill();
	}
	/// <summary>
	/// Runs every frame, so any value another script writes into these six statics is replaced by
	/// the inspector test value on the next frame.
	/// </summary>
	public virtual void Update()
	{
		LevelSettings2.PlayerFocusSlowLevel = TestInputPlayerFocusSlowLevel;
		LevelSettings2.PlayerFocusSlowPointLevel = TestInputPlayerFocusSlowPointLevel;
		LevelSettings2.PlayerFocusSlowPointRecoverLevel = TestInputPlayerFocusSlowPointRecoverLevel;
		LevelSettings2.PlayerFocusSpeedLevel = TestInputPlayerFocusSpeedLevel;
		LevelSettings2.PlayerFocusSpeedPointLevel = TestInputPlayerFocusSpeedPointLevel;
		LevelSettings2.PlayerFocusSpeedPointRecoverLevel = TestInputPlayerFocusSpeedPointRecoverLevel;
	}
	public virtual IEnumerator MessageOnDelayFCN()
	{
		MessageOn = true;
		yield return StartCoroutine( Wait.WaitForSecRealtime( 1f ) );
		MessageOn = false;
	}
	public virtual IEnumerator TouchDelayFCN()
	{
		TouchDelayBtn = true;
		yield return StartCoroutine( Wait.WaitForSecRealtime( 0.5f ) );
		TouchDelayBtn = false;
	}
	public virtual IEnumerator TouchDelay1S_FCN()
	{
		TouchDelayBtn = true;
		yield return StartCoroutine( Wait.WaitForSecRealtime( 1f ) );
		TouchDelayBtn = false;
	}
	public virtual IEnumerator TriggerDelay1S_FCN()
	{
		TriggerDelayForExit = true;
		print( ( "TriggerDelay Is " ) + ( TriggerDelayForExit ) );
		yield return StartCoroutine( Wait.WaitForSecRealtime( 1.5f ) );
		TriggerDelayForExit = false;
		print( ( "TriggerDelay Is " ) + ( TriggerDelayForExit ) );
	}
	/// <summary>
	/// Halves SlowPercent until SkillSlowOffFCN sets it back to 1; Start also resets it to 1.
	/// </summary>
	public virtual void SkillSlowOnFCN()
	{
		SlowPercent = 0.5f;
	}
	public virtual void SkillSlowOffFCN()
	{
		SlowPercent = 1f;
	}
	/// <summary>
	/// Only a LevelCode of exactly "Level19" has effect: it sets the next level, menu, page, and
	/// the four PlayerPrefs key names. Any other code leaves everything unchanged.
	/// </summary>
	public virtual void LevelInfoAutoFill()
	{
		if ( LevelCode == "Level19" )
		{
			print( "Level19!!" );
			SYSNextLevel = "BetaLevel020";
			InGamePause_B.NextLevel = "BetaLevel020";
			InGamePause_C.DefaultMenu = "Menu_Level";
			InGamePause_C.TargetPlayPrefsPageName = "PageLevelNumber";
			InGamePause_C.TargetPlyaerPrefsPageNumber = 2;
			LevelPassName = "LV019Pass";
			LevelBeatTimeName = "LV019BeatTime";
			LevelCollectAllCoinsName = "LV019CollectAllCoins";
			LevelRecordTimeName = "LV019RecordTime";
		}
	}
}
