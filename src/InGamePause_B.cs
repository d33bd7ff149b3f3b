/*
 * A clickable in-game button that takes the player to the store, to the premium purchase page, or
 * to the next level after a finish. Start picks its texture from the saved language and the
 * RemoveAD flag. OnMouseDown checks game over, pause and finish states in that order. Each route
 * that leaves the scene clears a shared set of static flags on other components, restores
 * Time.timeScale, sets InGameBackgroundFadeInOut.NextLevel and only then starts that component's
 * fade-out coroutine. TouchDelayBtn is static, so one purchase tap blocks repeat taps on every
 * instance for five real-time seconds.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

/// <summary>
/// In game pause_ b.
/// </summary>
[System.Serializable]
public class InGamePause_B : MonoBehaviour {
	/// <summary>
	/// When true, the finish pop-up is skipped; Start sets it for players with RateUS saved as 1,
	/// except on the Bonus_LV006 message, and OnMouseDown sets it once the pop-up has been shown.
	/// </summary>
	public bool PopMessageAlready;
	public string TargetPageNumberName;
	
	[System.NonSerialized]
	public static string NextLevel;
	
	/// <summary>
	/// Start chooses between the store texture and the language-specific no-ads textures below.
	/// </summary>
	public Texture2D BtnTextureStore;
	public Texture2D BtnTextureNoAds_ENG;
	public Texture2D BtnTextureNoAds_JPN;
	public Texture2D BtnTextureNoAds_CHS;
	public Texture2D BtnTextureNoAds_CHT;
		
	public Texture2D BtnTextureNext;

	public string TargetObjTag;
	public bool showMsg;
	/// <summary>
	/// Cached from PlayerPrefs; 1 sends clicks to the store page, 0 to the purchase flow, and any
	/// other value to neither.
	/// </summary>
	public int RemoveAD;

	/// <summary>
	/// The PlayerPrefs string stored under the key named by
	/// ActionInGameInfoSetup.OptionPopMesssageNamePrefs; an empty value means the finish pop-up has
	/// not been shown yet.
	/// </summary>
	public string OptionPopMesssageNamePrefs;
	
	public GameObject IAP_Prefab_Object;
	/// <summary>
	/// LateUpdate polls PlayerPrefs only while this is true; Start clears it.
	/// </summary>
	public bool IAP_RefreshBTNTGL;
	public int RefreshBTN;
	
	[System.NonSerialized]
	public static bool TouchDelayBtn;
	
	public string SysLANGUAGE;
	public GameObject PrefabOBJ_Unibill_System;

    // ############################################
    // STRAT start
    // ############################################	
	public virtual void Start (){
		int RateUsCheck = PlayerPrefs.GetInt("RateUS");
		// The Bonus_LV006 message is exempt so its coin bonus can still be granted on finish.
		if(RateUsCheck==1 &&(ActionInGameInfoSetup.OptionPopMesssageNamePrefs !="Bonus_LV006")){ PopMessageAlready =true; }
		IAP_RefreshBTNTGL=false;
		TouchDelayBtn=false;
		RemoveAD = PlayerPrefs.GetInt("RemoveAD");
		// Hidden until BtnOn or BtnOnFadeIn shows it.
		renderer.enabled = false;
		OptionPopMesssageNamePrefs = PlayerPrefs.GetString(ActionInGameInfoSetup.OptionPopMesssageNamePrefs);
		SysLANGUAGE = PlayerPrefs.GetString("Language");
		// A language other than these four, or a RemoveAD value other than 0 or 1, leaves the
		// material's texture unchanged.
		if(SysLANGUAGE == "ENG"){
			if(RemoveAD ==0) { renderer.material.mainTexture = BtnTextureNoAds_ENG; }	
			if(RemoveAD ==1) { renderer.material.mainTexture = BtnTextureStore; }		
		}
		if(SysLANGUAGE == "JPN"){
			if(RemoveAD ==0) { renderer.material.mainTexture = BtnTextureNoAds_JPN; }
			if(RemoveAD ==1) { renderer.material.mainTexture = BtnTextureStore; }
		}
		if(SysLANGUAGE == "CHS"){
			if(RemoveAD ==0) { renderer.material.mainTexture = BtnTextureNoAds_CHS; }
			if(RemoveAD ==1) { renderer.material.mainTexture = BtnTextureStore; }
		}
		if(SysLANGUAGE == "CHT"){
			if(RemoveAD ==0) { renderer.material.mainTexture = BtnTextureNoAds_CHT; }
			if(RemoveAD ==1) { renderer.material.mainTexture = BtnTextureStore; }
		}
	}
	
	// Late Update
	public virtual void LateUpdate (){
		if(IAP_RefreshBTNTGL==true){
			RemoveAD = PlayerPrefs.GetInt("RemoveAD");
			RefreshBTN = PlayerPrefs.GetInt("RefreshBTN");
			// Only switches to the store texture; nothing here switches back to a no-ads texture.
			if(RefreshBTN ==1) { renderer.material.mainTexture = BtnTextureStore; }
		}
	}
	
	// Update
	public virtual void Update (){	}
	
    // ############################################
    // POP-UP MESSAGE WHEN IN-APP PURCHASES
    // ############################################	
	public virtual void OnMouseDown (){
		// Looked up on every click rather than cached.
		InGameBackgroundFadeInOut BackgroundFade = (InGameBackgroundFadeInOut) FindObjectOfType(typeof(InGameBackgroundFadeInOut));
		RemoveAD = PlayerPrefs.GetInt("RemoveAD");
		Action_InGameSound Script_Sound_on = (Action_InGameSound) GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));	
		// Game over with ads already removed sends the player to store page 1.
		if((InGameLifeCount.GameOverTag==true) && (RemoveAD ==1)){
			print("GAME OVER and GO TO STORE");
			Script_Sound_on.SoundClick();
			PlayerPrefs.SetInt("JumpFromGame", 1);
			PlayerPrefs.SetInt("" + TargetPageNumberName +"", 1);
			InGameFinishedDisplayStageNumber.CodeOn = false;
			InGameFinishedDisplayPlayerCoins.ShowGUI=false;
			InGameFinishedDisplayStarA_FX.Enlarge=false;
			InGameFinishedDisplayStarB_FX.Enlarge=false;
			InGameFinishedDisplayStarC_FX.Enlarge=false;
			InGameMenu.GamePaused=false;
			// Clearing GamePaused here also keeps the pause branch below from running again in the
			// same click.
			InGameBtn_Pause.GamePaused=false;
			InGameFinishedDisplayRecordTime.ShowRecordTimeMsg=false;
			InGameFinishedDisplayBeatTime.LvTimeMsg=false;
			InGameBtn_Pause.LockPaused=false;
			InGameFinishedTrigger.GameFinished = false;
			CubeMotor.CanMove=false;
			// Lives are restored to 3 so the next run does not start in a game-over state.
			InGameLifeCount.LifeCount=3;
			CubeMotor.ShowTimeMsg=false;
			BtnCalibrate.ResetDelay=true;
			// timeScale carries across scene loads, so it is reset to 1 before leaving.
			Time.timeScale = 1.0f;
			PlayerPrefs.SetInt("StorePageNumber",1);
			// NextLevel must be set before the fade coroutine starts, since the fade loads
			// whatever scene it names.
			InGameBackgroundFadeInOut.NextLevel = "Menu_Store";
			StartCoroutine_Auto(BackgroundFade.FadeOutAndLoadLevel());	
		}
		// Game over with ads still on goes to the purchase flow instead.
		if((InGameLifeCount.GameOverTag==true) && (RemoveAD ==0)){
			IAP_RemoveADS_FCN();	
		}		
		
		// IN-GAME PAUSED
		if(InGameBtn_Pause.GamePaused==true){
			// GO TO STORE
			if(RemoveAD ==1){
				print("PAUSED and GO TO STORE");
				Script_Sound_on.SoundClick();
				// Unlike the purchase route, which clears HitGoal, the paused store route sets it.
				InGameFinishedTrigger.HitGoal = true;
				PlayerPrefs.SetInt("JumpFromGame", 1);
				PlayerPrefs.SetInt("" + TargetPageNumberName +"", 1);
				InGameFinishedDisplayStageNumber.CodeOn = false;
				InGameFinishedDisplayPlayerCoins.ShowGUI=false;
				InGameFinishedDisplayStarA_FX.Enlarge=false;
				InGameFinishedDisplayStarB_FX.Enlarge=false;
				InGameFinishedDisplayStarC_FX.Enlarge=false;
				InGameMenu.GamePaused=false;
				InGameBtn_Pause.GamePaused=false;
				InGameFinishedDisplayRecordTime.ShowRecordTimeMsg=false;
				InGameFinishedDisplayBeatTime.LvTimeMsg=false;
				InGameBtn_Pause.LockPaused=false;
				InGameFinishedTrigger.GameFinished = false;
				CubeMotor.CanMove=false;
				InGameLifeCount.LifeCount=3;
				CubeMotor.ShowTimeMsg=false;
				BtnCalibrate.ResetDelay=true;
				Time.timeScale = 1.0f;
				PlayerPrefs.SetInt("StorePageNumber",1);
					InGameBackgroundFadeInOut.NextLevel = "Menu_Store"; //go to Store Levels Page
					StartCoroutine_Auto(BackgroundFade.FadeOutAndLoadLevel());		
			}
			// Buy PREMIUM Version
			if(RemoveAD ==0){
				IAP_RemoveADS_FCN();	
			}
		}
		// ##########################
		// IN-GAME DETECT GAME FINISH
		// ##########################	
		if(InGameFinishedTrigger.GameFinished == true){
			// The pop-up shows only when the level has a message, its PlayerPrefs flag is still
			// empty and it was not already shown this session.
			if(ActionInGameInfoSetup.PopMessage && string.IsNullOrEmpty(OptionPopMesssageNamePrefs) && !PopMessageAlready){
				print("POP UP MESSAGE");			
				Script_Sound_on.SoundClickHint();	
				if(ActionInGameInfoSetup.OptionPopMesssageNamePrefs == "Bonus_LV006") {
					print("You got bonus 200 Qubes!");
					var ScriptGameActionInfo = (ActionInGameInfoSetup) GameObject.Find("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup));
					// Bonus_LV006 also grants the collect-all-coins bonus before the message
					// appears.
					ScriptGameActionInfo.Tutorial_CollectAllCoinsBonus();
				}	
				// Writing a non-empty value means the next Start reads it back and the message
				// will not show again.
				PlayerPrefs.SetString("" + ActionInGameInfoSetup.OptionPopMesssageNamePrefs +"","NotEmpty");		
				PopMessageAlready =true;
				InGameFinishedDisplayPlayerCoins.ShowGUI=false;
				InGameFinishedDisplayBeatTime.LvTimeMsg=false;
				InGameFinishedDisplayRecordTime.ShowRecordTimeMsg=false;
				InGameFinishedDisplayNewCoins.ShowGUI=false;
				PopUpMessage ScriptPopUpMessage = (PopUpMessage) FindObjectOfType(typeof(PopUpMessage));
				// The finish overlays are hidden above so the pop-up is not drawn over them.
				ScriptPopUpMessage.PopUpMessageFCN();				
			}				
			// Checked after the pop-up step in the same click, so the level loads here only if
			// MessageOn is false at this point.
			if(!ActionInGameInfoSetup.MessageOn){
				print("LOADING NEXT LEVEL"+ActionInGameInfoSetup.SYSNextLevel);
				Script_Sound_on.SoundClick();
				// Save Record To PlayerPrefs
				if((ActionInGameInfoSetup.LevelLastTimeRecord==0) || (CubeMotor.GameMode == 2 ? ActionInGameInfoSetup.LevelLastTimeRecord < InGameFinishedDisplayRecordTime.NewTimeRecord : !(ActionInGameInfoSetup.LevelLastTimeRecord <= InGameFinishedDisplayRecordTime.NewTimeRecord))) { 
					print("NEW RECORD OK : Save NEW TIME RECORD to PlayerPrefs");				
					ActionInGameInfoSetup.LevelLastTimeRecord = InGameFinishedDisplayRecordTime.NewTimeRecord;				
					var ScriptGameActionInfo = (ActionInGameInfoSetup) GameObject.Find("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup));
					ScriptGameActionInfo.Save_RecordTime();
				}
				print("--- RESET WATCH ADS PREFS 3/3 ---");
				// The death and ad-watch counters are cleared once the level is passed.
				PlayerPrefs.SetInt("PlayerDeathRetryCounter",0);
				PlayerPrefs.SetInt("PlayerDeathWatchAdsCounter",0);
				PlayerPrefs.SetInt("PlayerWatchAdsBonus",0);
				LoadingNextLevelFCN();			
			}
		}		
	}

    // ############################################
    // INAPP PURCHASES - PAUSED IN-GAME 
    // ############################################	
	public virtual void IAP_RemoveADS_FCN (){
		var PopUpMessageLoadingIAP = (PopUpMessage_IAP_Loading) GameObject.Find("OBJ_PopUpMessage_IAP_Icon").GetComponent(typeof(PopUpMessage_IAP_Loading));		
		// While the five-second delay runs, further calls do nothing.
		if(!TouchDelayBtn){
			// The delay starts first so repeat taps during the fade-out are ignored.
			StartCoroutine_Auto(TouchDelayFCN());
			print("BUY PREMIUM");
			InGameFinishedTrigger.HitGoal = false;
			Action_InGameSound Script_Sound_on = (Action_InGameSound) GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));	
			Script_Sound_on.SoundClick();
			InGameFinishedDisplayRecordTime.ShowRecordTimeMsg=false;
			InGameFinishedDisplayBeatTime.LvTimeMsg=false;
			CubeMotor.ShowTimeMsg=false;
			InGameFinishedDisplayStageNumber.CodeOn = false;
			InGameFinishedDisplayPlayerCoins.ShowGUI=false;
			InGameMenu.GamePaused=false;
			InGameBtn_Pause.GamePaused=false;				
			// The purchase route opens store page 3, the store routes page 1.
			PlayerPrefs.SetInt("StorePageNumber",3);				
			Time.timeScale = 1.0f;
			InGameBackgroundFadeInOut.NextLevel = "Menu_Store";
			InGameBackgroundFadeInOut BackgroundFade = (InGameBackgroundFadeInOut) FindObjectOfType(typeof(InGameBackgroundFadeInOut));		
			StartCoroutine_Auto(BackgroundFade.FadeOutAndLoadLevel());						
		}
	}
	
	/// <summary>
	/// Shows the IAP loading pop-up, waits three real-time seconds, then sets MassageCode to 2 if
	/// AdMobReady was 0; that flag is read before the wait, so a change during it is not seen.
	/// </summary>
	public virtual IEnumerator IAP_MessageFCN (){
		int AdMobReady = PlayerPrefs.GetInt("AdMobReady");			
		PopUpMessage_IAP_Loading PopUpMessageLoadingIAP = (PopUpMessage_IAP_Loading) GameObject.Find("OBJ_PopUpMessage_IAP_Icon").GetComponent(typeof(PopUpMessage_IAP_Loading));
		StartCoroutine_Auto(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_FCN());
		yield return StartCoroutine(Wait.WaitForSecRealtime(3));
		if(AdMobReady==0) { PopUpMessage_IAP_Loading.MassageCode = 2; }
	}

    // ############################################
    // TOUCH DELAY AFTER CLIKING
    // ############################################	
	public virtual IEnumerator TouchDelayFCN() {
		// Static, so the lock applies to every instance; it uses real time, so it still expires
		// while timeScale is 0.
		TouchDelayBtn=true;
		yield return StartCoroutine(Wait.WaitForSecRealtime(5));
		TouchDelayBtn=false;
	}
	
    // ############################################
    // PASS GAME MISSION AND GO TO NEXT LEVEL
    // ############################################	
	public virtual void LoadingNextLevelFCN() {	
		// Same reset as GoToNextLevel; unlike the store routes it also clears GameOverTag and the
		// new-coins display.
		InGameFinishedDisplayStageNumber.CodeOn = false;
		InGameFinishedDisplayStarA_FX.Enlarge = false;
		InGameFinishedDisplayStarB_FX.Enlarge = false;
		InGameFinishedDisplayStarC_FX.Enlarge = false;
		InGameMenu.GamePaused=false;
		InGameBtn_Pause.GamePaused=false;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg=false;
		InGameFinishedDisplayBeatTime.LvTimeMsg=false;
		InGameBtn_Pause.LockPaused=false;
		InGameFinishedTrigger.GameFinished = false;
		BtnCalibrate.ResetDelay = true;
		InGameFinishedDisplayPlayerCoins.ShowGUI=false;
		InGameFinishedDisplayNewCoins.ShowGUI=false;		
		InGameLifeCount.GameOverTag=false;
		Time.timeScale = 1.0f;		
		// The target scene comes from ActionInGameInfoSetup.SYSNextLevel rather than a fixed name.
		InGameBackgroundFadeInOut.NextLevel = ActionInGameInfoSetup.SYSNextLevel;
		InGameBackgroundFadeInOut BackgroundFade = (InGameBackgroundFadeInOut) FindObjectOfType(typeof(InGameBackgroundFadeInOut));
		StartCoroutine_Auto(BackgroundFade.FadeOutAndLoadLevel());	
	}

    // ############################################
    // FADE IN EFFECT
    // ############################################	
	public virtual void BtnOn (){
		renderer.enabled = true;
	}
	
	/// <summary>
	/// Raises the material's alpha from 0 to 1 in eleven steps of 0.1 with 0.03 seconds between
	/// them, about 0.3 seconds in all; WaitForSeconds follows Time.timeScale, so with timeScale at
	/// 0 the fade stops advancing.
	/// </summary>
	public virtual IEnumerator BtnOnFadeIn(){
		Color old0 = renderer.material.color;
		old0.a = 0;
		renderer.material.color = old0;
		renderer.enabled = true;
		yield return new WaitForSeconds (0.03f);
		Color old1 = renderer.material.color;
		old1.a = 0.1f;
		renderer.material.color = old1;
		yield return new WaitForSeconds (0.03f);
		Color old2 = renderer.material.color;
		old2.a = 0.2f;
		renderer.material.color = old2;
		yield return new WaitForSeconds (0.03f);
		Color old3 = renderer.material.color;
		old3.a = 0.3f;
		renderer.material.color = old3;
		yield return new WaitForSeconds (0.03f);
		Color old4 = renderer.material.color;
		old4.a = 0.4f;
		renderer.material.color = old4;
		yield return new WaitForSeconds (0.03f);
		Color old5 = renderer.material.color;
		old5.a = 0.5f;
		renderer.material.color = old5;
		yield return new WaitForSeconds (0.03f);
		Color old6 = renderer.material.color;		
		old6.a = 0.6f;
		renderer.material.color = old6;
		yield return new WaitForSeconds (0.03f);
		Color old7 = renderer.material.color;		
		old7.a = 0.7f;
		renderer.material.color = old7;
		yield return new WaitForSeconds (0.03f);
		Color old8 = renderer.material.color;		
		old8.a = 0.8f;
		renderer.material.color = old8;
		yield return new WaitForSeconds (0.03f);
		Color old9 = renderer.material.color;		
		old9.a = 0.9f;
		renderer.material.color = old9;
		yield return new WaitForSeconds (0.03f);
		Color old10 = renderer.material.color;		
		old10.a = 1.0f;
		renderer.material.color = old10;		
	}	
	
    // ############################################
    // NEXT LEVEL TEXTURE AND HIDE
    // ############################################	
	public virtual void NextLevelTexture (){
		// Swaps the button to the next-level texture without changing visibility.
		renderer.material.mainTexture = BtnTextureNext;
	}
	
	public virtual void BtnOff (){
		renderer.enabled = false;
	}
	
    // ############################################
    // Label Text
    // ############################################		
	public virtual void OnGUI (){
		// The debug label draws only while showMsg is true.
		if(showMsg){
			GUI.Label(new Rect (15,70,200,100), "To Store");
		}
	}
	
    // ############################################
    // FADE IN OUT FCN
    // ############################################	
	public virtual IEnumerator BtnFadeIn(float startLevel, float endLevel, float duration){				
		// Fades the guiTexture, not the renderer used elsewhere. With duration 0.5, speed is 2 and
		// at 60 frames per second t rises by about 0.033 per frame, so about 30 frames; alpha is
		// set before t is advanced, so the last value falls slightly short of endLevel.
		guiTexture.enabled = true;
		float speed = 1.0f / duration;
		float t = 0;
		while (t < 1.0f){
			Color old = guiTexture.color;
			old.a = Mathf.Lerp(startLevel,endLevel,t);
			guiTexture.color = old;
			yield return null;
			t += Time.deltaTime * speed;
		}
	}
	
    // ############################################
    // NEXT LEVEL
    // ############################################	
	public virtual void GoToNextLevel (){
		// Performs the same reset and load as LoadingNextLevelFCN, without the record save or
		// counter reset done in OnMouseDown.
		print("Going to next Level > "+ActionInGameInfoSetup.SYSNextLevel);
		InGameFinishedDisplayStageNumber.CodeOn = false;
		InGameFinishedDisplayStarA_FX.Enlarge = false;
		InGameFinishedDisplayStarB_FX.Enlarge = false;
		InGameFinishedDisplayStarC_FX.Enlarge = false;
		InGameMenu.GamePaused=false;
		InGameBtn_Pause.GamePaused=false;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg=false;
		InGameFinishedDisplayBeatTime.LvTimeMsg=false;	
		InGameBtn_Pause.LockPaused=false;
		InGameFinishedTrigger.GameFinished = false;
		BtnCalibrate.ResetDelay = true;
		InGameFinishedDisplayPlayerCoins.ShowGUI=false;
		InGameFinishedDisplayNewCoins.ShowGUI=false;	
		InGameLifeCount.GameOverTag=false;					
		Time.timeScale = 1.0f;		
		InGameBackgroundFadeInOut.NextLevel = ActionInGameInfoSetup.SYSNextLevel;
		InGameBackgroundFadeInOut BackgroundFade = (InGameBackgroundFadeInOut) FindObjectOfType(typeof(InGameBackgroundFadeInOut));
		StartCoroutine_Auto(BackgroundFade.FadeOutAndLoadLevel());	
	}

}
