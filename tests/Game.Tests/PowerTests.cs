/*
 * Plays a level's power-ups in script-built scenes: potions used before the start, the slow and
 * speed buttons held and released, the classic countdown overlay, and level objects whose motion
 * scales with the slow factor. Each test appends the shared script pieces Level, Calibration,
 * Message and SlowButton as its scene needs. Results are read from static fields on the game types
 * and from the host's objects and output log. Within a test, later Play calls continue the same
 * scene and log.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PowerTests : GameTest
	{
		/// <summary>The level's camera with its sounds, its information object and the character.</summary>
		const string Level = @"pref Music 1
pref PlayerStyle 1
object ""Main Camera"" Camera AudioSource Action_InGameSound
tag ""Main Camera"" MainCamera
set ""Main Camera"".Action_InGameSound.AudioClickHint #ClickHint
set ""Main Camera"".Action_InGameSound.AudioSlowOn #SlowOn
set ""Main Camera"".Action_InGameSound.AudioSpeedEffect #SpeedEffect
set ""Main Camera"".Action_InGameSound.AudioClassicCountdown #Countdown
object ""Action Game Information"" ActionInGameInfoSetup
set ""Action Game Information"".ActionInGameInfoSetup.LevelRecordTimeName LV001_Record
object ""Action Main Character"" CubeMotor
";

		/// <summary>The calibration screen; Space confirms it, which sets CubeMotor.GameStart.</summary>
		const string Calibration = @"object OBJ_UI_Calibration InGameCalibration Renderer GUITexture
object OBJ_UI_Calibration_Demo InGameObjUIDisplayCalibrateDemo Renderer
object OBJ_UI_Calibration_Btn InGameObjUIDisplayCalibrateBtn Renderer
object OBJ_UI_Calibration_BlackBackground InGamePauseBackground Renderer
" + Rings;

		/// <summary>
		/// Popup board with its text and its OK and Later buttons, which a potion tapped at zero
		/// stock opens.
		/// </summary>
		const string Message = @"object OBJ_PopUpMessageBoard PopUpMessage Renderer
object Prefab_Multi_PopUpMessageText InGameObjUIDisplay Renderer
object Prefab_Multi_PopUpMessageOK PopUpMessageBTN Renderer
object Prefab_Multi_PopUpMessageLater PopUpMessageBTN Renderer
";

		/// <summary>
		/// The left button, its animated object and the slow meter.
		/// </summary>
		const string SlowButton = @"object InGameBtn_Left Btn960_Left GUITexture
object InGameBtn_Left_Obj Animation
object PowerUpSlow PowerUpDisplaySlow
";

		/// <summary>
		/// Whether the named object's renderer is enabled, used as "shown on screen".
		/// </summary>
		static bool Shown(string name) { return Host.Find(name).renderer.enabled; }

		[Fact]
		public void SlowPotionBeforeTheStartSpendsOneAndFillsTheMeter()
		{
			Play(Level + Message + @"pref PlayerRedPotionStock 3
pref PlayerStyleA_PowerSlowTimerLevel 2
object OBJ_PopUpPotion_Slow BtnItemPotion_Slow Renderer Collider
tag OBJ_PopUpPotion_Slow BtnSlow
set OBJ_PopUpPotion_Slow.BtnItemPotion_Slow.TargetObjTag BtnSlow
wait 0.1
tap OBJ_PopUpPotion_Slow
wait 0.5");
			// One potion is spent (3 to 2), the meter is filled to 15 for timer level 2, and the
			// potion button is destroyed.
			Assert.Equal(2, PlayerPrefs.GetInt("PlayerRedPotionStock"));
			Assert.Equal(15, PowerUpDisplaySlow.PowerUpSlowNum);
			Assert.Null(Host.Find("OBJ_PopUpPotion_Slow"));
		}

		[Fact]
		public void SpeedPotionAtZeroStockOpensTheMessageAndTakesNothing()
		{
			Play(Level + Message + @"pref PlayerBluePotionStock 0
object OBJ_PopUpPotion_Speed BtnItemPotion_Speed Renderer Collider
tag OBJ_PopUpPotion_Speed BtnSpeed
set OBJ_PopUpPotion_Speed.BtnItemPotion_Speed.TargetObjTag BtnSpeed
wait 0.1
tap OBJ_PopUpPotion_Speed
wait 0.5");
			// The board, OK and Later are all shown with the hint sound, while the stock and the
			// speed meter stay at 0.
			Assert.True(ActionInGameInfoSetup.MessageOn);
			Assert.True(Shown("OBJ_PopUpMessageBoard") && Shown("Prefab_Multi_PopUpMessageOK") && Shown("Prefab_Multi_PopUpMessageLater"));
			Assert.Contains("PlayOneShot ClickHint", Output.ToString());
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerBluePotionStock"));
			Assert.Equal(0, PowerUpDisplaySpeed.PowerUpSpeedNum);
		}

		[Fact]
		public void HoldingTheSlowButtonSlowsTheLevelUntilReleased()
		{
			// Space, then 4 s for the level to start before the left button is held; slow level 3.
			Play(Level + Calibration + SlowButton + @"pref PlayerStyleA_PowerSlowLevel 3
object ScreenEffectA_BlackFade ScreenEffectA_BlackFade Renderer
object ScreenEffect_Slow ScreenEffect_Slow Renderer
set ScreenEffect_Slow.ScreenEffect_Slow.FadeSwitch 1
wait 0.1
key Space
wait 4
press InGameBtn_Left
wait 0.3");
			// Slow level 3 gives SlowPercent 0.5, and after 0.3 s held the meter is below 5.
			Assert.Equal(0.5f, ActionInGameInfoSetup.SlowPercent);
			Assert.True(ActionInGameInfoSetup.PlayerFocusSlowOn && PowerUpDisplaySlow.PowerOn);
			Assert.True(PowerUpDisplaySlow.PowerUpSlowNum < 5);
			Assert.True(Shown("ScreenEffectA_BlackFade") && Shown("ScreenEffect_Slow"));
			Assert.Contains("PlayOneShot SlowOn", Output.ToString());

			// Releasing restores full speed and hides both overlays.
			Play("release\nwait 0.5");
			Assert.Equal(1f, ActionInGameInfoSetup.SlowPercent);
			Assert.False(ActionInGameInfoSetup.PlayerFocusSlowOn);
			Assert.False(Shown("ScreenEffectA_BlackFade") || Shown("ScreenEffect_Slow"));
		}

		[Fact]
		public void SlowPowerEndsWhenTheMeterRunsOutWhileHeld()
		{
			// No slow level is set; holding for 2 s drains the meter below 0.
			Play(Level + Calibration + SlowButton + @"wait 0.1
key Space
wait 4
press InGameBtn_Left
wait 2");
			Assert.True(PowerUpDisplaySlow.PowerUpSlowNum < 0);
			Assert.False(PowerUpDisplaySlow.PowerOn || ActionInGameInfoSetup.PlayerFocusSlowOn);
			Assert.Equal(1f, ActionInGameInfoSetup.SlowPercent);
			// Running out also disables the Btn960_Left component.
			Assert.False(Host.Find("InGameBtn_Left").GetComponent<Btn960_Left>().enabled);
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void SlowButtonDoesNothingWhileCalibrating()
		{
			// The press comes straight after Space, when the game has started but calibration is
			// still running.
			Play(Level + Calibration + SlowButton + @"wait 0.1
key Space
press InGameBtn_Left
wait 0.2");
			Assert.True(CubeMotor.GameStart && InGameCalibration.InCalibrating);
			Assert.False(ActionInGameInfoSetup.PlayerFocusSlowOn || PowerUpDisplaySlow.PowerOn);
			Assert.Equal(1f, ActionInGameInfoSetup.SlowPercent);
		}

		[Fact]
		public void HoldingTheSpeedButtonMovesTheCubeFasterUntilReleased()
		{
			// Fast level 2 and a fixed tilt, so the cube keeps moving in x once the level starts.
			Play(Level + Calibration + @"pref PlayerStyleA_PowerFastLevel 2
object InGameBtn_Right Btn960_Right GUITexture
object InGameBtn_Right_Obj Animation
object PowerUpSpeed PowerUpDisplaySpeed
object ScreenEffectA_Fade ScreenEffectA_Fade Renderer
tilt 0.5 -0.5 -0.7
wait 0.1
key Space
wait 4");
			// First measure 0.5 s of travel without the power as a baseline.
			Transform cube = Host.Find("Action Main Character").transform;
			float x = cube.position.x;
			Play("wait 0.5");
			float plain = cube.position.x - x;
			x = cube.position.x;
			// Holding the right button sets ExtraSpeed to 60 at fast level 2; the same 0.5 s must
			// cover more than 1.3 times the baseline.
			Play("press InGameBtn_Right\nwait 0.5");
			Assert.Equal(60, CubeMotor.ExtraSpeed);
			Assert.True(PowerUpDisplaySpeed.PowerOn && Shown("ScreenEffectA_Fade"));
			Assert.True(cube.position.x - x > plain * 1.3f);

			Play("release\nwait 0.5");
			Assert.Equal(0, CubeMotor.ExtraSpeed);
			Assert.False(PowerUpDisplaySpeed.PowerOn || Shown("ScreenEffectA_Fade"));
		}

		[Fact]
		public void DextrousLevelTakesTheModeOneSlowPath()
		{
			// TestInputDextrousHands 1 selects the mode-one path, where the press goes to
			// DextrousSlow rather than the left button.
			Play(Level + Calibration + @"set ""Action Game Information"".ActionInGameInfoSetup.TestInputDextrousHands 1
object DextrousSlow DextrousPowerUpSlowButton GUITexture
object PowerUpSlow PowerUpDisplaySlow
object InGameBtn_Left Btn960_Left
wait 0.1
key Space
wait 1
press DextrousSlow
wait 0.2");
			// Slow focus turns on, but the black fade overlay is not used on this path.
			Assert.Equal(1, ActionInGameInfoSetup.DextrousHands);
			Assert.True(ActionInGameInfoSetup.PlayerFocusSlowOn);
			Assert.False(ScreenEffectA_BlackFade.InEffect);
		}

		[Fact]
		public void CountdownWarningsFlashTheRedOverlayOnceEach()
		{
			// Classic mode with 7 s on the clock.
			Play(Level + @"set ""Action Main Character"".CubeMotor.GameModeInput 2
set ""Action Game Information"".ActionInGameInfoSetup.ClassicModeCountDownTime 7
object ScreenEffectA_RedFade ScreenEffectA_RedFade Renderer
wait 1");
			// At 1 s the red overlay is flashing; 0.78 s later it has ended.
			Assert.True(ScreenEffectA_RedFade.InEffect && Shown("ScreenEffectA_RedFade"));
			Play("wait 0.78");
			Assert.False(ScreenEffectA_RedFade.InEffect || Shown("ScreenEffectA_RedFade"));
			// After 1 + 0.78 + 5.05 = 6.83 s, six countdown sounds have played, counted as Split
			// pieces minus one, and the overlay is off again.
			Play("wait 5.05");
			Assert.Equal(6, Output.ToString().Split("PlayOneShot Countdown").Length - 1);
			Assert.False(ScreenEffectA_RedFade.InEffect || Shown("ScreenEffectA_RedFade"));
		}

		[Fact]
		public void LevelObjectsMoveAfterTheStartSlowerWithTheSlowPower()
		{
			Play(Level + Calibration + SlowButton + @"object Plate Object_Plate_Looping_Horizontal
set Plate.Object_Plate_Looping_Horizontal.MovingSpeedX 2
set Plate.Object_Plate_Looping_Horizontal.ReachPostionX 5
set Plate.Object_Plate_Looping_Horizontal.ResetPositionX -5
object RightPlate Object_Plate_MovingAndRespawning_Right
set RightPlate.Object_Plate_MovingAndRespawning_Right.MovingSpeedX 2
set RightPlate.Object_Plate_MovingAndRespawning_Right.ReachPostionX 3
object Rotor Object_Rotating
set Rotor.Object_Rotating.RotateY 10
object Grinder_Head_Animator Grinder_Sound
object Grinder Grinder_Loop Animation
set Grinder.Grinder_Loop.TargetAnimationObject Grinder
set Grinder.Grinder_Loop.GrinderSpeedCode A
set Grinder.Grinder_Loop.AnimationKey 1
object Looper Level_Looping Animation
set Looper.Level_Looping.TargetAnimationObject Looper
wait 1");
			// Before Space nothing has moved and the grinder has not started.
			Transform plate = Host.Find("Plate").transform, rotor = Host.Find("Rotor").transform;
			Assert.Equal(0f, plate.position.x);
			Assert.Equal(0f, rotor.eulerAngles.y);
			Assert.DoesNotContain("Grinder V1_On", Output.ToString());

			Play("key Space\nwait 4");
			// Speed 2 over 4 s is 8 units: from 0 to 5, back to -5, then 3 more, ending at -2;
			// RotateY 10 over 4 s gives 40 degrees.
			Assert.Equal(-2f, plate.position.x, 1);
			Assert.InRange(Host.Find("RightPlate").transform.position.x, 1.8f, 2f);
			Assert.Equal(40f, rotor.eulerAngles.y, 0);
			Assert.Contains("Animation.Play Grinder V1_On", Output.ToString());
			Assert.Contains("Animation.Play Looper Looping", Output.ToString());

			float x = plate.position.x, y = rotor.eulerAngles.y;
			Play("press InGameBtn_Left\nwait 0.5");
			// With no slow level set, SlowPercent is 0.8, so the plate moves 2 × 0.5 × 0.8 = 0.8,
			// the rotor turns 10 × 0.5 × 0.8 = 4 degrees, and the looping animation runs at speed
			// 0.8.
			Assert.Equal(0.8f, ActionInGameInfoSetup.SlowPercent);
			Assert.Equal(0.8f, plate.position.x - x, 1);
			Assert.Equal(4f, rotor.eulerAngles.y - y, 0);
			Assert.Equal(0.8f, Host.Find("Looper").animation["Looping"].speed);

			// These static flags make both looping scripts destroy their objects, which happens
			// within 0.1 s.
			Grinder_Loop.DestroyMe = Level_Looping.DestroyMe = true;
			Play("release\nwait 0.1");
			Assert.Null(Host.Find("Grinder"));
			Assert.Null(Host.Find("Looper"));
		}
	}
}
