/*
 * Keeps the per-level settings and per-run state that other scripts read through static fields.
 * Awake copies the level's inspector values into those statics and resets the per-run counters and
 * message flags. Start reads screen size, the chosen player style's upgrade levels from
 * PlayerPrefs, and a speed modifier chosen by the name of the next level. The Save_ and bonus
 * methods write progress and coin totals back to PlayerPrefs. The coroutines raise a shared flag
 * for a fixed wait and then clear it.
 */
using UnityEngine;
using System.Collections;

public class ActionInGameInfoSetup : MonoBehaviour {

	static public string SYSDeviceInfo = default( string );
	static public bool AD_Banner_Toggle = default( bool );
	public bool Manual_Remove_AD_Banner = default( bool );
	public bool OptionPopMessage = default( bool );
	public string OptionPopMesssageName;
	static public string OptionPopMesssageNamePrefs = default( string );
	public bool WriteReview = default( bool );
	static public bool WriteReviewStatic = default( bool );
	static public string SYSLevelCode = default( string );
	public string LevelCode;
	static public float LevelRequireTime = default( float );
	public float SetupLevelPassRequireTime;
	static public bool SYSEndingLoading = default( bool );
	static public float SYSLevelLoadingTime = default( float );
	public float LevelLoadingTime = default( float );
	public float ClassicModeCountDownTime = default( float );
	static public int SYSAdMobRepeatCount = default( int );
	public int AdMobRepeatCount = default( int );
	public string NextLevel;
	public string DefaultMenu;
	static public bool OutOfPotionTGL = default( bool );
	public int SetupBackToManuPageNumber = default( int );
	public string SetupBackToManuName;
	static public string SYSNextLevel = default( string );
	static public bool PowerUpUsed = default( bool );
	static public float BeatTime = default( float );
	static public bool OutOfPotionMsg = default( bool );
	static public int PlayerPotionSlowStock = default( int );
	static public int PlayerPotionSpeedStock = default( int );
	static public bool RateUsMsg = default( bool );
	static public bool StoreMsg = default( bool );
	static public bool PopMsgOn = default( bool );
	static public bool PopMessage = default( bool );
	static public bool MessageOn = default( bool );
	static public bool MessageLanguageOn = default( bool );
	static public bool TouchDelayBtn = default( bool );
	/// <summary>
	/// Both potion multipliers start at 1 and are not touched by Awake, so any change made to them
	/// carries over to later levels while the statics live.
	/// </summary>
	static public int PotionSlow = 1;
	static public int PotionSpeed = 1;
	static public float SlowPercent = default( float );
	static public int TotalCoinsCollectedInLevel = default( int );
	static public int TotalCoinsNumberInLevel = default( int );
	static public int PlayerCoins = default( int );
	static public float LevelLastTimeRecord = default( float );
	static public float LevelThisTimeRecord = default( float );
	static public int PlayerFocusSlowLV = default( int );
	static public int PlayerFocusSlowEnergyLV = default( int );
	static public int PlayerFocusSlowEnergyRecoverLV = default( int );
	static public int PlayerFocusSpringLV = default( int );
	static public int PlayerFocusSpringEnergyLV = default( int );
	static public int PlayerFocusSpringEnergyRecoverLV = default( int );
	static public bool PlayerFocusSlowOn = default( bool );
	static public bool PlayerFocusSpeedOn = default( bool );
	static public int DextrousHands = default( int );
	public int TestInputDextrousHands = default( int );
	static public float SysScreenRatio = default( float );
	public float SysDeviceScreenWidth = default( float );
	public float SysDeviceScreenHeight = default( float );
	static public bool TriggerDelayForExit = default( bool );
	public string LevelPassName;
	public string LevelBeatTimeName;
	public string LevelCollectAllCoinsName;
	public string LevelRecordTimeName;
	static public int LevelPassCheck = default( int );
	static public int LevelBeatTimeCheck = default( int );
	static public int LevelCollectAllCoinsCheck = default( int );
	static public bool DamageDelay = default( bool );
	public int PlayerStyle = default( int );
	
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
	/// <summary>
	/// Adds the coins gathered in this level to the balance read in Awake and stores the result
	/// under "Coins". A stored "DoubleCrystalsPrefs" of 1 doubles the level's coins, 0 adds them
	/// plainly, and any other value writes nothing.
	/// </summary>
	public virtual void SaveCollectedCrystals()
	{
		int DoubleCrystals = default( int );
		DoubleCrystals = PlayerPrefs.GetInt( "DoubleCrystalsPrefs" );
		int AvaliableCoinsToDouble = default( int );
		// Example: PlayerCoins 120 and 15 collected gives 135 when the flag is 0, or 120 + 30 =
		// 150 when it is 1.
		if ( DoubleCrystals == 0 )
		{
			AvaliableCoinsToDouble = PlayerCoins + TotalCoinsCollectedInLevel;
			PlayerPrefs.SetInt( "Coins", AvaliableCoinsToDouble );
			print( "Adding Crystals to Playerprefs" );
		}
		if ( DoubleCrystals == 1 )
		{
			AvaliableCoinsToDouble = PlayerCoins + ( TotalCoinsCollectedInLevel * 2 );
			PlayerPrefs.SetInt( "Coins", AvaliableCoinsToDouble );
			print( "Adding and Doubling Crystals to Playerprefs" );
		}
	}
	/// <summary>
	/// Reads the stored "Coins" value rather than the PlayerCoins static, so the 300 goes on top of
	/// whatever was last saved (1000 becomes 1300), and PlayerCoins itself stays as it was.
	/// </summary>
	public virtual void Tutorial_CollectAllCoinsBonus()
	{
		int AvaliableCoinsToDouble = default( int );
		AvaliableCoinsToDouble = PlayerPrefs.GetInt( "Coins" );
		AvaliableCoinsToDouble += 300;
		PlayerPrefs.SetInt( "Coins", AvaliableCoinsToDouble );
	}
	public virtual void Bonus_RateUS()
	{
		int AvaliableCoinsToDouble = default( int );
		AvaliableCoinsToDouble = PlayerPrefs.GetInt( "Coins" );
		AvaliableCoinsToDouble += 500;
		PlayerPrefs.SetInt( "Coins", AvaliableCoinsToDouble );
	}
	public virtual void Save_RecordTime()
	{
		// Stores whatever InGameFinishedDisplayRecordTime.NewTimeRecord holds at the moment of the
		// call, with no comparison against the earlier record.
		PlayerPrefs.SetFloat( LevelRecordTimeName, InGameFinishedDisplayRecordTime.NewTimeRecord );
	}
	/// <summary>
	/// Runs before any Start, so scripts that read these statics in their own Start see this
	/// level's values. Statics keep their values across scene loads, which is why the counters and
	/// message flags are cleared here for every level.
	/// </summary>
	public virtual void Awake()
	{
		SYSLevelLoadingTime = LevelLoadingTime;
		Application.targetFrameRate = 60;
		TotalCoinsCollectedInLevel = 0;
		TotalCoinsNumberInLevel = 0;
		// This snapshot is the base that SaveCollectedCrystals adds to; GetInt gives 0 when the
		// key has never been saved.
		PlayerCoins = PlayerPrefs.GetInt( "Coins" );
		SYSAdMobRepeatCount = AdMobRepeatCount;
		CubeMotor.ClassicTimeRemaining = ClassicModeCountDownTime;
		PlayerPotionSlowStock = PlayerPrefs.GetInt( "PlayerRedPotionStock" );
		PlayerPotionSpeedStock = PlayerPrefs.GetInt( "PlayerBluePotionStock" );
		AD_Banner_Toggle = Manual_Remove_AD_Banner;
		OptionPopMesssageNamePrefs = OptionPopMesssageName;
		WriteReviewStatic = WriteReview;
		SYSLevelCode = LevelCode;
		// GetFloat gives 0 when this level has no saved record yet.
		LevelLastTimeRecord = PlayerPrefs.GetFloat( LevelRecordTimeName );
		OutOfPotionTGL = false;
		ActionInGameInfoSetup.SYSNextLevel = NextLevel;
		ActionInGameInfoSetup.SYSEndingLoading = false;
		PopMsgOn = false;
		OutOfPotionMsg = false;
		RateUsMsg = false;
		StoreMsg = false;
		TriggerDelayForExit = false;
		SlowPercent = 1f;
		LevelThisTimeRecord = 0;
		MessageLanguageOn = false;
		LevelRequireTime = SetupLevelPassRequireTime;
		DextrousHands = TestInputDextrousHands;
		InGamePause_C.TargetPlayPrefsPageName = SetupBackToManuName;
		InGamePause_C.TargetPlyaerPrefsPageNumber = SetupBackToManuPageNumber;
		ActionInGameInfoSetup.PopMessage = OptionPopMessage;
		InGamePause_B.NextLevel = NextLevel;
		InGamePause_C.DefaultMenu = DefaultMenu;
		// Must come after LevelRequireTime is set above, or BeatTime would take the previous
		// level's value.
		BeatTime = LevelRequireTime;
	}
	public virtual void Start()
	{
		SysDeviceScreenWidth = Screen.width;
		SysDeviceScreenHeight = Screen.height;
		// Width and height are stored as floats first so the division keeps its fraction; 1920 by
		// 1080 gives about 1.78 rather than the integer 1.
		SysScreenRatio = SysDeviceScreenWidth / SysDeviceScreenHeight;
		print( "UnloadResources" );
		Resources.UnloadUnusedAssets();
		// Styles 1 to 5 read the same six upgrade keys under prefixes A to E. Any other stored
		// value, including 0 when no style was saved, leaves the six focus statics with the values
		// they already held.
		PlayerStyle = PlayerPrefs.GetInt( "PlayerStyle" );
		if ( PlayerStyle == 1 )
		{
			PlayerFocusSlowLV = PlayerPrefs.GetInt( "PlayerStyleA_PowerSlowLevel" );
			PlayerFocusSlowEnergyLV = PlayerPrefs.GetInt( "PlayerStyleA_PowerSlowTimerLevel" );
			PlayerFocusSlowEnergyRecoverLV = PlayerPrefs.GetInt( "PlayerStyleA_PowerSlowRecoverLevel" );
			PlayerFocusSpringLV = PlayerPrefs.GetInt( "PlayerStyleA_PowerFastLevel" );
			PlayerFocusSpringEnergyLV = PlayerPrefs.GetInt( "PlayerStyleA_PowerFastTimerLevel" );
			PlayerFocusSpringEnergyRecoverLV = PlayerPrefs.GetInt( "PlayerStyleA_PowerFastRecoverLevel" );
		}
		if ( PlayerStyle == 2 )
		{
			PlayerFocusSlowLV = PlayerPrefs.GetInt( "PlayerStyleB_PowerSlowLevel" );
			PlayerFocusSlowEnergyLV = PlayerPrefs.GetInt( "PlayerStyleB_PowerSlowTimerLevel" );
			PlayerFocusSlowEnergyRecoverLV = PlayerPrefs.GetInt( "PlayerStyleB_PowerSlowRecoverLevel" );
			PlayerFocusSpringLV = PlayerPrefs.GetInt( "PlayerStyleB_PowerFastLevel" );
			PlayerFocusSpringEnergyLV = PlayerPrefs.GetInt( "PlayerStyleB_PowerFastTimerLevel" );
			PlayerFocusSpringEnergyRecoverLV = PlayerPrefs.GetInt( "PlayerStyleB_PowerFastRecoverLevel" );
		}
		if ( PlayerStyle == 3 )
		{
			PlayerFocusSlowLV = PlayerPrefs.GetInt( "PlayerStyleC_PowerSlowLevel" );
			PlayerFocusSlowEnergyLV = PlayerPrefs.GetInt( "PlayerStyleC_PowerSlowTimerLevel" );
			PlayerFocusSlowEnergyRecoverLV = PlayerPrefs.GetInt( "PlayerStyleC_PowerSlowRecoverLevel" );
			// Style C reads one level higher on the fast power than is stored: a saved 2 becomes
			// 3. Styles D and E add 1 to other upgrades in the same way.
			PlayerFocusSpringLV = PlayerPrefs.GetInt( "PlayerStyleC_PowerFastLevel" ) + 1;
			PlayerFocusSpringEnergyLV = PlayerPrefs.GetInt( "PlayerStyleC_PowerFastTimerLevel" );
			PlayerFocusSpringEnergyRecoverLV = PlayerPrefs.GetInt( "PlayerStyleC_PowerFastRecoverLevel" );
		}
		if ( PlayerStyle == 4 )
		{
			PlayerFocusSlowLV = PlayerPrefs.GetInt( "PlayerStyleD_PowerSlowLevel" ) + 1;
			PlayerFocusSlowEnergyLV = PlayerPrefs.GetInt( "PlayerStyleD_PowerSlowTimerLevel" );
			PlayerFocusSlowEnergyRecoverLV = PlayerPrefs.GetInt( "PlayerStyleD_PowerSlowRecoverLevel" );
			PlayerFocusSpringLV = PlayerPrefs.GetInt( "PlayerStyleD_PowerFastLevel" );
			PlayerFocusSpringEnergyLV = PlayerPrefs.GetInt( "PlayerStyleD_PowerFastTimerLevel" );
			PlayerFocusSpringEnergyRecoverLV = PlayerPrefs.GetInt( "PlayerStyleD_PowerFastRecoverLevel" );
		}
		if ( PlayerStyle == 5 )
		{
			PlayerFocusSlowLV = PlayerPrefs.GetInt( "PlayerStyleE_PowerSlowLevel" );
			PlayerFocusSlowEnergyLV = PlayerPrefs.GetInt( "PlayerStyleE_PowerSlowTimerLevel" );
			PlayerFocusSlowEnergyRecoverLV = PlayerPrefs.GetInt( "PlayerStyleE_PowerSlowRecoverLevel" ) + 1;
			PlayerFocusSpringLV = PlayerPrefs.GetInt( "PlayerStyleE_PowerFastLevel" );
			PlayerFocusSpringEnergyLV = PlayerPrefs.GetInt( "PlayerStyleE_PowerFastTimerLevel" );
			PlayerFocusSpringEnergyRecoverLV = ( PlayerPrefs.GetInt( "PlayerStyleE_PowerFastRecoverLevel" ) + 1 );
		}
		// Reset first so that a level whose next level is not listed below runs with a modifier of
		// 0.
		CubeMotor.ModSpeed = 0;
		// The modifier rises by 8 for each step of the next level's number, from -100 for "LV_002"
		// to -12 for "LV_013"; "LV_005", for example, gives -76.
		if ( NextLevel == "LV_002" )
		{
			CubeMotor.ModSpeed = -100;
			// TutorialModFCN runs after the style block above, so its fixed levels replace the
			// ones just read from PlayerPrefs.
			TutorialModFCN();
		}
		if ( NextLevel == "LV_003" )
		{
			CubeMotor.ModSpeed = -92;
			TutorialModFCN();
		}
		if ( NextLevel == "LV_004" )
		{
			CubeMotor.ModSpeed = -84;
			TutorialModFCN();
		}
		if ( NextLevel == "LV_005" )
		{
			CubeMotor.ModSpeed = -76;
			TutorialModFCN();
		}
		if ( NextLevel == "LV_006" )
		{
			CubeMotor.ModSpeed = -68;
			TutorialModFCN();
		}
		if ( NextLevel == "LV_007" )
		{
			CubeMotor.ModSpeed = -60;
			TutorialModFCN();
		}
		// From here on no TutorialModFCN call is made, so the player's own upgrade levels stay in
		// effect.
		if ( NextLevel == "LV_008" )
		{
			CubeMotor.ModSpeed = -52;
		}
		if ( NextLevel == "LV_009" )
		{
			CubeMotor.ModSpeed = -44;
		}
		if ( NextLevel == "LV_010" )
		{
			CubeMotor.ModSpeed = -36;
		}
		if ( NextLevel == "LV_011" )
		{
			CubeMotor.ModSpeed = -28;
		}
		if ( NextLevel == "LV_012" )
		{
			CubeMotor.ModSpeed = -20;
		}
		if ( NextLevel == "LV_013" )
		{
			CubeMotor.ModSpeed = -12;
		}
	}
	public virtual void Update()
	{
	}
	/// <summary>
	/// Sets all six focus upgrade levels and InGameLifeCount.LifeCount to 5, whatever the player
	/// owns. It is called from Start only for the six levels whose next level is "LV_002" to
	/// "LV_007".
	/// </summary>
	public virtual void TutorialModFCN()
	{
		PlayerFocusSlowLV = 5;
		PlayerFocusSlowEnergyLV = 5;
		PlayerFocusSlowEnergyRecoverLV = 5;
		PlayerFocusSpringLV = 5;
		PlayerFocusSpringEnergyLV = 5;
		PlayerFocusSpringEnergyRecoverLV = 5;
		InGameLifeCount.LifeCount = 5;
		print( "TUTORIAL MOD" );
	}
	/// <summary>
	/// Keeps MessageOn true for one second; a second run that starts while one is waiting is cut
	/// short when the first one clears the flag.
	/// </summary>
	public virtual IEnumerator MessageOnDelayFCN()
	{
		MessageOn = true;
		yield return StartCoroutine( Wait.WaitForSecRealtime( 1f ) );
		MessageOn = false;
	}
	/// <summary>
	/// This and TouchDelay1S_FCN share TouchDelayBtn and differ only in the wait (0.5 s against 1
	/// s). Whichever run finishes first clears the flag for both.
	/// </summary>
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
	/// <summary>
	/// Holds TriggerDelayForExit true for 1.5 seconds and logs the flag at both ends.
	/// </summary>
	public virtual IEnumerator TriggerDelay1S_FCN()
	{
		TriggerDelayForExit = true;
		print( ( "TriggerDelay Is " ) + ( TriggerDelayForExit ) );
		yield return StartCoroutine( Wait.WaitForSecRealtime( 1.5f ) );
		TriggerDelayForExit = false;
		print( ( "TriggerDelay Is " ) + ( TriggerDelayForExit ) );
	}
	/// <summary>
	/// Reads the three completion flags that the Save_ methods write as 1 and, for each one set,
	/// asks its star object in the scene to change its texture.
	/// </summary>
	public virtual void SilverStar_FCN()
	{
		LevelPassCheck = PlayerPrefs.GetInt( LevelPassName );
		LevelBeatTimeCheck = PlayerPrefs.GetInt( LevelBeatTimeName );
		LevelCollectAllCoinsCheck = PlayerPrefs.GetInt( LevelCollectAllCoinsName );
		if ( LevelPassCheck == 1 )
		{
			// When the flag is 1, an object with this exact name and an InGameFinishedShowStar
			// component has to exist, or the lookup or the TexturePass call throws.
			InGameFinishedShowStar SilverStarA = (InGameFinishedShowStar)GameObject.Find( "OBJ_PopUpStarA" ).GetComponent( typeof( InGameFinishedShowStar ) );
			SilverStarA.TexturePass();
		}
		if ( LevelBeatTimeCheck == 1 )
		{
			InGameFinishedShowStar SilverStarB = (InGameFinishedShowStar)GameObject.Find( "OBJ_PopUpStarB" ).GetComponent( typeof( InGameFinishedShowStar ) );
			SilverStarB.TexturePass();
		}
		if ( LevelCollectAllCoinsCheck == 1 )
		{
			InGameFinishedShowStar SilverStarC = (InGameFinishedShowStar)GameObject.Find( "OBJ_PopUpStarC" ).GetComponent( typeof( InGameFinishedShowStar ) );
			SilverStarC.TexturePass();
		}
	}
}
