/*
 * Runs the end-of-level sequence when something enters this goal's trigger. Start spawns the
 * goal's ripple and circle effects. OnTriggerEnter starts the ReachGoalFCN coroutine if at least
 * one life remains. That coroutine plays sounds, freezes the character, saves the level pass and
 * any earned stars, waits, then removes the in-game controls and turns on the finished screen. It
 * reaches other scripts by finding scene objects by name, and shares static flags with them
 * (HitGoal, SpanLock, GameFinished, and flags on CubeMotor and the display classes), so every
 * named object must exist when the coroutine reaches it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGameFinishedTrigger : MonoBehaviour{

	/// <summary>
	/// InstantiateOBJ is spawned by FX_RingFCN when the goal is reached; InstantiateOBJ01 is
	/// spawned one second later by TouchDownRingFCN.
	/// </summary>
	public
	GameObject InstantiateOBJ;
	public
	GameObject InstantiateOBJ01;

	/// <summary>
	/// Both effect prefabs are spawned once, in Start, at the trigger's position and rotation.
	/// </summary>
	public
	GameObject InstantiateOBJ_FX_Ripple;
	public
	GameObject InstantiateOBJ_FX_Circle;

	public
	bool GamePaused;


	/// <summary>
	/// Static flags belong to the class, not to this instance, so other scripts read and write them
	/// without a reference.
	/// </summary>
	[System.NonSerialized]
	public static bool GameFinished;
	/// <summary>
	/// SpanLock is true from the moment the goal is reached until the sequence has finished its
	/// second wait.
	/// </summary>
	[System.NonSerialized]
	public static bool SpanLock;
	/// <summary>
	/// HitGoal is cleared in Start and set when the goal is reached, so a value left over from an
	/// earlier scene is reset.
	/// </summary>
	[System.NonSerialized]
	public static bool HitGoal;
	[System.NonSerialized]
	public static int AdMobRepeatCount;

	/// <summary>
	/// Counts the stars earned in this run. Passing the level gives one, beating the time gives a
	/// second, and collecting every coin gives a third. Start resets it to 0.
	/// </summary>
	public int GoalBannerLevel;



	void Start () {
		// The ripple is lowered by 0.3 from the trigger's height: a trigger at y = 1.0 puts it at
		// 0.7. The circle below has its y set to a fixed 0.5, whatever the trigger's height.
		GameObject NewOBJ_FX_Ripple = Instantiate(InstantiateOBJ_FX_Ripple,transform.position,transform.rotation) as GameObject;
		Vector3 ripplePosition = NewOBJ_FX_Ripple.transform.position;
		ripplePosition.y -= 0.3f;
		NewOBJ_FX_Ripple.transform.position = ripplePosition;
		NewOBJ_FX_Ripple.name = "FX_RingRipple";
		GameObject NewOBJ_FX_Circle = Instantiate(InstantiateOBJ_FX_Circle,transform.position,transform.rotation) as GameObject;
		Vector3 circlePosition = NewOBJ_FX_Circle.transform.position;
		circlePosition.y = 0.5f;
		NewOBJ_FX_Circle.transform.position = circlePosition;
		HitGoal = false;
		GoalBannerLevel = 0;
	}


	void Update () {
	}


	public void FX_RingFCN()
	{
		GameObject NewOBJ_RingA = Instantiate(InstantiateOBJ,transform.position,transform.rotation) as GameObject;
		NewOBJ_RingA.name = "FX_RingA";

	}


	void OnTriggerEnter(Collider col){
		// Reaching the goal counts only while at least one life is left; with LifeCount at 0
		// nothing happens.
		if(InGameLifeCount.LifeCount >= 1) StartCoroutine(ReachGoalFCN());
	}


	public IEnumerator ReachGoalFCN(){

		//*****************
		//***** PLAY
		Action_InGameSound AudioPlay = GameObject.Find ("Main Camera").GetComponent<Action_InGameSound>();
		AudioPlay.SoundReachGoalDing();
		StartCoroutine(AudioPlay.SoundReachGoal());


		//****************
		//***** NEXT BTN
		InGamePause_B ReplaceNextLevelIcon = GameObject.Find ("OBJ_UIBtn_NextLevel").GetComponent<InGamePause_B>();
		ReplaceNextLevelIcon.NextLevelTexture();


		//*****************
		//***** TRIGGERS
		HitGoal   = true;
		SpanLock  = true;
		// The finishing time is stored here because the time comparisons for the second star read
		// it.
		InGameFinishedDisplayRecordTime.NewTimeRecord = CubeMotor.guiTime;
		

		//*******************
		//***** CUBE MOTOR
		CubeMotor.CanMove = false;
		// Movement is disabled before the rigidbody is reset, so player input does not move the
		// character again straight away.
		CubeMotor CubeMotorOBJ = GameObject.Find ("Action Main Character").GetComponent<CubeMotor>();
		CubeMotorOBJ.RigidbodyResetFCN();
		CubeMotor.LiveTimeMsg = false;
		//*********************
		//***** PARTICLE C
		FX_RingFCN();
		// Started without yield, so its one-second delay runs alongside this coroutine's own
		// two-second wait.
		StartCoroutine( TouchDownRingFCN() );


		//***** FLASH BLIND WHITE & RESTORE 
		GameObject objaWhite = GameObject.Find ("InGamePureWhite01");
		InGameShockWhite objaScriptWhite = objaWhite.GetComponent<InGameShockWhite>();
		StartCoroutine(objaScriptWhite.WhiteInanOut());


		Debug.Log("STAR 1 OK : Save LEVEL PASS to PlayerPrefs");
		ActionInGameInfoSetup SaveDataA = GameObject.Find ("Action Game Information").GetComponent<ActionInGameInfoSetup>();
		// Reaching the goal earns the first star, so GoalBannerLevel is at least 1 from here on in
		// this run.
		SaveDataA.Save_LevelPass();
		GoalBannerLevel++;


		//*******************
		//***** ARCADE MODE

		if(CubeMotor.GameMode == 1 &&  ActionInGameInfoSetup.LevelRequireTime > InGameFinishedDisplayRecordTime.NewTimeRecord )
		{
			// Arcade mode (GameMode 1) awards the time star for finishing under the required time:
			// required 60 and recorded 45 earns it.
			Debug.Log("STAR 2 OK : Save BEAT TIME to PlayerPrefs");		
			ActionInGameInfoSetup SaveDataB = GameObject.Find ("Action Game Information").GetComponent<ActionInGameInfoSetup>();
			SaveDataB.Save_BeatTime();
			GoalBannerLevel++;
		}


		//*******************
		//***** CLASSIC MODE

		if(CubeMotor.GameMode == 2 &&  ActionInGameInfoSetup.LevelRequireTime < InGameFinishedDisplayRecordTime.NewTimeRecord )
		{
			// Classic mode (GameMode 2) uses the opposite comparison: required 60 and recorded 75
			// earns the star. Equal times earn nothing in either mode.
			Debug.Log("STAR 2 OK : Save BEAT TIME to PlayerPrefs");		
			ActionInGameInfoSetup SaveDataClassicB = GameObject.Find ("Action Game Information").GetComponent<ActionInGameInfoSetup>();
			SaveDataClassicB.Save_BeatTime();
			GoalBannerLevel++;
		}



		//*******************
		//***** BOTH MODES

		if(ActionInGameInfoSetup.TotalCoinsCollectedInLevel == ActionInGameInfoSetup.TotalCoinsNumberInLevel)
		{
			// The test is equality, so a level with 0 coins and 0 collected also earns this star.
			Debug.Log("STAR 3 OK : Save COLLECT ALL COINS to PlayerPrefs");		
			ActionInGameInfoSetup SaveDataC = GameObject.Find ("Action Game Information").GetComponent<ActionInGameInfoSetup>();
			SaveDataC.Save_CollectAllCoins();
			GoalBannerLevel++;
		}


		//****************
		//***** CRYSTAL
		ActionInGameInfoSetup SaveCrystalData = GameObject.Find ("Action Game Information").GetComponent<ActionInGameInfoSetup>();
		// Crystals are saved on every goal, whatever the star count.
		SaveCrystalData.SaveCollectedCrystals();


		//***************
		//***** WAIT
		yield return StartCoroutine (Wait.WaitForSecRealtime(2.0f));


		//*******************
		//***** STAR UPDATE
		InGameFinishedTitleA StarLevelA = GameObject.Find ("OBJ_UI_PauseTitleA").GetComponent<InGameFinishedTitleA>();
		InGameFinishedTitleB StarLevelB = GameObject.Find ("OBJ_UI_PauseTitleB").GetComponent<InGameFinishedTitleB>();

		// In a single run the value is 1 to 3. Each value shows one matching star set on both
		// title objects.
		if(GoalBannerLevel == 1){StarLevelA.Star1(); StarLevelB.Star1();}
		if(GoalBannerLevel == 2){StarLevelA.Star2(); StarLevelB.Star2();}
		if(GoalBannerLevel == 3){StarLevelA.Star3(); StarLevelB.Star3();}


		//****************
		//***** TRIGGERS
		CubeMotor.ShowTimeMsg = false;


		//*********************************
		//***** FINISHED MESSAGE BACKGROUND
		InGameObjUIDisplay ScriptBackgroundLeftOn = GameObject.Find ("OBJ_UI_FinishedBackgroundLeft").GetComponent<InGameObjUIDisplay>();
		ScriptBackgroundLeftOn.TextureOn();
		InGameObjUIDisplay ScriptBackgroundRightOn = GameObject.Find ("OBJ_UI_FinishedBackgroundRight").GetComponent<InGameObjUIDisplay>();
		ScriptBackgroundRightOn.TextureOn();



		//****************************
		//***** DESTROY LEFT & RIGHT
		InGameBtn_Left_Right_Display DestroyLeftBtn = GameObject.Find ("InGameBtn_Left_Obj").GetComponent<InGameBtn_Left_Right_Display>();
		// The left and right controls are removed once the star display is set.
		DestroyLeftBtn.DestroyFCN();
		InGameBtn_Left_Right_Display DestroyRightBtn = GameObject.Find ("InGameBtn_Right_Obj").GetComponent<InGameBtn_Left_Right_Display>();
		DestroyRightBtn.DestroyFCN();



		//****************************
		//***** DESTROY PAUSE & CALIBRATE
		InGameBtn_Pause DisablePauseBtn = GameObject.Find ("OBJ_UIBtnAlwaysOn_Pause").GetComponent<InGameBtn_Pause>();
		DisablePauseBtn.DestroyFCN();
		BtnCalibrate DisableCalibrateBtn = GameObject.Find ("OBJ_UIBtnAlwaysOn_Calibtation").GetComponent<BtnCalibrate>();
		DisableCalibrateBtn.DestroyFCN();



		//*******************
		//***** DESTROY ME
		Object_Character.DestroyMe = true;
		Grinder_Loop.DestroyMe     = true;
		Level_Looping.DestroyMe    = true;


		//********************
		//***** ADMOB REPEAT
		int RemoveAD = PlayerPrefs.GetInt("RemoveAD");
		// The ad count runs only while the stored RemoveAD value is 0. HitGoalCount persists
		// between sessions: with SYSAdMobRepeatCount at 3, the first two goals only raise it, and
		// the third resets it to 0, lowers the stored death counter by one and shows an
		// interstitial.
		if(RemoveAD == 0)
		{
			int HitGoalCount = PlayerPrefs.GetInt("HitGoalCount");
			HitGoalCount ++;
			PlayerPrefs.SetInt("HitGoalCount",HitGoalCount);
			Debug.Log ("HitGoalCount = "+ HitGoalCount);
			if(HitGoalCount >= ActionInGameInfoSetup.SYSAdMobRepeatCount)
			{
				Debug.Log ("RESET HitGoal Count to 0 and RETRY count -1 ");
				PlayerPrefs.SetInt("HitGoalCount",0);
				int PlayerDeathCounter = PlayerPrefs.GetInt("PlayerDeathCountForAdMobInterstitial");
				PlayerDeathCounter--;
				PlayerPrefs.SetInt("PlayerDeathCountForAdMobInterstitial",PlayerDeathCounter);
				Debug.Log("Calling AdMobInterstitial");
				InGameLifeCount CallingInterstitial = GameObject.Find ("Action Main Character").GetComponent<InGameLifeCount>();
				CallingInterstitial.DisplayAdMobInterstitialFCN();
			}
		}





		//****************
		//***** RETURN
		PowerUpDisplaySlow.PowerUpSlowNum      = -999;
		PowerUpDisplaySpeed.PowerUpSpeedNum    = -999;


		//******************
		//***** RESET POP
		PopUpMessageBTN_MultiLanguage ScriptMessageText = GameObject.Find ("Prefab_Multi_PopUpMessageText").GetComponent<PopUpMessageBTN_MultiLanguage>();
		// Each of the three pop-up buttons gets the same Btn_Mod_FCN call.
		ScriptMessageText.Btn_Mod_FCN();
		PopUpMessageBTN_MultiLanguage ScriptMessageOK = GameObject.Find ("Prefab_Multi_PopUpMessageOK").GetComponent<PopUpMessageBTN_MultiLanguage>();
		ScriptMessageOK.Btn_Mod_FCN();
		PopUpMessageBTN_MultiLanguage ScriptMessageLater = GameObject.Find ("Prefab_Multi_PopUpMessageLater").GetComponent<PopUpMessageBTN_MultiLanguage>();
		ScriptMessageLater.Btn_Mod_FCN();


		// A second pause separates the teardown above from the finished screen below.
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.7f));




		//*******************
		//***** FINISHED
		CubeMotorOBJ.PositionResetFCN();
		GameFinished = true;
		SpanLock   = false;
		InGameFinishedDisplayBeatTime.LvTimeMsg = true;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = true;



		//****************
		//***** OVERLAY
		InGamePauseBackground ScriptA = GameObject.Find ("OBJ_UI_BlackBackground").GetComponent<InGamePauseBackground>();
		// The dark overlay fades in behind the result widgets that are turned on next.
		StartCoroutine(ScriptA.FadeIn());



		//********************
		//***** QUBE ICON ON
		InGameObjUIDisplay ScriptQubeOn = GameObject.Find ("OBJ_QubeIcon").GetComponent<InGameObjUIDisplay>();
		ScriptQubeOn.TextureOn();



		//**************************
		//***** PLAYER'S COIN ON
		InGameFinishedDisplayPlayerCoins.ShowGUI   = true;


		//**************************
		//***** STAGE NUMBER ON
		InGameFinishedDisplayStageNumber.CodeOn = true;

		
		//**************************
		//***** LOCK PAUSED
		InGameBtn_Pause.LockPaused = true;




		//*********************
		//***** DOTS ON
		InGameObjUIDisplay ShowDotsA = GameObject.Find ("OBJ_UI_DotsUpper").GetComponent<InGameObjUIDisplay>();
		ShowDotsA.TextureOn();
		InGameObjUIDisplay ShowDotsB = GameObject.Find ("OBJ_UI_DotsMiddle").GetComponent<InGameObjUIDisplay>();
		ShowDotsB.TextureOn();
		InGameObjUIDisplay ShowDotsC = GameObject.Find ("OBJ_UI_DotsLower").GetComponent<InGameObjUIDisplay>();
		ShowDotsC.TextureOn();


		//**********************
		//***** TITLE TEXT ON
		InGameFinishedTitleA ShowTitleA = GameObject.Find ("OBJ_UI_PauseTitleA").GetComponent<InGameFinishedTitleA>();
		ShowTitleA.TextureOn();
		InGameFinishedTitleB ShowTitleB = GameObject.Find ("OBJ_UI_PauseTitleB").GetComponent<InGameFinishedTitleB>();
		ShowTitleB.TextureOn();


		//****************
		//***** BEST TIME
		InGameObjUIDisplayMultiPictures ShowBestTimeTextA = GameObject.Find ("OBJ_PopUpBestTime").GetComponent<InGameObjUIDisplayMultiPictures>();
		ShowBestTimeTextA.TextureOn();



		//*********************
		//***** STAR MESSAGE
		InGameFinishedShowStar ShowStarA = GameObject.Find ("OBJ_PopUpStarA").GetComponent<InGameFinishedShowStar>();
		InGameFinishedShowStar ShowStarB = GameObject.Find ("OBJ_PopUpStarB").GetComponent<InGameFinishedShowStar>();
		InGameFinishedShowStar ShowStarC = GameObject.Find ("OBJ_PopUpStarC").GetComponent<InGameFinishedShowStar>();
		// Star C's ShowResultD starts before the star textures are turned on. The A, B and C
		// result coroutines start after them.
		StartCoroutine(ShowStarC.ShowResultD());
		ShowStarA.TextureOn();
		ShowStarB.TextureOn();
		ShowStarC.TextureOn();


		StartCoroutine(ShowStarA.ShowResultA());
		StartCoroutine(ShowStarB.ShowResultB());
		StartCoroutine(ShowStarC.ShowResultC());


		//******************************
		//***** YOU HAVE COLLECTED
		InGameFinishedShowText ShowTextA = GameObject.Find ("OBJ_UI_TextA").GetComponent<InGameFinishedShowText>();
		InGameFinishedShowText ShowTextB = GameObject.Find ("OBJ_UI_TextB").GetComponent<InGameFinishedShowText>();
		InGameFinishedShowText ShowTextC = GameObject.Find ("OBJ_UI_TextC").GetComponent<InGameFinishedShowText>();

		ShowTextA.TextureOn();
		ShowTextB.TextureOn();
		ShowTextC.TextureOn();

		StartCoroutine(ShowTextA.ShowResultA());
		StartCoroutine(ShowTextB.ShowResultB());
		StartCoroutine(ShowTextC.ShowResultC());



		//*******************************
		//***** NEW RECORD MESSAGE ON
		InGameFinishedDisplayRecordTime PopUpNewRecord = GameObject.Find ("OBJ_PopUpStarB").GetComponent<InGameFinishedDisplayRecordTime>();
		// The record pop-up depends on the mode; a GameMode other than 1 or 2 shows neither.
		if(CubeMotor.GameMode == 1) StartCoroutine (PopUpNewRecord.ShowArcadeFCN());
		if(CubeMotor.GameMode == 2) StartCoroutine (PopUpNewRecord.ShowClassicFCN());


		//**********************
		//***** BUTTON TURN ON
		GameObject TrunOnBtnReseart = GameObject.Find ("OBJ_UIBtn_Restart");
		// Restart, back to menu and next level are turned on last, after the result display has
		// started.
		TrunOnBtnReseart.GetComponent<InGamePause_A>().BtnOn();

		GameObject TrunOnBtnBack = GameObject.Find ("OBJ_UIBtn_BackToMenu");
		TrunOnBtnBack.GetComponent<InGamePause_C>().BtnOn();

		GameObject TrunOnBtnNext = GameObject.Find ("OBJ_UIBtn_NextLevel");
		TrunOnBtnNext.GetComponent<InGamePause_B>().BtnOn();


		//****************
		//***** PAUSED
		InGamePaused();




	}


	/// <summary>
	/// Sets both this component's flag and the static flag on InGameMenu, so scripts can see the
	/// pause through either one.
	/// </summary>
	public void InGamePaused(){
		GamePaused = true;
		InGameMenu.GamePaused = true;
	}




	/// <summary>
	/// Spawns the expanding effect one second after the goal, under a fixed name that other code
	/// can find it by.
	/// </summary>
	public IEnumerator TouchDownRingFCN(){
		yield return StartCoroutine (Wait.WaitForSecRealtime(1.0f));
		GameObject NewOBJB_Ripple = Instantiate(InstantiateOBJ01,transform.position,transform.rotation) as GameObject;
		NewOBJB_Ripple.name = "InstantiateOBJ_FX_Expand";
	}
}
