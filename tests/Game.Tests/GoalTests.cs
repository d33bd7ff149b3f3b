/*
 * Plays level LV_015 through the console player's script commands and checks what reaching the
 * goal, the result buttons, the pop-up messages and the tutorial leave behind: PlayerPrefs values,
 * game statics, time scale, renderer textures and visibility, and log lines in Output. The
 * GameTest constructor gives each test a fresh world. PlayLevel builds the scene from Level,
 * points every Prefabs field at the blank FX prefab and appends the test's own commands. A later
 * Play or PlayLevel call in the same test continues that world, and Output keeps every earlier log
 * line.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class GoalTests : GameTest
	{
		/// <summary>Level LV_015 (arcade, 30 s to beat, next LV_016, three crystals): the objects the goal,
		/// the result buttons, the pop-ups and the tutorial find by name.</summary>
		const string Level = @"load LV_015
pref Language ENG
pref Music 1
object ""Main Camera"" Camera Action_InGameSound
tag ""Main Camera"" MainCamera
set ""Main Camera"".Action_InGameSound.AudioClick #Click
set ""Main Camera"".Action_InGameSound.AudioClickHint #ClickHint
object ""Action Game Information"" ActionInGameInfoSetup
set ""Action Game Information"".ActionInGameInfoSetup.LevelPassName LV015Pass
set ""Action Game Information"".ActionInGameInfoSetup.LevelBeatTimeName LV015BeatTime
set ""Action Game Information"".ActionInGameInfoSetup.LevelCollectAllCoinsName LV015AllCrystals
set ""Action Game Information"".ActionInGameInfoSetup.LevelRecordTimeName LV015Record
set ""Action Game Information"".ActionInGameInfoSetup.SetupLevelPassRequireTime 30
set ""Action Game Information"".ActionInGameInfoSetup.ClassicModeCountDownTime 60
set ""Action Game Information"".ActionInGameInfoSetup.AdMobRepeatCount 3
set ""Action Game Information"".ActionInGameInfoSetup.LevelLoadingTime 0.5
set ""Action Game Information"".ActionInGameInfoSetup.NextLevel LV_016
set ""Action Game Information"".ActionInGameInfoSetup.DefaultMenu Menu_Level
set ""Action Game Information"".ActionInGameInfoSetup.SetupBackToManuName LevelMenuPage
set ""Action Game Information"".ActionInGameInfoSetup.SetupBackToManuPageNumber 2
set ""Action Game Information"".ActionInGameInfoSetup.OptionPopMesssageName Tip_LV015
prefab FX
prefab AdMob_Request
prefab AdMob_Show
object ""Action Main Character"" CubeMotor InGameLifeCount Rigidbody Collider
set ""Action Main Character"".CubeMotor.GameModeInput 1
set ""Action Main Character"".InGameLifeCount.RequestAdMobInterstitial @AdMob_Request
set ""Action Main Character"".InGameLifeCount.DisplayAdMobInterstitial @AdMob_Show
object ActionGoalTrigger InGameFinishedTrigger Collider
object InGameBackground InGameBackgroundFadeInOut Renderer
object LoadingTitle InGameLoadingTitle Renderer
object LoadingProgress InGameLoadingProgress Renderer
object OBJ_UI_Calibration InGameCalibration Renderer GUITexture
object OBJ_UI_Calibration_BlackBackground InGamePauseBackground Renderer
object OBJ_UI_Calibration_Demo InGameObjUIDisplayCalibrateDemo Renderer
object CalibrateBtn InGameObjUIDisplayCalibrateBtn Renderer
object InGamePureWhite01 InGameShockWhite GUITexture
set InGamePureWhite01.InGameShockWhite.ShockWhite @InGamePureWhite01
object InGameBtn_Left_Obj InGameBtn_Left_Right_Display Renderer Animation
object InGameBtn_Right_Obj InGameBtn_Left_Right_Display Renderer Animation
object OBJ_UIBtnAlwaysOn_Pause InGameBtn_Pause Renderer
object OBJ_UIBtnAlwaysOn_Calibtation BtnCalibrate Renderer
object OBJ_UIBtn_Restart InGamePause_A Renderer Collider
object OBJ_UIBtn_BackToMenu InGamePause_C Renderer Collider
object OBJ_UIBtn_NextLevel InGamePause_B Renderer Collider
set OBJ_UIBtn_NextLevel.InGamePause_B.BtnTextureNext #BtnNext
object OBJ_UI_BlackBackground InGamePauseBackground Renderer
object OBJ_UI_FinishedBackgroundLeft InGameObjUIDisplay Renderer
object OBJ_UI_FinishedBackgroundRight InGameObjUIDisplay Renderer
object OBJ_UI_DotsUpper InGameObjUIDisplay Renderer
object OBJ_UI_DotsMiddle InGameObjUIDisplay Renderer
object OBJ_UI_DotsLower InGameObjUIDisplay Renderer
object OBJ_QubeIcon InGameObjUIDisplay InGameInstantiate_Offset Renderer
object OBJ_UI_PauseTitleA InGameFinishedTitleA Renderer
set OBJ_UI_PauseTitleA.InGameFinishedTitleA.ENG_1 #Title1Star
set OBJ_UI_PauseTitleA.InGameFinishedTitleA.ENG_2 #Title2Stars
set OBJ_UI_PauseTitleA.InGameFinishedTitleA.ENG_3 #Title3Stars
object OBJ_UI_PauseTitleB InGameFinishedTitleB Renderer
object OBJ_PopUpBestTime InGameObjUIDisplayMultiPictures InGameInstantiate_Offset Renderer Animation
object OBJ_PopUpStarA InGameFinishedShowStar InGameInstantiate_Offset Renderer Animation
object OBJ_PopUpStarB InGameFinishedShowStar InGameInstantiate_Offset InGameFinishedDisplayRecordTime InGameFinishedDisplayBeatTime Renderer Animation
object OBJ_PopUpStarC InGameFinishedShowStar InGameInstantiate_Offset Renderer Animation
set OBJ_PopUpStarB.InGameFinishedShowStar.StarDark #StarDark
set OBJ_PopUpStarB.InGameFinishedShowStar.StarPass #StarPass
object OBJ_PopUpEnlargeStarA InGameObjUIDisplay Renderer Animation
object OBJ_PopUpEnlargeStarB InGameObjUIDisplay Renderer Animation
object OBJ_PopUpEnlargeStarC InGameObjUIDisplay Renderer Animation
object OBJ_UI_TextA InGameFinishedShowText Renderer
object OBJ_UI_TextB InGameFinishedShowText Renderer
object OBJ_UI_TextC InGameFinishedShowText Renderer
object OBJ_PopUpMessageBoard PopUpMessage Renderer Animation
object Prefab_Multi_PopUpMessageText PopUpMessageBTN_MultiLanguage InGameObjUIDisplay Renderer Animation
object Prefab_Multi_PopUpMessageOK PopUpMessageBTN PopUpMessageBTN_MultiLanguage Renderer Animation Collider
object Prefab_Multi_PopUpMessageLater PopUpMessageBTN PopUpMessageBTN_MultiLanguage Renderer Animation Collider
tag Prefab_Multi_PopUpMessageOK BtnD
tag Prefab_Multi_PopUpMessageLater BtnC
set Prefab_Multi_PopUpMessageOK.PopUpMessageBTN.TargetObjTag BtnD
set Prefab_Multi_PopUpMessageLater.PopUpMessageBTN.TargetObjTag BtnC
object Crystal1 OBJ_Crystal_Trigger Collider
object Crystal2 OBJ_Crystal_Trigger Collider
object Crystal3 OBJ_Crystal_Trigger Collider
";
		/// <summary>The prefab fields the level copies (rings, sparks, crystal blinks), all given the blank prefab FX.</summary>
		static readonly string[] Prefabs = { "ActionGoalTrigger.InGameFinishedTrigger.InstantiateOBJ", "ActionGoalTrigger.InGameFinishedTrigger.InstantiateOBJ01",
			"ActionGoalTrigger.InGameFinishedTrigger.InstantiateOBJ_FX_Ripple", "ActionGoalTrigger.InGameFinishedTrigger.InstantiateOBJ_FX_Circle",
			"\"Action Main Character\".CubeMotor.InstantiateSkillRingA", "\"Action Main Character\".CubeMotor.InstantiateSkillRingB", "\"Action Main Character\".CubeMotor.InstantiateSkillRingC",
			"\"Action Main Character\".CubeMotor.InstantiateSkillRingRedA", "\"Action Main Character\".CubeMotor.InstantiateSkillRingRedB", "\"Action Main Character\".CubeMotor.InstantiateSkillRingRedC",
			"\"Action Main Character\".CubeMotor.InstantiateSkillRingRedD", "Crystal1.OBJ_Crystal_Trigger.InstantiateBlink", "Crystal2.OBJ_Crystal_Trigger.InstantiateBlink",
			"Crystal3.OBJ_Crystal_Trigger.InstantiateBlink", "OBJ_QubeIcon.InGameInstantiate_Offset.InstantiateGlow",
			"OBJ_PopUpBestTime.InGameInstantiate_Offset.InstantiateGlow", "OBJ_PopUpStarA.InGameInstantiate_Offset.InstantiateGlow",
			"OBJ_PopUpStarB.InGameInstantiate_Offset.InstantiateGlow", "OBJ_PopUpStarC.InGameInstantiate_Offset.InstantiateGlow" };

		/// <summary>Loading, calibration confirmed with Space, one crystal of three, the goal about 5 s in, the results screen.</summary>
		const string Goal = "wait 1\nkey Space\nwait 2\nenter Crystal1 \"Action Main Character\"\nwait 3\nenter ActionGoalTrigger \"Action Main Character\"\nwait 3\n";

		void PlayLevel(string commands)
		{
			Play(Level + string.Join("", System.Array.ConvertAll(Prefabs, p => "set " + p + " @FX\n")) + commands);
		}

		/// <summary>
		/// Host.Find prefers an object in the scene; a missing name gives null and throws here. The
		/// names compared against are the ones written after # in the script, for example #Step4
		/// becomes "Step4".
		/// </summary>
		static string Texture(string name) { return Host.Find(name).renderer.material.mainTexture.name; }

		[Fact]
		public void ReachingTheGoalSavesStarsCrystalsAndRecordAndShowsTheResults()
		{
			// Only Crystal1 of the three crystals is entered, and the goal is reached well inside
			// the 30 s set as SetupLevelPassRequireTime. The extra four seconds let the results
			// screen finish before the checks.
			PlayLevel("pref Coins 100\n" + Goal + "wait 4");
			Assert.Equal(1, PlayerPrefs.GetInt("LV015Pass"));
			Assert.Equal(1, PlayerPrefs.GetInt("LV015BeatTime"));
			// With one crystal of three, the all-crystals key is expected never to be written.
			// Together with the pass and beat-time keys, this matches the two-star title checked
			// below.
			Assert.False(PlayerPrefs.HasKey("LV015AllCrystals"));
			// Coins start at 100 and the single crystal adds one. The classic test below, with
			// DoubleCrystalsPrefs set, expects 102 instead.
			Assert.Equal(101, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(1, PlayerPrefs.GetInt("HitGoalCount"));
			Assert.InRange(PlayerPrefs.GetFloat("LV015Record"), 4.9f, 5.2f);
			Assert.True(InGameFinishedTrigger.GameFinished);
			Assert.Equal("Title2Stars", Texture("OBJ_UI_PauseTitleA"));
			Assert.Equal("StarPass", Texture("OBJ_PopUpStarB"));
			foreach (string shown in new[] { "OBJ_PopUpStarC", "OBJ_UI_TextA", "OBJ_PopUpBestTime", "OBJ_UIBtn_Restart", "OBJ_UIBtn_NextLevel", "OBJ_UIBtn_BackToMenu" })
				Assert.True(Host.Find(shown).renderer.enabled, shown);
			// HitGoalCount goes from 0 to 1 here, below AdMobRepeatCount 3, so no interstitial is
			// expected. The next test starts at 2 and expects the ad.
			Assert.DoesNotContain("Instantiate AdMob_Show", Output.ToString());
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void ClassicGoalBeatsTimeAboveRequiredKeepsHigherRecordDoublesCrystalsAndAsksAdEveryThirdGoal()
		{
			// GameModeInput 2 switches the character to the classic mode. The stored record of 58
			// is expected to survive this run, as the higher classic value.
			PlayLevel("set \"Action Main Character\".CubeMotor.GameModeInput 2\npref Coins 100\npref DoubleCrystalsPrefs 1\npref HitGoalCount 2\npref LV015Record 58.0\n" + Goal + "wait 4");
			Assert.Equal(1, PlayerPrefs.GetInt("LV015BeatTime"));
			Assert.Equal(58f, PlayerPrefs.GetFloat("LV015Record"));
			Assert.Equal(102, PlayerPrefs.GetInt("Coins"));
			// Starting from HitGoalCount 2, this goal is the third. With AdMobRepeatCount 3 the ad
			// is shown and the counter is expected back at 0.
			Assert.Equal(0, PlayerPrefs.GetInt("HitGoalCount"));
			Assert.Contains("Instantiate AdMob_Show", Output.ToString());
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void RetryReloadsTheLevelAndBackOpensTheMenuPage()
		{
			// A death count of 3 is preset, and tapping Restart is expected both to show the
			// interstitial and to zero that count.
			PlayLevel("pref PlayerDeathCountForAdMobInterstitial 3\n" + Goal + "tap OBJ_UIBtn_Restart\nwait 0.5");
			Assert.Contains("LoadLevel LV_015", Output.ToString());
			Assert.Contains("Instantiate AdMob_Show", Output.ToString());
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerDeathCountForAdMobInterstitial"));
			// After the reload the finished flag is expected cleared and time running at normal
			// speed again.
			Assert.False(InGameFinishedTrigger.GameFinished);
			Assert.Equal(1f, Time.timeScale);

			// The whole level script runs a second time in the same test with no reset in between.
			// The checks that follow use Contains, so they still see the first half's log lines.
			// Host.Errors covers both halves.
			PlayLevel(Goal + "tap OBJ_UIBtn_BackToMenu\nwait 0.5");
			// The page number comes from SetupBackToManuPageNumber and is stored under the
			// SetupBackToManuName key.
			Assert.Equal(2, PlayerPrefs.GetInt("LevelMenuPage"));
			Assert.Contains("LoadLevel Menu_Level", Output.ToString());
			Assert.Empty(Host.Errors);
		}

		[Theory]
		[InlineData("OBJ_UIBtn_Restart")]
		[InlineData("OBJ_UIBtn_NextLevel")]
		[InlineData("OBJ_UIBtn_BackToMenu")]
		public void ResultButtonKeepsTheHigherClassicRecord(string button)
		{
			// The same classic setup is run once for each result button. Whichever button is
			// tapped, the 58 record must stay and some level must load; which level is not
			// checked.
			PlayLevel("set \"Action Main Character\".CubeMotor.GameModeInput 2\npref LV015Record 58.0\n" + Goal + "wait 4\ntap " + button + "\nwait 0.5");
			Assert.Equal(58f, PlayerPrefs.GetFloat("LV015Record"));
			Assert.Contains("LoadLevel", Output.ToString());
		}

		[Fact]
		public void NextShowsTheUnseenTipFirstThenLoadsTheNextLevel()
		{
			// With OptionPopMessage on, the first Next is expected to show the tip board, mark the
			// OptionPopMesssageName key as seen with "NotEmpty", and hold back the load.
			PlayLevel("set \"Action Game Information\".ActionInGameInfoSetup.OptionPopMessage true\n" + Goal + "tap OBJ_UIBtn_NextLevel\nwait 0.5");
			Assert.Equal("NotEmpty", PlayerPrefs.GetString("Tip_LV015"));
			Assert.True(Host.Find("OBJ_PopUpMessageBoard").renderer.enabled);
			Assert.DoesNotContain("LoadLevel LV_016", Output.ToString());

			// This continues the same world without rebuilding the level. Once Later closes the
			// tip, a second Next is expected to load NextLevel LV_016.
			Play("tap Prefab_Multi_PopUpMessageLater\ntap OBJ_UIBtn_NextLevel\nwait 0.5");
			Assert.Contains("LoadLevel LV_016", Output.ToString());
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void OutOfPotionsLaterClosesTheMessageAndBuyOpensTheStorePotionPage()
		{
			// PotionSlow is added as an extra potion button, tagged to match its TargetObjTag, and
			// tapped after the 0.5 s LevelLoadingTime has passed. With no potions stored, a
			// message opens, and Later is expected to close it and clear the MessageOn static.
			PlayLevel("object PotionSlow BtnItemPotion_Slow Renderer Collider\ntag PotionSlow Potion\nset PotionSlow.BtnItemPotion_Slow.TargetObjTag Potion\n" +
				"wait 0.7\ntap PotionSlow\ntap Prefab_Multi_PopUpMessageLater");
			Assert.False(ActionInGameInfoSetup.MessageOn);
			Assert.False(Host.Find("OBJ_PopUpMessageBoard").renderer.enabled);

			// Tapping the potion again reopens the message, and OK this time is expected to
			// restore time scale 1, flag JumpFromGame, and open store page 4 in Menu_Store.
			Play("tap PotionSlow\ntap Prefab_Multi_PopUpMessageOK\nwait 0.3");
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(1, PlayerPrefs.GetInt("JumpFromGame"));
			Assert.Equal(4, PlayerPrefs.GetInt("StorePageNumber"));
			Assert.Contains("LoadLevel Menu_Store", Output.ToString());
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void RateUsMessageBuyWritesRateUsOpensTheReviewAndAdds500Coins()
		{
			// With both OptionPopMessage and WriteReview on, the message shown after Next is the
			// review request. OK on it is expected to store RateUS, log an OpenURL, and add 500
			// coins, so 100 becomes 601.
			PlayLevel("set \"Action Game Information\".ActionInGameInfoSetup.OptionPopMessage true\nset \"Action Game Information\".ActionInGameInfoSetup.WriteReview true\npref Coins 100\n" +
				Goal + "tap OBJ_UIBtn_NextLevel\ntap Prefab_Multi_PopUpMessageOK");
			Assert.Equal(1, PlayerPrefs.GetInt("RateUS"));
			Assert.Contains("OpenURL ", Output.ToString());
			Assert.Equal(601, PlayerPrefs.GetInt("Coins"));
			Assert.False(ActionInGameInfoSetup.MessageOn);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void TutorialStepsNextAndBackShowTheStepTextAndArrowThenGoOn()
		{
			// Tutorial mode is switched on and the Next, Back, text and arrow objects are added.
			// The five taps (Next three times, Back once, Next once) make a net three steps
			// forward. The arrow is set to show at step 4 and the text holds an image only for
			// steps 2 and 4.
			PlayLevel("set OBJ_UI_Calibration.InGameCalibration.TutorialModeOn true\n" +
				"object TutorialNext SceneLoad_NoTag_Tutorial_Next Collider\nobject TutorialBack SceneLoad_NoTag_Tutorial_Back Collider\n" +
				"object TutorialText InGameTutorial_Text Renderer\nset TutorialText.InGameTutorial_Text.TutorialText_ENG_02 #Step2\n" +
				"set TutorialText.InGameTutorial_Text.TutorialText_ENG_04 #Step4\nobject Arrow Tutorial_Arrow Renderer Animation\nset Arrow.Tutorial_Arrow.TutorialCode 4\n" +
				"wait 1\ntap TutorialNext\ntap TutorialNext\ntap TutorialNext\ntap TutorialBack\ntap TutorialNext");
			Assert.Equal(4, InGameCalibration.TutorialCode);
			// Language is ENG, so step 4 shows the texture set on TutorialText_ENG_04.
			Assert.Equal("Step4", Texture("TutorialText"));
			Assert.True(Host.Find("Arrow").renderer.enabled);
			Assert.Contains("Animation.Play Arrow PopAnimation", Output.ToString());

			// Two more Next taps from step 4 are expected to leave the tutorial and load NextLevel
			// LV_016.
			Play("tap TutorialNext\ntap TutorialNext\nwait 0.5");
			Assert.Contains("LoadLevel LV_016", Output.ToString());
			Assert.Empty(Host.Errors);
		}
	}
}
