/*
 * A Unity button on the in-game screens that shows either a store texture or a language-specific
 * remove-ads texture, chosen from the saved language and the RemoveAD flag. On click it branches
 * on shared static game-state flags. On game over or pause it either fades to the store scene or
 * starts the purchase flow. On a finished level it shows a one-time pop-up and, once no message is
 * showing, saves a better time and loads the next level. Each scene exit clears flags on other
 * game classes before starting InGameBackgroundFadeInOut's fade coroutine.
 */
using UnityEngine;
using System.Collections;

	[System.Serializable]
public class StoreButton2 : MonoBehaviour {
	/// <summary>
	/// Set after the end-of-level pop-up fires, so this instance never fires it twice even before
	/// the PlayerPrefs key is re-read.
	/// </summary>
	public bool PopMessageAlready ;
	/// <summary>
	/// PlayerPrefs key set to 1 just before jumping to the store scene.
	/// </summary>
	public string TargetPageNumberName ;
	
	public static string NextLevel;
	public Texture2D BtnTextureStore;
	public Texture2D BtnTextureNoAds_ENG;
	public Texture2D BtnTextureNoAds_JPN;
	public Texture2D BtnTextureNext;
	
	
	public string TargetObjTag;
	public bool  showMsg;
	/// <summary>
	/// Cached copy of the saved flag: 0 means ads are still shown (button offers removal), 1 means
	/// they were removed (button opens the store).
	/// </summary>
	public int RemoveAD;
	public string OptionPopMesssageNamePrefs;
	
	public GameObject IAP_Prefab_Object;
	public bool IAP_RefreshBTNTGL;
	public int RefreshBTN;
	
	/// <summary>
	/// Static, so one lock covers every instance; true for 4.5 s after a purchase attempt so
	/// repeated clicks don't start another.
	/// </summary>
	public static bool TouchDelayBtn;
	
	
	public string SysLANGUAGE;
	public GameObject PrefabOBJ_Unibill_System;
	
	// Use this for initialization
	
	public void Start ()
	{
		// Refresh polling stays off until a purchase attempt has spawned the IAP prefab.
		IAP_RefreshBTNTGL = false;
		
		// Clears a lock that may still be set from a previous scene, because static fields outlive
		// scene loads.
		TouchDelayBtn = false;
		
		RemoveAD = PlayerPrefs.GetInt("RemoveAD");
		// Hidden until BtnOn or one of the fade coroutines shows it.
		renderer.enabled = false;
		
		// An empty string means the end-of-level pop-up has not been recorded yet; OnMouseDown
		// tests exactly that.
		OptionPopMesssageNamePrefs = PlayerPrefs.GetString (ActionInGameInfoSetup.OptionPopMesssageNamePrefs);
		print ("NamePrefs = " + OptionPopMesssageNamePrefs);	
		
		SysLANGUAGE = PlayerPrefs.GetString ("Language");
		
		//Change Store Button to No Ads button
		if(SysLANGUAGE == "ENG"){	
			if (RemoveAD == 0){
				renderer.material.mainTexture = BtnTextureNoAds_ENG;
			}
			
			if (RemoveAD == 1){
				renderer.material.mainTexture = BtnTextureStore;
			}
		}
		
		if(SysLANGUAGE == "JPN"){	
			if (RemoveAD == 0){
				renderer.material.mainTexture = BtnTextureNoAds_JPN;
			}
			
			if (RemoveAD == 1){
				renderer.material.mainTexture = BtnTextureStore;
			}
		}
		
	}
	
	public void LateUpdate ()
	{
		// Polls PlayerPrefs every frame after a purchase attempt; the texture only switches once
		// RefreshBTN has been set to 1.
		if (IAP_RefreshBTNTGL){
			RemoveAD = PlayerPrefs.GetInt("RemoveAD");
			RefreshBTN = PlayerPrefs.GetInt("RefreshBTN");
			
			if (RefreshBTN == 1){
				renderer.material.mainTexture = BtnTextureStore;
			}
		}
	}
	
	
	// Update is called once per frame
	public void Update ()
	{
	
	}
	

	public void OnMouseDown ()
	{
		InGameBackgroundFadeInOut Trigger = (InGameBackgroundFadeInOut)FindObjectOfType (typeof(InGameBackgroundFadeInOut));
		
		// Re-read on every click because a purchase may have changed it since Start.
		RemoveAD = PlayerPrefs.GetInt("RemoveAD");
		
		
		Action_InGameSound ClickSound = (Action_InGameSound) GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
		
		// These blocks are separate ifs, so order matters: this branch clears
		// InGameBtn_Pause.GamePaused and InGameFinishedTrigger.GameFinished, which stops the later
		// blocks from starting a second fade in the same click.
		if (InGameLifeCount.GameOverTag == true && RemoveAD == 1) {
			print ("GAME OVER and GO TO STORE");
			
			ClickSound.SoundClick ();	
	
			
			PlayerPrefs.SetInt ("JumpFromGame",1);
			PlayerPrefs.SetInt (TargetPageNumberName ,1);
			
			InGameFinishedDisplayStageNumber.CodeOn = false;
			InGameFinishedDisplayPlayerCoins.ShowGUI = false;
			InGameFinishedDisplayStarA_FX.Enlarge = false;
			InGameFinishedDisplayStarB_FX.Enlarge = false;
			InGameFinishedDisplayStarC_FX.Enlarge = false;
			
			InGameMenu.GamePaused = false;
			InGameBtn_Pause.GamePaused = false;
			InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
			InGameFinishedDisplayBeatTime.LvTimeMsg = false;
			InGameBtn_Pause.LockPaused  = false;
			InGameFinishedTrigger.GameFinished  = false;
			CubeMotor.CanMove = false;
			// Lives go back to 3 so a return from the store starts fresh.
			InGameLifeCount.LifeCount = 3;
			CubeMotor.ShowTimeMsg = false;
			BtnCalibrate.ResetDelay = true;
			Time.timeScale = 1f;	
			// The static target scene must be set before the fade coroutine starts, since that
			// coroutine reads it.
			InGameBackgroundFadeInOut.NextLevel = "Menu_Store";
			
			StartCoroutine(Trigger.FadeOutAndLoadLevel());
		}
		
		// If the game is over and also paused, the purchase coroutine is started twice. The first
		// call sets TouchDelayBtn synchronously before its first yield, so the second call finds
		// the lock set and does nothing.
		if (InGameLifeCount.GameOverTag == true && RemoveAD == 0) {
			StartCoroutine(IAP_RemoveADS_FCN());
		}
			
		
		if (InGameBtn_Pause.GamePaused == true) {
			if (RemoveAD == 1) {
				print("PAUSED and GO TO STORE");
				
				ClickSound.SoundClick ();
				
				PlayerPrefs.SetInt ("JumpFromGame",1);
				PlayerPrefs.SetInt (TargetPageNumberName ,1);
				
				InGameFinishedDisplayStageNumber.CodeOn = false;
				InGameFinishedDisplayPlayerCoins.ShowGUI = false;
				InGameFinishedDisplayStarA_FX.Enlarge = false;
				InGameFinishedDisplayStarB_FX.Enlarge = false;
				InGameFinishedDisplayStarC_FX.Enlarge = false;
				
				
				InGameMenu.GamePaused = false;
				InGameBtn_Pause.GamePaused = false;
				InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
				InGameFinishedDisplayBeatTime.LvTimeMsg = false;
				InGameBtn_Pause.LockPaused  = false;
				InGameFinishedTrigger.GameFinished  = false;
				CubeMotor.CanMove = false;
				InGameLifeCount.LifeCount = 3;
				CubeMotor.ShowTimeMsg = false;
				BtnCalibrate.ResetDelay = true;
				Time.timeScale = 1f;	
				InGameBackgroundFadeInOut.NextLevel = "Menu_Store";
				
				StartCoroutine(Trigger.FadeOutAndLoadLevel());
				
			}
			
			
			if (RemoveAD == 0) {
				StartCoroutine(IAP_RemoveADS_FCN());
			}
			
		}
		
		
		if (InGameFinishedTrigger.GameFinished == true) {
			
			// Fires only when the level asks for a message, no message has ever been saved for it,
			// and this instance hasn't shown one.
			if (ActionInGameInfoSetup.PopMessage && string.IsNullOrEmpty(OptionPopMesssageNamePrefs) && !PopMessageAlready) {
				print ("POP UP MESSAGE");
				
				ClickSound.SoundClick ();
				
				//set popmsessage to played level
				PlayerPrefs.SetString (ActionInGameInfoSetup.OptionPopMesssageNamePrefs , "LevelPlayed");
				
				PopMessageAlready = true;
				
				InGameFinishedDisplayPlayerCoins.ShowGUI = false;
				InGameFinishedDisplayBeatTime.LvTimeMsg = false;
				InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
				InGameFinishedDisplayNewCoins.ShowGUI = false;
				
				
				PopUpMessage ActionMessage = (PopUpMessage)FindObjectOfType(typeof(PopUpMessage));
				ActionMessage.PopUpMessageFCN();
			}
			
			// Checked right after the pop-up may have opened; if that opens a message and sets
			// MessageOn, loading waits for a later click.
			if (!ActionInGameInfoSetup.MessageOn) {
				print ("LOADING NEXT LEVEL" + ActionInGameInfoSetup.SYSNextLevel);
				ClickSound.SoundClick ();
				
				// A record of 0 means none yet, and a lower time is better. Example: old 42.5, new
				// 40.1 gives 42.5 <= 40.1 false, negated true, so it saves. A new 45.0 or an equal
				// 42.5 is not saved.
				if (ActionInGameInfoSetup.LevelLastTimeRecord == 0 || !(ActionInGameInfoSetup.LevelLastTimeRecord <= InGameFinishedDisplayRecordTime.NewTimeRecord)) {
					print ("NEW RECORD OK : Save NEW TIME RECORD to PlayerPrefs");
					
					ActionInGameInfoSetup.LevelLastTimeRecord = InGameFinishedDisplayRecordTime.NewTimeRecord;
					
					ActionInGameInfoSetup StoreTimeRecord = (ActionInGameInfoSetup) GameObject.Find ("Action Game Information").GetComponent (typeof(ActionInGameInfoSetup));
					StoreTimeRecord.Save_RecordTime ();
				}
				
				LoadingNextLevelFCN();
			}

		}
	}
	
	public IEnumerator IAP_RemoveADS_FCN ()
	{
		
		
		if(!TouchDelayBtn){
			
			// Started before any yield, so the lock is already set when this call first returns to
			// its caller.
			StartCoroutine(TouchDelayFCN());
			
			print ("BUY REMOVE ADS");
			
			PopUpMessage_IAP_Loading PopUpMessageLoadingIAP  = (PopUpMessage_IAP_Loading) GameObject.Find ("OBJ_PopUpMessage_IAP_Icon").GetComponent (typeof(PopUpMessage_IAP_Loading));
			StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_FCN());
			
			Action_InGameSound PlaybackClick= (Action_InGameSound)GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
			PlaybackClick.SoundClick();
			
			CreateAdMobBannerObject_IAP LoadingIAP  = (CreateAdMobBannerObject_IAP) GameObject.Find ("Action Main Character").GetComponent (typeof(CreateAdMobBannerObject_IAP));
			LoadingIAP.UniBill_Loading();
			
			// Waits the same 4.5 s as the touch lock while the loading pop-up shows, then hides
			// it.
			yield return StartCoroutine(Wait.WaitForSecRealtime(4.5f));
			
			StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_Disable_FCN());
			
			
			// Spawns the purchase prefab at the button, then enables LateUpdate's texture refresh.
			GameObject IAP_InGameOBJ = (GameObject) Instantiate(IAP_Prefab_Object, transform.position, transform.rotation);
			
			IAP_RefreshBTNTGL = true;
			
		}
	}
	
	public IEnumerator TouchDelayFCN ()
	{
		TouchDelayBtn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime(4.5f));
		TouchDelayBtn = false;
	}
	
	/// <summary>
	/// Unlike the store exits, this clears GameOverTag and the new-coins display but leaves lives
	/// and CubeMotor flags untouched.
	/// </summary>
	public void LoadingNextLevelFCN()
	{
		InGameFinishedDisplayStageNumber.CodeOn = false;
		InGameFinishedDisplayStarA_FX.Enlarge = false;
		InGameFinishedDisplayStarB_FX.Enlarge = false;
		InGameFinishedDisplayStarC_FX.Enlarge = false;
		
		InGameMenu.GamePaused = false;
		InGameBtn_Pause.GamePaused = false;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
		InGameFinishedDisplayBeatTime.LvTimeMsg = false;
		InGameBtn_Pause.LockPaused  = false;
		InGameFinishedTrigger.GameFinished  = false;
		BtnCalibrate.ResetDelay = true;
		
		InGameFinishedDisplayPlayerCoins.ShowGUI = false;
		InGameFinishedDisplayNewCoins.ShowGUI = false;
		
		InGameLifeCount.GameOverTag = false;
		// Restores normal time before fading to the scene in ActionInGameInfoSetup.SYSNextLevel.
		Time.timeScale = 1f;
		InGameBackgroundFadeInOut.NextLevel = ActionInGameInfoSetup.SYSNextLevel;
		
		InGameBackgroundFadeInOut Trigger = (InGameBackgroundFadeInOut)FindObjectOfType(typeof(InGameBackgroundFadeInOut));
		StartCoroutine (Trigger.FadeOutAndLoadLevel ());
	}
	
	
	public void BtnOn ()
	{
		renderer.enabled = true; 
	}
	
	/// <summary>
	/// Alpha starts at 0 before the renderer is enabled, so there is no full-opacity flash. It then
	/// rises in ten 0.1 steps 0.03 s apart, about 0.3 s in all. WaitForSeconds uses scaled time, so
	/// with timeScale 0 it stops after the first step.
	/// </summary>
	public IEnumerator BtnOnFadeIn ()
	{
		Color fadeColor = renderer.material.color;
		fadeColor.a = 0; 
		renderer.material.color = fadeColor;
		renderer.enabled = true;
		
		yield return new WaitForSeconds (0.03f);
		fadeColor = renderer.material.color;
		fadeColor.a = 0.1f; 
		renderer.material.color = fadeColor;
		
		
		yield return new WaitForSeconds (0.03f);
		fadeColor = renderer.material.color;
		fadeColor.a = 0.2f; 
		renderer.material.color = fadeColor;
		
		yield return new WaitForSeconds (0.03f);
		fadeColor = renderer.material.color;
		fadeColor.a = 0.3f; 
		renderer.material.color = fadeColor;
		
		yield return new WaitForSeconds (0.03f);
		fadeColor = renderer.material.color;
		fadeColor.a = 0.4f; 
		renderer.material.color = fadeColor;
		
		yield return new WaitForSeconds (0.03f);
		fadeColor = renderer.material.color;
		fadeColor.a = 0.5f; 
		renderer.material.color = fadeColor;
		
		yield return new WaitForSeconds (0.03f);
		fadeColor = renderer.material.color;
		fadeColor.a = 0.6f; 
		renderer.material.color = fadeColor;
		
		yield return new WaitForSeconds (0.03f);
		fadeColor = renderer.material.color;
		fadeColor.a = 0.7f; 
		renderer.material.color = fadeColor;
		
		yield return new WaitForSeconds (0.03f);
		fadeColor = renderer.material.color;
		fadeColor.a = 0.8f; 
		renderer.material.color = fadeColor;
		
		yield return new WaitForSeconds (0.03f);
		fadeColor = renderer.material.color;
		fadeColor.a = 0.9f; 
		renderer.material.color = fadeColor;

		yield return new WaitForSeconds (0.03f);
		fadeColor = renderer.material.color;
		fadeColor.a = 1f; 
		renderer.material.color = fadeColor;
		
	}
	
	public void NextLevelTexture ()
	{
		renderer.material.mainTexture = BtnTextureNext;
	}
	
	public void BtnOff ()
	{
		renderer.enabled = false;
	}
	
	public void OnGUI ()
	{
		
		// Draws a fixed-position "To Store" label whenever showMsg is set; nothing in this class
		// sets it.
		if (showMsg) {
			GUI.Label (new Rect (15f, 70f, 200f, 100f), "To Store");
		}
		
	}
	
	/// <summary>
	/// Fades the GUITexture alpha by lerping t from 0 toward 1. Example: duration 0.5 gives speed
	/// 2, and at about 0.0167 s per frame t gains about 0.033 per frame, so it takes about 30
	/// frames.
	/// </summary>
	public IEnumerator BtnFadeIn (float startLevel, float endLevel, float duration)
	{
		guiTexture.enabled = true;
		
		// With duration 0 the speed is infinite, so only startLevel is applied before the loop
		// ends.
		float speed = 1f / duration;
		float t = 0;
		while (t < 1f) {
			float a = Mathf.Lerp (startLevel, endLevel, t);
			Color fadeColor = guiTexture.color;
			fadeColor.a = a;
			guiTexture.color = fadeColor;
			
			yield return null;
			
			t += Time.deltaTime * speed;
		}

	}
	
	/// <summary>
	/// Performs the same reset and fade as LoadingNextLevelFCN, plus a log line, for callers
	/// outside the click handler.
	/// </summary>
	public void GoToNextLevel ()
	{
		print ("Going to next Level > " + ActionInGameInfoSetup.SYSNextLevel);
		
		InGameFinishedDisplayStageNumber.CodeOn = false;
		InGameFinishedDisplayStarA_FX.Enlarge = false;
		InGameFinishedDisplayStarB_FX.Enlarge = false;
		InGameFinishedDisplayStarC_FX.Enlarge = false;
		
		InGameMenu.GamePaused = false;
		InGameBtn_Pause.GamePaused = false;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
		InGameFinishedDisplayBeatTime.LvTimeMsg = false;
		InGameBtn_Pause.LockPaused  = false;
		InGameFinishedTrigger.GameFinished  = false;
		BtnCalibrate.ResetDelay = true;
		
		InGameFinishedDisplayPlayerCoins.ShowGUI = false;
		InGameFinishedDisplayNewCoins.ShowGUI =false;
		
		InGameLifeCount.GameOverTag = false;
		Time.timeScale = 1f;
		InGameBackgroundFadeInOut.NextLevel = ActionInGameInfoSetup.SYSNextLevel;
		
		InGameBackgroundFadeInOut Trigger = (InGameBackgroundFadeInOut)FindObjectOfType(typeof(InGameBackgroundFadeInOut));
		StartCoroutine (Trigger.FadeOutAndLoadLevel ());
	}
}
