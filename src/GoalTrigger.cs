/*
 * Runs the level-complete sequence when a collider enters this object's trigger while the life
 * count is at least one. It plays the goal sounds and ring effects, stops the character, and saves
 * the level-pass, beat-time and all-coins results, counting one star for each. After a two-second
 * wait it shows the star banner, removes the play controls, counts goals toward an interstitial
 * ad, and after another 0.7 seconds sets the finished flags, starts the result animations and
 * pauses. The static flags are shared with other scripts, and Start resets only HitGoal.
 */
using UnityEngine;
using System.Collections;

public class GoalTrigger : MonoBehaviour
{
    /// <summary>
    /// Becomes true only at the end of the goal sequence, after the 0.7 second wait; Start does not
    /// reset it.
    /// </summary>
    [System.NonSerialized]
    public static bool GameFinished;

    /// <summary>
    /// True from the moment the goal is hit until the 0.7 second wait ends, covering the whole
    /// banner and ad phase.
    /// </summary>
    [System.NonSerialized]
    public static bool SpanLock;

    /// <summary>
    /// Reset to false in Start and set true as soon as a goal is accepted.
    /// </summary>
    [System.NonSerialized]
    public static bool HitGoal;

    [System.NonSerialized]
    public static int AdMobRepeatCount;

    /// <summary>
    /// Spawned by FX_RingFCN at the moment of the goal and renamed "FX_RingA".
    /// </summary>
    public GameObject InstantiateOBJ;
    /// <summary>
    /// Spawned one second after the goal by TouchDownRingFCN.
    /// </summary>
    public GameObject InstantiateOBJ01;

    /// <summary>
    /// Spawned once in Start, then lowered 0.3 units below the trigger.
    /// </summary>
    public GameObject InstantiateOBJ_FX_Ripple;
    public GameObject InstantiateOBJ_FX_Circle;

    public bool GamePaused;

    /// <summary>
    /// Star count for the current finish, from 0 up to 3; the level-pass step always adds the first
    /// star.
    /// </summary>
    public int GoalBannerLevel;

    public void Start()
    {
        var NewOBJA_Ripple = Instantiate(InstantiateOBJ_FX_Ripple,transform.position,transform.rotation) as GameObject;
        Vector3 RipplePosition = NewOBJA_Ripple.transform.position;
        // Lowers only the y component, so the ripple sits 0.3 units under the trigger's own
        // position.
        RipplePosition.y = RipplePosition.y -0.3f;
        NewOBJA_Ripple.transform.position = RipplePosition;
        NewOBJA_Ripple.name = "FX_RingRipple";

        var NewOBJB_Ripple = Instantiate(InstantiateOBJ_FX_Circle,transform.position,transform.rotation) as GameObject;

		HitGoal = false;
        GoalBannerLevel =0;
	}

	public void Update()
	{
	}

	public void FX_RingFCN()
	{
		var NewOBJ_FCN = Instantiate(InstantiateOBJ,transform.position,transform.rotation)as GameObject;
		NewOBJ_FCN.name = "FX_RingA";

	}

	public IEnumerator OnTriggerEnter (Collider col)
	{
		// With no lives left the coroutine does nothing at all, so a collider arriving after the
		// last life is lost finishes nothing.
		if(InGameLifeCount.LifeCount >= 1)
		{
			Action_InGameSound AudioPlay = GameObject.Find ("Main Camera").GetComponent(typeof(Action_InGameSound)) as Action_InGameSound;
			AudioPlay.SoundReachGoalDing();
			StartCoroutine(AudioPlay.SoundReachGoal());

            //*Next Level Icon Change
            InGamePause_B ReplaceNextLevelIcon = GameObject.Find ("OBJ_UIBtn_NextLevel").GetComponent(typeof(InGamePause_B)) as InGamePause_B;
            ReplaceNextLevelIcon.NextLevelTexture();

            // Both flags are raised before any wait, so other scripts see the goal within the same
            // frame.
            HitGoal = true;
			SpanLock = true;

			// The timer is copied before movement stops, so this value is what the star-2 check
			// and the record display use.
			InGameFinishedDisplayRecordTime.NewTimeRecord = CubeMotor.guiTime;
		
			CubeMotor.CanMove = false;

			var RigidbodyVelocityReset = GameObject.Find ("Action Main Character");
			// Clears the character's rigidbody motion through its CubeMotor, after CanMove has
			// already been switched off.
			RigidbodyVelocityReset.GetComponent<CubeMotor>().RigidbodyResetFCN();
			CubeMotor.LiveTimeMsg = false;

			// The first ring appears now; TouchDownRingFCN is started but not awaited, so its
			// second effect lands one second later while this sequence goes on.
			FX_RingFCN();
			StartCoroutine(TouchDownRingFCN());
			
			//White Screen Control
			var objaWhite = GameObject.Find("InGamePureWhite01");
			var objaScriptWhite = objaWhite.GetComponent(typeof(InGameShockWhite)) as InGameShockWhite;
			StartCoroutine(objaScriptWhite.WhiteInanOut());

			print("STAR 1 OK : Save LEVEL PASS to PlayerPrefs");
			// Passing the level always saves and earns the first star.
			ActionInGameInfoSetup SaveDataA = GameObject.Find ("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup)) as ActionInGameInfoSetup;
			SaveDataA.Save_LevelPass();
            GoalBannerLevel = GoalBannerLevel +1;
		
			// A star is earned only when the recorded time is strictly below the required time.
			// For example, required 30 and record 28.5 gives 30 <= 28.5, which is false, so the
			// negated test passes; a record of exactly 30 earns no star.
			if(!(ActionInGameInfoSetup.LevelRequireTime <= InGameFinishedDisplayRecordTime.NewTimeRecord))
			{
				print("STAR 2 OK : Save BEAT TIME to PlayerPrefs");
				ActionInGameInfoSetup SaveDataB = GameObject.Find ("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup)) as ActionInGameInfoSetup;
				SaveDataB.Save_BeatTime();	
                GoalBannerLevel = GoalBannerLevel +1;
			}

			// A level with 10 coins needs all 10 collected; 9 of 10 earns nothing here.
			if(ActionInGameInfoSetup.TotalCoinsCollectedInLevel == ActionInGameInfoSetup.TotalCoinsNumberInLevel)
			{
				print("STAR 3 OK : Save COLLECT ALL COINS to PlayerPrefs");
				ActionInGameInfoSetup SaveDataC = GameObject.Find ("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup)) as ActionInGameInfoSetup;
				SaveDataC.Save_CollectAllCoins();
                GoalBannerLevel = GoalBannerLevel +1;
			}

            ActionInGameInfoSetup SaveCrystalData = GameObject.Find ("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup)) as ActionInGameInfoSetup;
            // Crystals are saved whatever the star count is.
            SaveCrystalData.SaveCollectedCrystals();

			//Wait 2 Seconds before FinishedGUI display
			yield return StartCoroutine(Wait.WaitForSecRealtime(2.0f));

			//BannerTitle - StarLevel Sign
			InGameFinishedTitleA StarLevelA = GameObject.Find ("OBJ_UI_PauseTitleA").GetComponent(typeof(InGameFinishedTitleA)) as InGameFinishedTitleA;
			InGameFinishedTitleB StarLevelB = GameObject.Find ("OBJ_UI_PauseTitleB").GetComponent(typeof(InGameFinishedTitleB)) as InGameFinishedTitleB;
			// Only 1, 2 and 3 are handled; since the first star is always added, the count is
			// already at least 1 here.
			if(GoalBannerLevel == 1)
			{
				StarLevelA.Star1();
				StarLevelB.Star1();		
			}
			
			if(GoalBannerLevel == 2)
			{
				StarLevelA.Star2();
				StarLevelB.Star2();		
			}

			if(GoalBannerLevel == 3)
			{
				StarLevelA.Star3();
				StarLevelB.Star3();		
			}

				CubeMotor.ShowTimeMsg = false;

			InGameObjUIDisplay ScriptBackgroundLeftOn = GameObject.Find ("OBJ_UI_FinishedBackgroundLeft").GetComponent(typeof(InGameObjUIDisplay)) as InGameObjUIDisplay;
			ScriptBackgroundLeftOn.TextureOn();

			InGameObjUIDisplay ScriptBackgroundRightOn = GameObject.Find ("OBJ_UI_FinishedBackgroundRight").GetComponent(typeof(InGameObjUIDisplay)) as InGameObjUIDisplay;
			ScriptBackgroundRightOn.TextureOn();

			// The left and right steering buttons and the pause and calibrate buttons are removed
			// before the finished screen appears.
			InGameBtn_Left_Right_Display DestroyLeftBtn = GameObject.Find ("InGameBtn_Left_Obj").GetComponent(typeof(InGameBtn_Left_Right_Display)) as InGameBtn_Left_Right_Display;
			DestroyLeftBtn.DestroyFCN();
			
			InGameBtn_Left_Right_Display DestroyRightBtn = GameObject.Find ("InGameBtn_Right_Obj").GetComponent(typeof(InGameBtn_Left_Right_Display)) as InGameBtn_Left_Right_Display;
			DestroyRightBtn.DestroyFCN();
		
			InGameBtn_Pause DisablePauseBtn = GameObject.Find ("OBJ_UIBtnAlwaysOn_Pause").GetComponent(typeof(InGameBtn_Pause)) as InGameBtn_Pause;
			DisablePauseBtn.DestroyFCN();

			BtnCalibrate DisableCalibrateBtn = GameObject.Find ("OBJ_UIBtnAlwaysOn_Calibtation").GetComponent(typeof(BtnCalibrate)) as BtnCalibrate;
			DisableCalibrateBtn.DestroyFCN();

			
			// Static flags that tell the character, grinder and looping objects to remove
			// themselves.
			Object_Character.DestroyMe = true;
			Grinder_Loop.DestroyMe = true;
			Level_Looping.DestroyMe = true;

            int RemoveAD;
            // Read here and checked only after the goal counter reaches its limit.
            RemoveAD = PlayerPrefs.GetInt("RemoveAD");

            //-AdMob HitGoalCount
            int HitGoalCount;
            // GetInt returns 0 for a missing key, so the first goal ever stores 1. With
            // SYSAdMobRepeatCount at 3, the stored values run 1, 2, then 3, which resets to 0 and
            // may show an ad.
            HitGoalCount = PlayerPrefs.GetInt("HitGoalCount");
            HitGoalCount = HitGoalCount +1;

            PlayerPrefs.SetInt ("HitGoalCount", HitGoalCount);
            print ("HitGoalCount = "+HitGoalCount);
            if(HitGoalCount >= ActionInGameInfoSetup.SYSAdMobRepeatCount)
            {
                print ("Reset HitGoal Count to 0");
                HitGoalCount = 0;
                PlayerPrefs.SetInt ("HitGoalCount", HitGoalCount);

                // An ad is shown only when RemoveAD is 0; the counter is reset either way.
                if(RemoveAD == 0)
                {
                    print ("Calling AdMobInterstitial");

                    InGameLifeCount CallingInterstitial = GameObject.Find ("Action Main Character").GetComponent(typeof(InGameLifeCount)) as InGameLifeCount;
                    CallingInterstitial.DisplayAdMobInterstitialFCN();
                }
            }

			// Both power-up counters are pushed to -999 once the level ends.
			PowerUpDisplaySlow.PowerUpSlowNum = -999;
			PowerUpDisplaySpeed.PowerUpSpeedNum = -999;

			// The three pop-up message elements each get Btn_Mod_FCN before the result screen
			// opens.
			PopUpMessageBTN_MultiLanguage ScriptMessageText = GameObject.Find ("Prefab_Multi_PopUpMessageText").GetComponent(typeof(PopUpMessageBTN_MultiLanguage)) as PopUpMessageBTN_MultiLanguage;
			ScriptMessageText.Btn_Mod_FCN();
			
			PopUpMessageBTN_MultiLanguage ScriptMessageOK = GameObject.Find ("Prefab_Multi_PopUpMessageOK").GetComponent(typeof(PopUpMessageBTN_MultiLanguage)) as PopUpMessageBTN_MultiLanguage;
			ScriptMessageOK.Btn_Mod_FCN();
			
			PopUpMessageBTN_MultiLanguage ScriptMessageLater = GameObject.Find ("Prefab_Multi_PopUpMessageLater").GetComponent(typeof(PopUpMessageBTN_MultiLanguage)) as PopUpMessageBTN_MultiLanguage;
			ScriptMessageLater.Btn_Mod_FCN();


			yield return StartCoroutine(Wait.WaitForSecRealtime(0.7f));
			
				// Clearing SpanLock here closes the window that was opened when the goal was hit.
				GameFinished = true;
				SpanLock = false;

				InGameFinishedDisplayBeatTime.LvTimeMsg = true;
				InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = true;

				InGamePauseBackground ScriptA = GameObject.Find ("OBJ_UI_BlackBackground").GetComponent(typeof(InGamePauseBackground)) as InGamePauseBackground;
				StartCoroutine(ScriptA.FadeIn());

				InGameObjUIDisplay ScriptQubeOn = GameObject.Find ("OBJ_QubeIcon").GetComponent(typeof(InGameObjUIDisplay)) as InGameObjUIDisplay;
				ScriptQubeOn.TextureOn();

				InGameFinishedDisplayPlayerCoins.ShowGUI = true;

				InGameFinishedDisplayStageNumber.CodeOn = true;

				// Locks the pause button so the finished screen cannot be paused over.
				InGameBtn_Pause.LockPaused = true;
				
				InGameObjUIDisplay ShowDotsA = GameObject.Find ("OBJ_UI_DotsUpper").GetComponent(typeof(InGameObjUIDisplay)) as InGameObjUIDisplay;
				ShowDotsA.TextureOn();
				
				InGameObjUIDisplay ShowDotsB = GameObject.Find ("OBJ_UI_DotsMiddle").GetComponent(typeof(InGameObjUIDisplay)) as InGameObjUIDisplay;
				ShowDotsB.TextureOn();
				
				InGameObjUIDisplay ShowDotsC = GameObject.Find ("OBJ_UI_DotsLower").GetComponent(typeof(InGameObjUIDisplay)) as InGameObjUIDisplay;
				ShowDotsC.TextureOn();

				InGameFinishedTitleA ShowTitleA = GameObject.Find ("OBJ_UI_PauseTitleA").GetComponent(typeof(InGameFinishedTitleA)) as InGameFinishedTitleA;
				ShowTitleA.TextureOn();

				InGameFinishedTitleB ShowTitleB = GameObject.Find ("OBJ_UI_PauseTitleB").GetComponent(typeof(InGameFinishedTitleB)) as InGameFinishedTitleB;
				ShowTitleB.TextureOn();
				
				InGameObjUIDisplayMultiPictures ShowBestTimeTextA = GameObject.Find ("OBJ_PopUpBestTime").GetComponent(typeof(InGameObjUIDisplayMultiPictures)) as InGameObjUIDisplayMultiPictures;
				ShowBestTimeTextA.TextureOn();
				
				InGameFinishedShowStar ShowStarA = GameObject.Find ("OBJ_PopUpStarA").GetComponent(typeof(InGameFinishedShowStar)) as InGameFinishedShowStar;
				InGameFinishedShowStar ShowStarB = GameObject.Find ("OBJ_PopUpStarB").GetComponent(typeof(InGameFinishedShowStar)) as InGameFinishedShowStar;
				InGameFinishedShowStar ShowStarC = GameObject.Find ("OBJ_PopUpStarC").GetComponent(typeof(InGameFinishedShowStar)) as InGameFinishedShowStar;

				// ShowResultD on the third star is started before any star texture is turned on;
				// ShowResultA to C start only after all three are visible.
				StartCoroutine(ShowStarC.ShowResultD());

				ShowStarA.TextureOn();
				ShowStarB.TextureOn();
				ShowStarC.TextureOn();
				
			StartCoroutine(ShowStarA.ShowResultA());
			StartCoroutine(ShowStarB.ShowResultB());
			StartCoroutine(ShowStarC.ShowResultC());

			InGameFinishedShowText ShowTextA = GameObject.Find ("OBJ_UI_TextA").GetComponent(typeof(InGameFinishedShowText)) as InGameFinishedShowText;
			InGameFinishedShowText ShowTextB = GameObject.Find ("OBJ_UI_TextB").GetComponent(typeof(InGameFinishedShowText)) as InGameFinishedShowText;
			InGameFinishedShowText ShowTextC = GameObject.Find ("OBJ_UI_TextC").GetComponent(typeof(InGameFinishedShowText)) as InGameFinishedShowText;

			// As with the stars, all three texts are turned on first and their result coroutines
			// started after.
			ShowTextA.TextureOn();
			ShowTextB.TextureOn();
			ShowTextC.TextureOn();
				
			StartCoroutine(ShowTextA.ShowResultA());
			StartCoroutine(ShowTextB.ShowResultB());
			StartCoroutine(ShowTextC.ShowResultC());

			// Found by type, not by name, unlike the other UI objects.
			InGameFinishedDisplayRecordTime ShowNewRecord = GameObject.FindObjectOfType(typeof(InGameFinishedDisplayRecordTime)) as InGameFinishedDisplayRecordTime;
			StartCoroutine(ShowNewRecord.ShowArcadeFCN());

			var TrunOnBtnReseart = GameObject.Find ("OBJ_UIBtn_Restart");
			// The restart, back-to-menu and next-level buttons are enabled only at the very end,
			// after the results have started.
			TrunOnBtnReseart.GetComponent<InGamePause_A>().BtnOn();
			
			var TrunOnBtnBack = GameObject.Find ("OBJ_UIBtn_BackToMenu");
			TrunOnBtnBack.GetComponent<InGamePause_C>().BtnOn();
			
			var TrunOnBtnNext = GameObject.Find ("OBJ_UIBtn_NextLevel");
			TrunOnBtnNext.GetComponent<InGamePause_B>().BtnOn();

			// Pausing is the last step, after every UI coroutine has been started.
			InGamePaused();
		}
	}
	
	public void InGamePaused()
	{
		GamePaused = true;
		// Sets this component's flag and the static flag on InGameMenu together, so both read as
		// paused.
		InGameMenu.GamePaused = true;
	}
	
	public IEnumerator TouchDownRingFCN()
	{
		// Delays the second effect by one second after the goal, independent of the main
		// sequence's own waits.
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.0f));
		var NewOBJB_Ripple = Instantiate(InstantiateOBJ01,transform.position,transform.rotation) as GameObject;
		NewOBJB_Ripple.name = "InstantiateOBJ_FX_Expand";

	}
}
