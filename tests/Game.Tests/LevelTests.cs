/*
 * Drives one level scene through the player host with text commands. The Level constant builds the
 * scene's objects, components, prefabs, tags and field values, and Calibrate loads the level and
 * confirms the tilt. Each test then feeds taps, tilts, waits and trigger contacts, and checks the
 * game's statics, PlayerPrefs, renderer state and the logged output. Tests may call Play several
 * times on the same world, so later commands continue from the state the earlier ones left. Every
 * test ends by requiring that the host recorded no errors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Playing a level: loading and calibration, steering and the clock, pause, crystals, hazards and game over.</summary>
	public class LevelTests : GameTest
	{
		/// <summary>The objects the level's scripts find by name; the player character plays in GameMode 1.</summary>
		const string Level = @"pref Music 1
prefab Spark
prefab AdRequest
prefab AdShow
object ""Action Game Information"" ActionInGameInfoSetup
set ""Action Game Information"".ActionInGameInfoSetup.LevelLoadingTime 1
set ""Action Game Information"".ActionInGameInfoSetup.ClassicModeCountDownTime 3
set ""Action Game Information"".ActionInGameInfoSetup.LevelRecordTimeName LV001Record
set ""Action Game Information"".ActionInGameInfoSetup.LevelPassName LV001Pass
set ""Action Game Information"".ActionInGameInfoSetup.LevelBeatTimeName LV001BeatTime
set ""Action Game Information"".ActionInGameInfoSetup.LevelCollectAllCoinsName LV001AllCoins
set ""Action Game Information"".ActionInGameInfoSetup.OptionPopMesssageName LV001Tip
object ""Main Camera"" Camera Action_InGameSound InGameCameraMovement
tag ""Main Camera"" MainCamera
set ""Main Camera"".Action_InGameSound.AudioCalibration #CalibrateSD
set ""Main Camera"".Action_InGameSound.AudioCrystal #CrystalSD
set ""Main Camera"".Action_InGameSound.AudioShock01 #ShockSD
set ""Main Camera"".Action_InGameSound.AudioGameOverCloseDoor01 #DoorSD
object ""Action Main Character"" CubeMotor InGameLifeCount Rigidbody Collider InGameInstantiateCollideSpark InGameInstantiateCollidePop InGameInstantiateCollideSparkGameOver
set ""Action Main Character"".CubeMotor.GameModeInput 1
" + Rings + @"set ""Action Main Character"".InGameInstantiateCollideSpark.InstantiateSpark @Spark
set ""Action Main Character"".InGameInstantiateCollidePop.InstantiateSpark @Spark
set ""Action Main Character"".InGameInstantiateCollideSparkGameOver.InstantiateSpark @Spark
set ""Action Main Character"".InGameLifeCount.RequestAdMobInterstitial @AdRequest
set ""Action Main Character"".InGameLifeCount.DisplayAdMobInterstitial @AdShow
object OBJ_FallingBall Animation
set ""Action Main Character"".InGameLifeCount.FallingBall @OBJ_FallingBall
object InGameBlock Animation
object OBJ_Loading_Background InGameBackgroundFadeInOut Renderer
object OBJ_Loading_Title InGameLoadingTitle Renderer
object OBJ_Loading_Progress InGameLoadingProgress Renderer
object OBJ_UI_Calibration InGameCalibration Renderer GUITexture
set OBJ_UI_Calibration.InGameCalibration.TargetObjTag CalibrateTarget
set OBJ_UI_Calibration.InGameCalibration.Pattern11 #Pattern11
object OBJ_UI_CalibrationTarget Collider
tag OBJ_UI_CalibrationTarget CalibrateTarget
object OBJ_UI_Calibration_BlackBackground InGamePauseBackground Renderer
object OBJ_UI_Calibration_Demo InGameObjUIDisplayCalibrateDemo Renderer
object OBJ_UI_Calibration_Btn InGameObjUIDisplayCalibrateBtn Renderer
object InGamePureWhite01 InGameShockWhite GUITexture
set InGamePureWhite01.InGameShockWhite.ShockWhite @InGamePureWhite01
object OBJ_UIBtnAlwaysOn_Calibtation BtnCalibrate GUITexture Collider
set OBJ_UIBtnAlwaysOn_Calibtation.BtnCalibrate.TargetObjTag BtnCalibrate
tag OBJ_UIBtnAlwaysOn_Calibtation BtnCalibrate
object OBJ_UIBtnAlwaysOn_Pause InGameBtn_Pause GUITexture Collider
set OBJ_UIBtnAlwaysOn_Pause.InGameBtn_Pause.TargetObjTag BtnPause
tag OBJ_UIBtnAlwaysOn_Pause BtnPause
object InGameBtn_Left Btn960_Left GUITexture
object InGameBtn_Right Btn960_Right GUITexture
object OBJ_PowerUpSlow PowerUpDisplaySlow GUITexture
object OBJ_PowerUpSpeed PowerUpDisplaySpeed GUITexture
object OBJ_UIBtn_Restart InGamePause_A Renderer GUITexture Collider
object OBJ_UIBtn_NextLevel InGamePause_B Renderer GUITexture Collider
object OBJ_UIBtn_BackToMenu InGamePause_C Renderer GUITexture Collider
object OBJ_UI_PauseTitleA InGameFinishedTitleA SceneObjectFollowCamera Renderer
set OBJ_UI_PauseTitleA.SceneObjectFollowCamera.target @""Main Camera""
object OBJ_UI_PauseTitleB InGameFinishedTitleB SceneObjectFollowCamera Renderer
set OBJ_UI_PauseTitleB.SceneObjectFollowCamera.target @""Main Camera""
object OBJ_PopUpStarA InGameFinishedShowStar Renderer
object OBJ_PopUpStarB InGameFinishedShowStar Renderer
object OBJ_PopUpStarC InGameFinishedShowStar Renderer
object OBJ_UI_TextA InGameFinishedShowText Renderer
object OBJ_UI_TextB InGameFinishedShowText Renderer
object OBJ_UI_TextC InGameFinishedShowText Renderer
object OBJ_UI_DotsUpper InGameObjUIDisplay Renderer
object OBJ_UI_DotsMiddle InGameObjUIDisplay Renderer
object OBJ_UI_DotsLower InGameObjUIDisplay Renderer
object OBJ_PopUpBestTime InGameObjUIDisplayMultiPictures Renderer
object OBJ_QubeIcon InGameObjUIDisplay Renderer
object OBJ_UI_BlackBackground InGamePauseBackground Renderer
";

		/// <summary>Loads the level with the phone held in the accepted band and confirms the calibration.</summary>
		const string Calibrate = "tilt 0 -0.5 -0.8\nwait 1.3\ntap OBJ_UI_CalibrationTarget\nwait 0.5\n";

		/// <summary>
		/// The crystal test expects null here for an object the game has removed.
		/// </summary>
		static GameObject Find(string name) { return Host.Find(name); }

		[Fact]
		public void CalibrationStartsTheLevelOnlyWithTheTiltInTheBand()
		{
			// The 1.3 second wait outlasts the LevelLoadingTime of 1 set in Level. The y tilt of
			// 0.2 lies outside the band that Calibrate's -0.5 falls in, so the tap is refused.
			Play(Level + "tilt 0 0.2 -0.8\nwait 1.3\ntap OBJ_UI_CalibrationTarget\nwait 0.1");
			Assert.Contains("print: Calibration Pattern", Output.ToString());
			// While calibration is refused the game clock stays frozen and nothing may move.
			Assert.Equal(0f, Time.timeScale);
			Assert.False(CubeMotor.CanMove || CubeMotor.GameStart || InGameCalibration.CalibrationOK);

			// Tilting into the band without a new tap is enough to set CalibrationOK and swap in
			// the Pattern11 texture, but play only starts with the tap that follows.
			Play("tilt 0 -0.5 -0.8\nwait 0.1");
			Assert.True(InGameCalibration.CalibrationOK);
			Assert.Equal("Pattern11", Find("OBJ_UI_Calibration").renderer.material.mainTexture.name);
			Play("tap OBJ_UI_CalibrationTarget\nwait 0.1");
			Assert.True(CubeMotor.GameStart && CubeMotor.CanMove);
			// The y tilt held at confirmation, -0.5, is what CubeMotor keeps as its angle.
			Assert.Equal(-0.5f, CubeMotor.Angle);
			Assert.Equal(1f, Time.timeScale);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void TiltSteersThePieceAndTheClockCountsUp()
		{
			// A tilt of x 0.3 for one second carries the piece past x 1. Half a second at -0.3
			// then brings it back by more than 1.
			Play(Level + Calibrate + "tilt 0.3 -0.5 -0.8\nwait 1");
			float right = Find("Action Main Character").transform.position.x;
			Play("tilt -0.3 -0.5 -0.8\nwait 0.5");
			Assert.True(right > 1f && Find("Action Main Character").transform.position.x < right - 1f);
			// The clock starts at the confirming tap, so 0.5 seconds from Calibrate plus 1 plus
			// 0.5 gives about 2. The range allows for frame rounding.
			Assert.InRange(CubeMotor.guiTime, 1.9f, 2.1f);
			// Host.Labels gives, in order, the strings the character drew with GUI.Label in the
			// last frame.
			Assert.Equal(new[] { "00:02:03", "0 / 0" }, Host.Labels(Find("Action Main Character")));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void CountdownModeEndsTheRunAtZero()
		{
			// GameModeInput 2 makes the clock count down from ClassicModeCountDownTime, which is
			// 3. After Calibrate's 0.5 seconds of play, that leaves about 2.5.
			Play(Level + "set \"Action Main Character\".CubeMotor.GameModeInput 2\n" + Calibrate);
			Assert.InRange(CubeMotor.guiTime, 2.4f, 2.6f);
			Assert.Equal(1, InGameLifeCount.LifeCount);
			// Waiting 2.6 seconds outlasts the 2.5 seconds that remain.
			Play("wait 2.6");
			Assert.Contains("print: Time Up,GAME OVER!!", Output.ToString());
			Assert.True(InGameLifeCount.GameOverTag);
			Assert.Equal(0, InGameLifeCount.LifeCount);
			// The store starts empty in each test, so this first death raises the counter from 0
			// to 1.
			Assert.Equal(1, PlayerPrefs.GetInt("PlayerDeathCountForAdMobInterstitial"));
			// Unlike the hazard test, no Vibration pref is set here, and no vibration is logged.
			Assert.DoesNotContain("Vibrate", Output.ToString());
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PauseResumesAndRecalibrationStopsPlay()
		{
			// The 0.6 second wait lets the pause menu appear before its renderers are checked.
			Play(Level + Calibrate + "tap OBJ_UIBtnAlwaysOn_Pause\nwait 0.6");
			Assert.True(InGameBtn_Pause.GamePaused);
			Assert.Equal(0f, Time.timeScale);
			Assert.True(Find("OBJ_UIBtn_Restart").renderer.enabled && Find("OBJ_UI_TextA").renderer.enabled);
			Play("tap OBJ_UIBtnAlwaysOn_Pause\nwait 0.6");
			Assert.False(InGameBtn_Pause.GamePaused || Find("OBJ_UI_TextA").renderer.enabled);
			Assert.Equal(1f, Time.timeScale);

			// The calibrate button freezes the clock and stops movement during play, just as
			// loading does.
			Play("tap OBJ_UIBtnAlwaysOn_Calibtation\nwait 0.6");
			Assert.Equal(0f, Time.timeScale);
			Assert.True(InGameCalibration.InCalibrating && !CubeMotor.CanMove);
			// The asserts expect the level to be back in calibration after the host's pause
			// command, even though the tap came with the tilt still in the band.
			Play("tap OBJ_UI_CalibrationTarget\nwait 0.6\npause true");
			Assert.Equal(0f, Time.timeScale);
			Assert.True(InGameCalibration.InCalibrating && !CubeMotor.CanMove);
			// Split gives one more piece than there are matches, so 4 means the calibration
			// message was printed three times across this test's Play calls.
			Assert.Equal(4, Output.ToString().Split("print: Calibration Pattern").Length);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void PausedNoAdsButtonOpensTheStorePageWithTimeRunning()
		{
			// Adds an IAP icon object to the level, pauses, then taps the NextLevel button of the
			// pause menu. The asserts require the store scene to load on page 3 and the clock to
			// be back at 1, although the pause had set it to 0.
			Play(Level + Calibrate + "object OBJ_PopUpMessage_IAP_Icon PopUpMessage_IAP_Loading Renderer\ntap OBJ_UIBtnAlwaysOn_Pause\nwait 0.6\ntap OBJ_UIBtn_NextLevel\nwait 1");
			Assert.Contains("LoadLevel Menu_Store", Output.ToString());
			Assert.Equal(3, PlayerPrefs.GetInt("StorePageNumber"));
			Assert.Equal(1f, Time.timeScale);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void CrystalsAndCoinsCountOnceAndGo()
		{
			Play(Level + @"prefab FX
object Crystal1 OBJ_Crystal_Trigger Collider
set Crystal1.OBJ_Crystal_Trigger.InstantiateBlink @FX
object Crystal2 OBJ_Crystal_Trigger Collider
object Coin InGameCoinTrigger Collider
set Coin.InGameCoinTrigger.InstantiateOBJ @FX
object OBJ_CoinA InGameCoinFX Renderer Animation Collider
object OBJ_CoinB InGameCoinFX Renderer Animation Collider
" + Calibrate);
			// The total is counted during loading, before any contact.
			Assert.Equal(2, ActionInGameInfoSetup.TotalCoinsNumberInLevel);
			// Only OBJ_CoinB is touched, so only it plays Rotating. Contacts with Coin and
			// OBJ_CoinB bring the collected count to 2.
			Play("enter \"Action Main Character\" Crystal1\nenter \"Action Main Character\" Coin\nenter \"Action Main Character\" OBJ_CoinB\nwait 0.6");
			Assert.Contains("Animation.Play OBJ_CoinB Rotating", Output.ToString());
			Assert.DoesNotContain("OBJ_CoinA Rotating", Output.ToString());
			Assert.Equal(2, ActionInGameInfoSetup.TotalCoinsCollectedInLevel);
			// Crystal1 and Coin are removed once they are picked up, while the blink effect is
			// left in the scene.
			Assert.Null(Find("Crystal1"));
			Assert.Null(Find("Coin"));
			Assert.NotNull(Find("FX_CrystalBlink"));
			Assert.Contains("PlayOneShot CrystalSD", Output.ToString());
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void HazardTakesALifeAtATimeThenTheGameIsOver()
		{
			// Vibration 1 is set so that the hit's vibration can be checked. The number after a
			// stay command is passed on to the host.
			Play(Level + "pref Vibration 1\nobject Spikes Action_ObjectShockSolidNot Collider\n" + Calibrate + "stay \"Action Main Character\" Spikes 0");
			Assert.Equal(2, InGameLifeCount.LifeCount);
			// A single hit costs one life, sets a 10 second penalty and shows the white flash at
			// alpha 0.5.
			Assert.Equal(10f, CubeMotor.ShockPenaltyTime);
			Assert.Equal(0.5f, Find("InGamePureWhite01").guiTexture.color.a);
			Assert.Contains("Vibrate", Output.ToString());
			// A second contact right after the first hit takes no further life, so the count stays
			// at 2.
			Play("stay \"Action Main Character\" Spikes 0.5");
			Assert.Equal(2, InGameLifeCount.LifeCount);

			// After a short gap, further contact with the hazard takes the remaining lives. The
			// game-over path then counts a death, closes the block and shows the pause menu's
			// restart button.
			Play("wait 0.2\nstay \"Action Main Character\" Spikes 1\nwait 2");
			Assert.Equal(0, InGameLifeCount.LifeCount);
			Assert.True(InGameLifeCount.GameOverTag);
			Assert.Equal(1, PlayerPrefs.GetInt("PlayerDeathCountForAdMobInterstitial"));
			Assert.Contains("Animation.Play InGameBlock Close", Output.ToString());
			Assert.True(Find("OBJ_UIBtn_Restart").renderer.enabled);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void ShockZoneTakesALifeAndItsWhiteFlashFadesOutInView()
		{
			// The zone is armed with ShockSwitch 1. A brief enter and exit, 0.05 seconds apart,
			// costs one life.
			Play(Level + "object StarPOS0\nobject Zone ObjectTrigger Collider\nset Zone.ObjectTrigger.ShockSwitch 1\nset Zone.ObjectTrigger.InstantiateOBJ @Spark\n"
				+ Calibrate + "enter \"Action Main Character\" Zone\nwait 0.05\nexit \"Action Main Character\" Zone\nwait 1");
			Assert.Equal(2, InGameLifeCount.LifeCount);
			Assert.True(Find("InGamePureWhite01").guiTexture.enabled);
			// One second after the hit the white flash is still shown but has faded below its
			// starting alpha.
			Assert.InRange(Find("InGamePureWhite01").guiTexture.color.a, 0.1f, 0.25f);
			// A further 1.1 seconds lets the fade finish, after which the flash is hidden.
			Play("wait 1.1");
			Assert.False(Find("InGamePureWhite01").guiTexture.enabled);
			Assert.Empty(Host.Errors);
		}

		/// <summary>
		/// Each row gives the hazard component, the contact command that triggers it, the RemoveAD
		/// pref and whether an ad should appear.
		/// </summary>
		[Theory]
		[InlineData("Action_ObjectShockSolidNot_GameOver", "enter \"Action Main Character\" Laser", 0, true)]
		[InlineData("Action_ObjectShockSolidNot_GameOver", "enter \"Action Main Character\" Laser", 1, false)]
		[InlineData("Action_ObjectShockSolid_Classic_GameOver", "touch \"Action Main Character\" Laser 0", 0, true)]
		public void GameOverHazardEndsTheRunAndTheFourthDeathShowsAnAdUnlessRemoved(string hazard, string contact, int removeAd, bool shown)
		{
			// Starting the death counter at 3 makes this death the fourth. AdMobReady 1 marks an
			// ad as available, and RemoveAD 1 suppresses it.
			Play(Level + "pref PlayerDeathCountForAdMobInterstitial 3\npref AdMobReady 1\npref RemoveAD " + removeAd
				+ "\nobject Laser " + hazard + " Renderer Collider\n" + Calibrate + contact);
			// One contact with a game-over hazard shows the flash at 0.5 and ends the run at once,
			// with no lives left.
			Assert.Equal(0.5f, Find("InGamePureWhite01").guiTexture.color.a);
			Assert.Equal(0, InGameLifeCount.LifeCount);
			Assert.True(InGameLifeCount.GameOverTag);
			Play("wait 2");
			// After the fourth death the counter is reset to 0 in every row, including the one
			// where RemoveAD stops the ad.
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerDeathCountForAdMobInterstitial"));
			Assert.Equal(shown, Output.ToString().Contains("Instantiate AdShow"));
			// No Vibration pref is set, so no vibration is logged even though the run ends.
			Assert.DoesNotContain("Vibrate", Output.ToString());
			Assert.Empty(Host.Errors);
		}
	}
}
