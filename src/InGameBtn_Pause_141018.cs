/*
 * Pauses and resumes a level when the player clicks a collider with the configured tag, and
 * handles the application being paused by the system. A click is raycast from the main camera, and
 * DoSomething chooses between pausing and resuming by reading static flags owned by other classes.
 * Pausing stops scaled time, turns on the pause screen's buttons, stars, texts and icons, and
 * fades in a dark background. GamePaused is set only after a short real-time wait, while
 * InGameResume turns the same objects off and clears the flags at once. Every UI object is looked
 * up by name at call time, so each one must exist and be active in the scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class InGameBtn_Pause_141018 : MonoBehaviour {

	/// <summary>
	/// True only after InGamePaused has finished its 0.2 second wait, and false as soon as
	/// InGameResume runs; DoSomething reads it to choose between pausing and resuming.
	/// </summary>
	[System.NonSerialized]
	public static bool GamePaused;
	[System.NonSerialized]
	public static bool LockPaused;
	/// <summary>
	/// Set and cleared together with GamePaused, so it is true exactly while this script's pause
	/// screen is fully up.
	/// </summary>
	[System.NonSerialized]
	public static bool InGameStarCollected;

	/// <summary>
	/// Tag a raycast hit must carry for a click to count as pressing this button; the comparison is
	/// exact and case-sensitive.
	/// </summary>
	public string TargetObjTag;

	public virtual void Start () {
	}

	public virtual void Update () {
		
		// Reacts only on the frame the left mouse button (index 0) goes down, so holding the
		// button does not repeat the action.
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			// Only colliders within 100 world units of the camera along the click ray can be hit;
			// a click on empty space does nothing.
			if (Physics.Raycast(ray,out hit,100.0f)) {
				GameObject hitObj;
				hitObj = hit.collider.gameObject;
				if(hitObj.tag == (string)TargetObjTag) DoSomething();
			}
		}
	}


	public virtual void DoSomething () {
		// Fetches the shared info script each time, because both branches start its TouchDelayFCN
		// coroutine; if no such object exists, ActionScript is null and the StartCoroutine calls
		// fail.
		ActionInGameInfoSetup ActionScript = (ActionInGameInfoSetup)FindObjectOfType(typeof(ActionInGameInfoSetup));

		// Pause branch: every blocking flag must be clear, including damage delay and goal hit,
		// which the resume branch does not check. Because GamePaused stays false until the
		// coroutine's wait ends, the resume test just below cannot also pass during the same
		// click.
		if ( ActionInGameInfoSetup.TouchDelayBtn == false && GamePaused == false && BtnCalibrate.InCalibrate == false && InGameCalibration.InCalibrating == false && InGameFinishedTrigger.GameFinished == false && InGameFinishedTrigger.HitGoal == false && ActionInGameInfoSetup.DamageDelay == false)
		{	
			StartCoroutine (ActionScript.TouchDelayFCN());
			StartCoroutine(InGamePaused());	
		} 
		
		// Resume branch: needs GamePaused already true, so it fires only on a later click after
		// the pause screen has fully opened.
		if ( ActionInGameInfoSetup.TouchDelayBtn == false && GamePaused == true && BtnCalibrate.InCalibrate == false && InGameCalibration.InCalibrating == false && InGameFinishedTrigger.GameFinished == false) 
		{

			StartCoroutine (ActionScript.TouchDelayFCN());     
			InGameResume();	
		} 		
 
	
	}
	
	/// <summary>
	/// Unity calls this when the application loses or regains focus on a device; the method takes
	/// no parameter and runs the same checks either way.
	/// </summary>
	public virtual void OnApplicationPause()
	{
		// Normal play: when no exit delay, finish, span lock, calibration or game over is active,
		// the level is resumed and calibration is switched on. This test needs GameOverTag and
		// TriggerDelayForExit both false, and the next block needs one of them true, so at most
		// one block runs.
		if (ActionInGameInfoSetup.TriggerDelayForExit == false && InGameFinishedTrigger.GameFinished == false && InGameFinishedTrigger.SpanLock == false && BtnCalibrate.InCalibrate == false && InGameCalibration.InCalibrating == false && InGameFinishedTrigger.GameFinished == false && InGameLifeCount.GameOverTag == false)  {
			InGameResume();
			
			// The calibration button is found by its exact object name; if that object is missing
			// or inactive, Find returns null and this line throws.
			BtnCalibrate BtnCalibration = (BtnCalibrate)GameObject.Find("OBJ_UIBtnAlwaysOn_Calibtation").GetComponent(typeof(BtnCalibrate));
			BtnCalibration.CaliOn();			
			
		}
		
		// Game over or pending exit: clears the pause, finish, timing-message and game-over flags
		// on several classes, restores normal time and starts the background's restart fade.
		if (InGameLifeCount.GameOverTag == true || ActionInGameInfoSetup.TriggerDelayForExit == true) {
			
			InGameMenu.GamePaused = false;
			InGameBtn_Pause.GamePaused = false;
			InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
			InGameFinishedDisplayBeatTime.LvTimeMsg = false;
			InGameBtn_Pause.LockPaused = false;
			InGameFinishedTrigger.GameFinished = false;
			CubeMotor.CanMove = false;
			CubeMotor.ShowTimeMsg = false;
			BtnCalibrate.ResetDelay = true;
			InGameLifeCount.GameOverTag = false;
			// Time must be running again here; otherwise time-scaled work started afterwards, such
			// as the fade, could be stalled at a time scale of 0.
			Time.timeScale = (float)1;
			InGameBackgroundFadeInOut InGameBackgroundFadeInOutScript = (InGameBackgroundFadeInOut)FindObjectOfType(typeof(InGameBackgroundFadeInOut));
			StartCoroutine(InGameBackgroundFadeInOutScript.FadeOutRestart());
		}	
		

	}	
		
		
	
	/// <summary>
	/// Opens the pause screen. Time is frozen first, and the pause flags are only set at the end,
	/// after a 0.2 second real-time wait.
	/// </summary>
	public virtual IEnumerator InGamePaused() {

		// A time scale of 0 freezes physics and scaled time, so the Update raycast still works but
		// moving objects stop.
		Time.timeScale = 0;		
		CubeMotor.ShowTimeMsg = false;
		InGameFinishedDisplayStageNumber.CodeOn = true;

		//#Button Texture On
			GameObject TrunOnBtnReseart = GameObject.Find("OBJ_UIBtn_Restart");
			// The three pause buttons are switched on by calling BtnOn on the script attached to
			// each named object.
			InGamePause_A ScriptBtnA = (InGamePause_A)TrunOnBtnReseart.GetComponent(typeof(InGamePause_A));
				ScriptBtnA.BtnOn();
			
			GameObject TrunOnBtnBack = GameObject.Find("OBJ_UIBtn_BackToMenu");
			InGamePause_C ScriptC = (InGamePause_C)TrunOnBtnBack.GetComponent(typeof(InGamePause_C));
				ScriptC.BtnOn();
			
			GameObject TrunOnBtnNext = GameObject.Find("OBJ_UIBtn_NextLevel");
			InGamePause_B ScriptB = (InGamePause_B)TrunOnBtnNext.GetComponent(typeof(InGamePause_B));
				ScriptB.BtnOn();

	
		//#My Star, Text & UI, OBJ_QubeIcon ON
			
			InGameFinishedShowStar ShowStarA = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarA").GetComponent(typeof(InGameFinishedShowStar));
			ShowStarA.TextureOn();
			InGameFinishedShowStar ShowStarB = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarB").GetComponent(typeof(InGameFinishedShowStar));
			ShowStarB.TextureOn();
			InGameFinishedShowStar ShowStarC = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarC").GetComponent(typeof(InGameFinishedShowStar));
			ShowStarC.TextureOn();
			
			InGameFinishedShowText ShowTextA = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextA").GetComponent(typeof(InGameFinishedShowText));
			ShowTextA.TextureOn();
			InGameFinishedShowText ShowTextB = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextB").GetComponent(typeof(InGameFinishedShowText));
			ShowTextB.TextureOn();
			InGameFinishedShowText ShowTextC = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextC").GetComponent(typeof(InGameFinishedShowText));
			ShowTextC.TextureOn();
			
			InGameObjUIDisplay ShowDotsA = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsUpper").GetComponent(typeof(InGameObjUIDisplay));
			ShowDotsA.TextureOn();
			InGameObjUIDisplay ShowDotsB = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsMiddle").GetComponent(typeof(InGameObjUIDisplay));
			ShowDotsB.TextureOn();
			InGameObjUIDisplay ShowDotsC = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsLower").GetComponent(typeof(InGameObjUIDisplay));
			ShowDotsC.TextureOn();
			
			InGameFinishedTitleA ShowTitleA = (InGameFinishedTitleA)GameObject.Find("OBJ_UI_PauseTitleA").GetComponent(typeof(InGameFinishedTitleA));
		 		ShowTitleA.TextureOn();
			InGameFinishedTitleB ShowTitleB = (InGameFinishedTitleB)GameObject.Find("OBJ_UI_PauseTitleB").GetComponent(typeof(InGameFinishedTitleB));
				ShowTitleB.TextureOn();
			
			InGameObjUIDisplayMultiPictures ShowBestTimeTextA = (InGameObjUIDisplayMultiPictures)GameObject.Find("OBJ_PopUpBestTime").GetComponent(typeof(InGameObjUIDisplayMultiPictures));
				ShowBestTimeTextA.TextureOn();
			
			InGameObjUIDisplay ScriptQubeOn = (InGameObjUIDisplay)GameObject.Find("OBJ_QubeIcon").GetComponent(typeof(InGameObjUIDisplay));
				ScriptQubeOn.TextureOn();
			
			
			//SHOW GUI Count!!!!
				InGameFinishedDisplayPlayerCoins.ShowGUI = true;
			
			//SHOW UPPER GUI Timing!!
			InGameFinishedDisplayBeatTime.LvTimeMsg = true;
			InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = true;
		
		
		
		// The background fade starts as its own coroutine and is not awaited, so the remaining
		// steps proceed while it plays.
		InGamePauseBackground ScriptA = (InGamePauseBackground)GameObject.Find("OBJ_UI_BlackBackground").GetComponent(typeof(InGamePauseBackground));
		StartCoroutine(ScriptA.FadeIn());

		// With time scale at 0, a wait on scaled time would never end, so the 0.2 second delay is
		// measured in real time through the Wait helper.
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
		GamePaused = true;
		InGameStarCollected = true;
		yield break;
	}
	
	
	/// <summary>
	/// Closes the pause screen, mirroring InGamePaused: the time message comes back, the background
	/// fades out, and the buttons and pause UI are switched off.
	/// </summary>
	public virtual void InGameResume() {
		CubeMotor.ShowTimeMsg = true;
		
		
		InGamePauseBackground ScriptA = (InGamePauseBackground)GameObject.Find("OBJ_UI_BlackBackground").GetComponent(typeof(InGamePauseBackground));
		StartCoroutine(ScriptA.FadeOut());
		
		//Each Button Off
			GameObject TrunOnBtnReseart = GameObject.Find("OBJ_UIBtn_Restart");
				// Same named objects as in InGamePaused, here given BtnOff; a missing or inactive
				// object makes Find return null and stops the method partway through.
				InGamePause_A ScriptA4 = (InGamePause_A)TrunOnBtnReseart.GetComponent(typeof(InGamePause_A));
					ScriptA4.BtnOff();
			
			GameObject TrunOnBtnBack = GameObject.Find("OBJ_UIBtn_BackToMenu");
				InGamePause_C ScriptC4 = (InGamePause_C)TrunOnBtnBack.GetComponent(typeof(InGamePause_C));
					ScriptC4.BtnOff();
		
			GameObject TrunOnBtnNext = GameObject.Find("OBJ_UIBtn_NextLevel");
				InGamePause_B ScriptB4 = (InGamePause_B)TrunOnBtnNext.GetComponent(typeof(InGamePause_B));
					ScriptB4.BtnOff();


		//Give Star, Text, GUI, DOTS OFF!
			//#My Star, Text & UI, GUI OFF
			
			InGameFinishedShowStar ShowStarA = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarA").GetComponent(typeof(InGameFinishedShowStar));
			ShowStarA.TextureOff();
			InGameFinishedShowStar ShowStarB = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarB").GetComponent(typeof(InGameFinishedShowStar));
			ShowStarB.TextureOff();
			InGameFinishedShowStar ShowStarC = (InGameFinishedShowStar)GameObject.Find("OBJ_PopUpStarC").GetComponent(typeof(InGameFinishedShowStar));
			ShowStarC.TextureOff();
			
			InGameFinishedShowText ShowTextA = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextA").GetComponent(typeof(InGameFinishedShowText));
				ShowTextA.TextureOff();
			InGameFinishedShowText ShowTextB = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextB").GetComponent(typeof(InGameFinishedShowText));
				ShowTextB.TextureOff();
			InGameFinishedShowText ShowTextC = (InGameFinishedShowText)GameObject.Find("OBJ_UI_TextC").GetComponent(typeof(InGameFinishedShowText));
				ShowTextC.TextureOff();
			
			InGameObjUIDisplay ShowDotsA = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsUpper").GetComponent(typeof(InGameObjUIDisplay));
			ShowDotsA.TextureOff();
			InGameObjUIDisplay ShowDotsB = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsMiddle").GetComponent(typeof(InGameObjUIDisplay));
			    ShowDotsB.TextureOff();
			InGameObjUIDisplay ShowDotsC = (InGameObjUIDisplay)GameObject.Find("OBJ_UI_DotsLower").GetComponent(typeof(InGameObjUIDisplay));
			ShowDotsC.TextureOff();
			
			InGameFinishedTitleA ShowTitleA = (InGameFinishedTitleA)GameObject.Find("OBJ_UI_PauseTitleA").GetComponent(typeof(InGameFinishedTitleA));
				ShowTitleA.TextureOff();
			InGameFinishedTitleB ShowTitleB = (InGameFinishedTitleB)GameObject.Find("OBJ_UI_PauseTitleB").GetComponent(typeof(InGameFinishedTitleB));
				ShowTitleB.TextureOff();
		
			InGameObjUIDisplayMultiPictures ShowBestTimeTextA = (InGameObjUIDisplayMultiPictures)GameObject.Find("OBJ_PopUpBestTime").GetComponent(typeof(InGameObjUIDisplayMultiPictures));
				ShowBestTimeTextA.TextureOff();
		
		
			InGameObjUIDisplay ScriptQubeOn = (InGameObjUIDisplay)GameObject.Find("OBJ_QubeIcon").GetComponent(typeof(InGameObjUIDisplay));
				ScriptQubeOn.TextureOff();
						
			//HIDE GUI Count!!!!
				InGameFinishedDisplayPlayerCoins.ShowGUI = false;
			

		// Flags and time scale are reset only after all the UI is hidden. Unlike pausing,
		// GamePaused clears immediately with no wait, so the next click can pause again.
		InGameFinishedDisplayStageNumber.CodeOn = false;
		Time.timeScale = (float)1;
		GamePaused = false;
		InGameStarCollected = false;
		
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
		InGameFinishedDisplayBeatTime.LvTimeMsg = false;
	}
	
	/// <summary>
	/// Shows or hides this object's legacy GUITexture; both UIOn and UIOff need that component on
	/// the same GameObject.
	/// </summary>
	public virtual void UIOn() {
		guiTexture.enabled = true;
	}   
	
	public virtual void UIOff() {
		guiTexture.enabled = false;
	}   
	
	public virtual void Main () {

	}	
	
}
