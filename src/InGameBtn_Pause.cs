/*
 * Implements the in-game pause button: a click on the object whose tag matches TargetObjTag either
 * pauses or resumes play, depending on the shared static GamePaused flag. Pausing freezes
 * Time.timeScale, shows the restart, menu and next-level buttons along with the star, text, title
 * and best-time panels, and fades in a dark background. Resuming reverses each of those steps.
 * When the application is paused, play is resumed and calibration switched on, or, after a game
 * over or exit request, the shared flags are cleared and a restart fade begins. The static flags
 * are read and written by many other classes, so their values carry across instances.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class InGameBtn_Pause : MonoBehaviour
{

	/// <summary>
	/// Static, so every instance and any other class sees one shared value; set true in
	/// InGamePaused and cleared in InGameResume and in the game-over branch of OnApplicationPause.
	/// </summary>
	[NonSerialized]
	public static bool GamePaused;

	/// <summary>
	/// Only written here, where the game-over reset in OnApplicationPause clears it.
	/// </summary>
	[NonSerialized]
	public static bool LockPaused;

	/// <summary>
	/// Becomes true only once the pause coroutine has passed its 0.2-second wait, and is cleared on
	/// resume.
	/// </summary>
	[NonSerialized]
	public static bool InGameStarCollected;

	/// <summary>
	/// Compared with the tag of whatever collider the click ray hits, so only objects carrying this
	/// tag trigger a pause or resume.
	/// </summary>
	public string TargetObjTag;

	public virtual void Start()
	{
		// Play starts frozen here; it moves again only when InGameResume or the game-over reset
		// sets timeScale back to 1.
		Time.timeScale = 0f;
	}

	public virtual void Update()
	{
		// Only the frame of a left-button press counts, so holding the button does not repeat the
		// action.
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hitInfo = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The ray is cast from the main camera through the cursor and stops at 100 units, so a
			// tagged object farther away cannot be clicked.
			if (Physics.Raycast(ray, out hitInfo, 100f))
			{
				GameObject obj = hitInfo.collider.gameObject;
				if (obj.tag == TargetObjTag)
				{
					DoSomething();
				}
			}
		}
	}

	public virtual void DoSomething()
	{
		// Both components are looked up on every click instead of being cached, so each must exist
		// in the scene when the button is pressed.
		Action_InGameSound action_InGameSound = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
		ActionInGameInfoSetup actionInGameInfoSetup = (ActionInGameInfoSetup)UnityEngine.Object.FindObjectOfType(typeof(ActionInGameInfoSetup));
		// A pause needs at least one life left and no touch delay, calibration, finished level,
		// reached goal or damage delay; for example, with LifeCount at 0 this branch is skipped.
		if (InGameLifeCount.LifeCount >= 1 && !ActionInGameInfoSetup.TouchDelayBtn && !GamePaused && !BtnCalibrate.InCalibrate && !InGameCalibration.InCalibrating && !InGameFinishedTrigger.GameFinished && !InGameFinishedTrigger.HitGoal && !ActionInGameInfoSetup.DamageDelay)
		{
			// The touch-delay coroutine starts before the pause, so the same click sequence passes
			// through ActionInGameInfoSetup's delay handling.
			StartCoroutine(actionInGameInfoSetup.TouchDelayFCN());
			action_InGameSound.SoundClick();
			StartCoroutine(InGamePaused());
		}
		// This is a separate if and not an else, so it is tested after the pause branch has run.
		// It also checks the next-level button's own touch delay, but unlike the pause branch it
		// ignores lives, goal and damage state.
		if (!ActionInGameInfoSetup.TouchDelayBtn && !InGamePause_B.TouchDelayBtn && GamePaused && !BtnCalibrate.InCalibrate && !InGameCalibration.InCalibrating && !InGameFinishedTrigger.GameFinished)
		{
			StartCoroutine(actionInGameInfoSetup.TouchDelayFCN());
			action_InGameSound.SoundClick();
			InGameResume();
		}
	}

	public virtual void OnApplicationPause()
	{
		// While a game-over ad is showing, nothing below runs.
		if (InGameLifeCount.GameOverAdOnNoPause)
		{
			return;
		}
		// With lives left and the goal not yet reached, play is resumed and calibration switched
		// on, so a returning player is not left on the pause screen.
		if (InGameLifeCount.LifeCount > 0 && !InGameFinishedTrigger.HitGoal)
		{
			InGameResume();
			BtnCalibrate btnCalibrate = (BtnCalibrate)GameObject.Find("OBJ_UIBtnAlwaysOn_Calibtation").GetComponent(typeof(BtnCalibrate));
			btnCalibrate.CaliOn();
			print("UnloadResources");
			Resources.UnloadUnusedAssets();
		}
		// This test is independent of the one above and can also run after it; it returns every
		// shared flag to its start state, restores normal time and begins a restart fade.
		if (InGameLifeCount.GameOverTag || ActionInGameInfoSetup.TriggerDelayForExit)
		{
			InGameMenu.GamePaused = false;
			GamePaused = false;
			InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
			InGameFinishedDisplayBeatTime.LvTimeMsg = false;
			LockPaused = false;
			InGameFinishedTrigger.GameFinished = false;
			CubeMotor.CanMove = false;
			CubeMotor.ShowTimeMsg = false;
			BtnCalibrate.ResetDelay = true;
			InGameLifeCount.GameOverTag = false;
			Time.timeScale = 1f;
			InGameBackgroundFadeInOut inGameBackgroundFadeInOut = (InGameBackgroundFadeInOut)UnityEngine.Object.FindObjectOfType(typeof(InGameBackgroundFadeInOut));
			StartCoroutine(inGameBackgroundFadeInOut.FadeOutRestart());
		}
	}

	public virtual IEnumerator InGamePaused()
	{
		// Time is frozen before any UI changes, so physics and scaled-time movement stop right
		// away.
		Time.timeScale = 0f;
		GamePaused = true;
		CubeMotor.ShowTimeMsg = false;
		InGameFinishedDisplayStageNumber.CodeOn = true;
		// Every panel is found by its scene name and used without a null check, so renaming or
		// removing any of these objects makes the pause throw.
		GameObject TrunOnBtnReseart = GameObject.Find("OBJ_UIBtn_Restart");
		InGamePause_A inGamePause_A = (InGamePause_A)TrunOnBtnReseart.GetComponent(typeof(InGamePause_A));
		inGamePause_A.BtnOn();
		GameObject TrunOnBtnBack = GameObject.Find("OBJ_UIBtn_BackToMenu");
		InGamePause_C inGamePause_C = (InGamePause_C)TrunOnBtnBack.GetComponent(typeof(InGamePause_C));
		inGamePause_C.BtnOn();
		GameObject TrunOnBtnNext = GameObject.Find("OBJ_UIBtn_NextLevel");
		InGamePause_B inGamePause_B = (InGamePause_B)TrunOnBtnNext.GetComponent(typeof(InGamePause_B));
		inGamePause_B.BtnOn();
		ActionInGameInfoSetup actionInGameInfoSetup = (ActionInGameInfoSetup)GameObject.Find("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup));
		actionInGameInfoSetup.SilverStar_FCN();
		InGameFinishedShowStar inGameFinishedShowStar = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarA").GetComponent(typeof(InGameFinishedShowStar));
		inGameFinishedShowStar.TextureOn();
		InGameFinishedShowStar inGameFinishedShowStar2 = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarB").GetComponent(typeof(InGameFinishedShowStar));
		inGameFinishedShowStar2.TextureOn();
		InGameFinishedShowStar inGameFinishedShowStar3 = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarC").GetComponent(typeof(InGameFinishedShowStar));
		inGameFinishedShowStar3.TextureOn();
		InGameFinishedShowText inGameFinishedShowText = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextA").GetComponent(typeof(InGameFinishedShowText));
		inGameFinishedShowText.TextureOn();
		InGameFinishedShowText inGameFinishedShowText2 = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextB").GetComponent(typeof(InGameFinishedShowText));
		inGameFinishedShowText2.TextureOn();
		InGameFinishedShowText inGameFinishedShowText3 = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextC").GetComponent(typeof(InGameFinishedShowText));
		inGameFinishedShowText3.TextureOn();
		InGameObjUIDisplay inGameObjUIDisplay = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsUpper").GetComponent(typeof(InGameObjUIDisplay));
		inGameObjUIDisplay.TextureOn();
		InGameObjUIDisplay inGameObjUIDisplay2 = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsMiddle").GetComponent(typeof(InGameObjUIDisplay));
		inGameObjUIDisplay2.TextureOn();
		InGameObjUIDisplay inGameObjUIDisplay3 = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsLower").GetComponent(typeof(InGameObjUIDisplay));
		inGameObjUIDisplay3.TextureOn();
		InGameFinishedTitleA inGameFinishedTitleA = (InGameFinishedTitleA)GameObject.Find("OBJ_UI_PauseTitleA").GetComponent(typeof(InGameFinishedTitleA));
		inGameFinishedTitleA.TextureOn();
		InGameFinishedTitleB inGameFinishedTitleB = (InGameFinishedTitleB)GameObject.Find("OBJ_UI_PauseTitleB").GetComponent(typeof(InGameFinishedTitleB));
		inGameFinishedTitleB.TextureOn();
		InGameObjUIDisplayMultiPictures inGameObjUIDisplayMultiPictures = (InGameObjUIDisplayMultiPictures)GameObject.Find("OBJ_PopUpBestTime").GetComponent(typeof(InGameObjUIDisplayMultiPictures));
		inGameObjUIDisplayMultiPictures.TextureOn();
		InGameObjUIDisplay inGameObjUIDisplay4 = (InGameObjUIDisplay)GameObject.Find("OBJ_QubeIcon").GetComponent(typeof(InGameObjUIDisplay));
		inGameObjUIDisplay4.TextureOn();
		InGameFinishedDisplayPlayerCoins.ShowGUI = true;
		InGameFinishedDisplayBeatTime.LvTimeMsg = true;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = true;
		InGamePauseBackground inGamePauseBackground = (InGamePauseBackground)GameObject.Find("OBJ_UI_BlackBackground").GetComponent(typeof(InGamePauseBackground));
		StartCoroutine(inGamePauseBackground.FadeIn());
		// Because timeScale is 0 at this point, any delay has to be measured in unscaled time, or
		// the coroutine would never get past this line.
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
		// Set only after the wait, so other code reading this flag sees it a short while after the
		// pause screen appears.
		InGameStarCollected = true;
		print("UnloadResources");
		// Unused assets are released on each pause, while play is already frozen.
		Resources.UnloadUnusedAssets();
	}

	public virtual void InGameResume()
	{
		// Time resumes first, before the overlay fades out, so play moves while the background is
		// still fading.
		Time.timeScale = 1f;
		CubeMotor.ShowTimeMsg = true;
		InGamePauseBackground inGamePauseBackground = (InGamePauseBackground)GameObject.Find("OBJ_UI_BlackBackground").GetComponent(typeof(InGamePauseBackground));
		StartCoroutine(inGamePauseBackground.FadeOut());
		GameObject restartButton = GameObject.Find("OBJ_UIBtn_Restart");
		// The three buttons are null-checked because they may be missing at resume time; the
		// remaining panels below have no such check and must exist.
		if (restartButton)
		{
			InGamePause_A inGamePause_A = (InGamePause_A)restartButton.GetComponent(typeof(InGamePause_A));
			inGamePause_A.BtnOff();
		}
		GameObject backToMenuButton = GameObject.Find("OBJ_UIBtn_BackToMenu");
		if (backToMenuButton)
		{
			InGamePause_C inGamePause_C = (InGamePause_C)backToMenuButton.GetComponent(typeof(InGamePause_C));
			inGamePause_C.BtnOff();
		}
		GameObject nextLevelButton = GameObject.Find("OBJ_UIBtn_NextLevel");
		if (nextLevelButton)
		{
			InGamePause_B inGamePause_B = (InGamePause_B)nextLevelButton.GetComponent(typeof(InGamePause_B));
			inGamePause_B.BtnOff();
		}
		InGameFinishedShowStar inGameFinishedShowStar = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarA").GetComponent(typeof(InGameFinishedShowStar));
		inGameFinishedShowStar.TextureOff();
		InGameFinishedShowStar inGameFinishedShowStar2 = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarB").GetComponent(typeof(InGameFinishedShowStar));
		inGameFinishedShowStar2.TextureOff();
		InGameFinishedShowStar inGameFinishedShowStar3 = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarC").GetComponent(typeof(InGameFinishedShowStar));
		inGameFinishedShowStar3.TextureOff();
		InGameFinishedShowText inGameFinishedShowText = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextA").GetComponent(typeof(InGameFinishedShowText));
		inGameFinishedShowText.TextureOff();
		InGameFinishedShowText inGameFinishedShowText2 = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextB").GetComponent(typeof(InGameFinishedShowText));
		inGameFinishedShowText2.TextureOff();
		InGameFinishedShowText inGameFinishedShowText3 = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextC").GetComponent(typeof(InGameFinishedShowText));
		inGameFinishedShowText3.TextureOff();
		InGameObjUIDisplay inGameObjUIDisplay = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsUpper").GetComponent(typeof(InGameObjUIDisplay));
		inGameObjUIDisplay.TextureOff();
		InGameObjUIDisplay inGameObjUIDisplay2 = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsMiddle").GetComponent(typeof(InGameObjUIDisplay));
		inGameObjUIDisplay2.TextureOff();
		InGameObjUIDisplay inGameObjUIDisplay3 = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsLower").GetComponent(typeof(InGameObjUIDisplay));
		inGameObjUIDisplay3.TextureOff();
		InGameFinishedTitleA inGameFinishedTitleA = (InGameFinishedTitleA)GameObject.Find("OBJ_UI_PauseTitleA").GetComponent(typeof(InGameFinishedTitleA));
		inGameFinishedTitleA.TextureOff();
		InGameFinishedTitleB inGameFinishedTitleB = (InGameFinishedTitleB)GameObject.Find("OBJ_UI_PauseTitleB").GetComponent(typeof(InGameFinishedTitleB));
		inGameFinishedTitleB.TextureOff();
		InGameObjUIDisplayMultiPictures inGameObjUIDisplayMultiPictures = (InGameObjUIDisplayMultiPictures)GameObject.Find("OBJ_PopUpBestTime").GetComponent(typeof(InGameObjUIDisplayMultiPictures));
		inGameObjUIDisplayMultiPictures.TextureOff();
		InGameObjUIDisplay inGameObjUIDisplay4 = (InGameObjUIDisplay)GameObject.Find("OBJ_QubeIcon").GetComponent(typeof(InGameObjUIDisplay));
		inGameObjUIDisplay4.TextureOff();
		InGameFinishedDisplayPlayerCoins.ShowGUI = false;
		InGameFinishedDisplayStageNumber.CodeOn = false;
		// GamePaused is cleared near the end, after all the UI has been hidden, so the next click
		// sees the game as running.
		GamePaused = false;
		InGameStarCollected = false;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
		InGameFinishedDisplayBeatTime.LvTimeMsg = false;
	}

	public virtual void UIOn()
	{
		// Shows or hides only the GUITexture on this object; the click test in Update uses the
		// collider, so hiding it does not stop clicks.
		guiTexture.enabled = true;
	}

	public virtual void UIOff()
	{
		guiTexture.enabled = false;
	}

	public virtual void DestroyFCN()
	{
		// Only turns off drawing; the object and its collider stay in the scene, so it can still
		// be hit by the click ray.
		renderer.enabled = false;
	}

	/// <summary>
	/// Empty, and nothing in this class calls it.
	/// </summary>
	public virtual void Main()
	{
	}
}
