/*
 * Runs a pause-menu button that goes back to a menu scene. A click counts only while the game is
 * paused, finished or over; it then plays a click sound, saves a better goal time if there is one,
 * clears shared static game-state flags and fades out to `DefaultMenu`. `DefaultMenu` and the
 * PlayerPrefs page key and number are static and are set by `LevelController.Start`, with
 * `DefaultMenu` also set by `LevelSettings.Start`, so those must run before any click. The
 * renderer starts hidden and is shown by `BtnOn` or `BtnOnFadeIn` and hidden by `BtnOff`.
 * `BtnFadeIn` instead fades this object's GUITexture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class InGamePause_C : MonoBehaviour {



	public bool showMsg;
	public static string DefaultMenu;
	public string TargetObjTag;

	public Texture2D BtnTexture;
	public static string TargetPlayPrefsPageName;
	public static int TargetPlyaerPrefsPageNumber;




	public void Start () {
		
		renderer.enabled = false;
		
	}
	
	public void Update () {
		
	}
	
		
	public void OnMouseDown () {
		
		DoSomething();
		
		}



	public void DoSomething () {
		
		
		// Clicks are ignored unless at least one of the pause, finished or game-over flags is set.
		if ( InGameBtn_Pause.GamePaused == true
		|| InGameFinishedTrigger.GameFinished == true 
		|| InGameLifeCount.GameOverTag == true
		  ) { //System.1
			
			// The sound plays before the delay and message check below, so a click blocked by that
			// check still makes a sound.
			Action_InGameSound Scr3 = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
			Scr3.SoundClick ();
		
			// While either the touch-delay flag or the message flag is raised, no save or
			// navigation happens.
			if ( ActionInGameInfoSetup.TouchDelayBtn == false 
			  && ActionInGameInfoSetup.MessageOn == false ) {//System.2		
			   	
		// A stored record of 0 means no time has been saved yet, so any goal time is taken;
		// otherwise a lower time wins (in classic, the time left, a higher one). For example 12.5
		// replaces 14.0, but 15.0 does not.
		if ( ( InGameFinishedTrigger.HitGoal == true )
			&& ( ActionInGameInfoSetup.LevelLastTimeRecord == 0 || ( CubeMotor.GameMode == 2 ? ActionInGameInfoSetup.LevelLastTimeRecord < InGameFinishedDisplayRecordTime.NewTimeRecord : ActionInGameInfoSetup.LevelLastTimeRecord > InGameFinishedDisplayRecordTime.NewTimeRecord ) )
			){
				
				print ("SAVE NEW TIME RECORD to PlayerPrefs");
				
				ActionInGameInfoSetup.LevelLastTimeRecord = InGameFinishedDisplayRecordTime.NewTimeRecord;
				
				// The object must be named exactly "Action Game Information". If `Find` returns
				// null, the `GetComponent` call throws.
				ActionInGameInfoSetup Scr = (ActionInGameInfoSetup) GameObject.Find("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup));
				Scr.Save_RecordTime ();
				
				};
				
				
				
				
				
				
				
			// Movement is stopped and loading is flagged before the fade starts, so the player
			// can't act during the transition.
			CubeMotor.CanMove = false;
			CubeMotor.GameStart = false;
			SceneLoad.Loading = true;
			
			print ("Going Back to menu > " + DefaultMenu);
			
			// Static fields outlive scene loads. Every overlay, pause and finish flag is cleared
			// here so the menu scene doesn't start with stale state.
			InGameFinishedDisplayStageNumber.CodeOn = false;
			InGameFinishedDisplayStarA_FX.Enlarge = false;
			InGameFinishedDisplayStarB_FX.Enlarge = false;
			InGameFinishedDisplayStarC_FX.Enlarge = false;
			
			InGameMenu.GamePaused = false;
			InGameBtn_Pause.GamePaused = false;
			InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
			InGameFinishedDisplayBeatTime.LvTimeMsg = false;
			InGameBtn_Pause.LockPaused = false;
			InGameFinishedTrigger.GameFinished = false;
			CubeMotor.ShowTimeMsg = false;
			
			BtnCalibrate.ResetDelay = true;
			CountDownNumber.CodeOn = false;
			
			
			// `Time.timeScale` is global and survives scene loads. It is reset to 1 because
			// pausing may have set it to 0.
			Time.timeScale = 1;
			
			InGameFinishedDisplayPlayerCoins.ShowGUI = false;
			InGameFinishedDisplayNewCoins.ShowGUI = false;	
			
			// Stores `TargetPlyaerPrefsPageNumber` under the key `TargetPlayPrefsPageName`, both
			// copied from `LevelController`'s inspector values.
			PlayerPrefs.SetInt(TargetPlayPrefsPageName , TargetPlyaerPrefsPageNumber);
			
			// `NextLevel` has to be set before the fade coroutine starts, because that coroutine
			// reads it to decide which scene to load.
			InGameBackgroundFadeInOut.NextLevel = DefaultMenu;
					
			InGameBackgroundFadeInOut script = (InGameBackgroundFadeInOut)FindObjectOfType(typeof(InGameBackgroundFadeInOut));
			StartCoroutine(script.FadeOutAndLoadLevel());
			
		}// System.2
	}//System.1
		
		 }
	
	
	
	
	public void BtnOn () {
		
		renderer.enabled = true;
		
	
	}
	
		/// <summary>
		/// Resets alpha to 0, shows the renderer, then raises alpha by 0.1 after each of ten 0.03 s
		/// waits, ending at 1.0 after about 0.3 s. `WaitForSeconds` uses scaled time, so with
		/// `Time.timeScale` at 0 the fade stalls.
		/// </summary>
		public IEnumerator BtnOnFadeIn () {
			
			float UFcolorA = 0;
			Color UFcolor = renderer.material.color;
			UFcolor.a = UFcolorA;
			renderer.material.color = UFcolor;
			
			renderer.enabled = true;
		
		yield return new WaitForSeconds (0.03f);	
			float UFcolorB = 0.1f;
			Color UFcolor1 = renderer.material.color;
			UFcolor1.a = UFcolorB;
			renderer.material.color = UFcolor1;		
		yield return new WaitForSeconds (0.03f);	
			float UFcolorC = 0.2f;
			Color UFcolor2 = renderer.material.color;
			UFcolor2.a = UFcolorC;
			renderer.material.color = UFcolor2;	
		yield return new WaitForSeconds (0.03f);	
			float UFcolorD = 0.3f;
			Color UFcolor3 = renderer.material.color;
			UFcolor3.a = UFcolorD;
			renderer.material.color = UFcolor3;		
		yield return new WaitForSeconds (0.03f);	
			float UFcolorE = 0.4f;
			Color UFcolor4 = renderer.material.color;
			UFcolor4.a = UFcolorE;
			renderer.material.color = UFcolor4;				
		yield return new WaitForSeconds (0.03f);	
			float UFcolorF = 0.5f;
			Color UFcolor5 = renderer.material.color;
			UFcolor5.a = UFcolorF;
			renderer.material.color = UFcolor5;	
		yield return new WaitForSeconds (0.03f);	
			float UFcolorG = 0.6f;
			Color UFcolor6 = renderer.material.color;
			UFcolor6.a = UFcolorG;
			renderer.material.color = UFcolor6;	
		yield return new WaitForSeconds (0.03f);	
			float UFcolorH = 0.7f;
			Color UFcolor7 = renderer.material.color;
			UFcolor7.a = UFcolorH;
			renderer.material.color = UFcolor7;	
		yield return new WaitForSeconds (0.03f);	
			float UFcolorI = 0.8f;
			Color UFcolor8 = renderer.material.color;
			UFcolor8.a = UFcolorI;
			renderer.material.color = UFcolor8;	
		yield return new WaitForSeconds (0.03f);	
			float UFcolorJ = 0.9f;
			Color UFcolor9 = renderer.material.color;
			UFcolor9.a = UFcolorJ;
			renderer.material.color = UFcolor9;	
		yield return new WaitForSeconds (0.03f);	
			float UFcolorK = 1.0f;
			Color UFcolor10 = renderer.material.color;
			UFcolor10.a = UFcolorK;
			renderer.material.color = UFcolor10;	
		
		}
	

	public void BtnOff () {
		
		renderer.enabled = false;
		
	
	}
	
		/// <summary>
		/// Debug label drawn only when `showMsg` is ticked in the inspector.
		/// </summary>
		public void OnGUI (){
		
		
		if ( showMsg ) {
		GUI.Label (new Rect(15,210,100,100),"BTN C");}
		
		}
		
		
		
	/// <summary>
	/// Lerps the GUITexture alpha from `startLevel` to `endLevel`. Each frame `t` advances by
	/// `deltaTime / duration`; for example, duration 0.5 gives speed 2, about 30 frames at 60 fps.
	/// The loop ends once `t` reaches 1 without a final write, so the last alpha set belongs to the
	/// last `t` below 1. With duration 0 only the `startLevel` frame runs. With `timeScale` 0, `t`
	/// never advances.
	/// </summary>
	public IEnumerator BtnFadeIn (float startLevel, float endLevel, float duration)
	{
		guiTexture.enabled = true;
		float speed = 1.0f / duration;
		for (float t = 0.0f; t < 1.0f; t += Time.deltaTime * speed)
		{
		float A;
        A = Mathf.Lerp (startLevel, endLevel, t);
        Color UFcolor = guiTexture.color;
			UFcolor.a = A;
			guiTexture.color = UFcolor;
			
        yield return null;
		}
		
	}

	
}// Class
