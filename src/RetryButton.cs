/*
 * Restarts the level when its object is clicked during a pause, after finishing or at game over,
 * and can show, hide or fade its own renderer and guiTexture. A click plays the camera's click
 * sound and adds one to a retry count stored in PlayerPrefs. When that count reaches 4 it clears
 * it and, unless ads are switched off, has the character's InGameLifeCount show an interstitial. A
 * better time for a reached goal is saved, then the static pause, finish and display flags of
 * other classes are cleared. Last, Time.timeScale goes back to 1 and FadeOutRestart starts on the
 * scene's InGameBackgroundFadeInOut.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RetryButton : MonoBehaviour{
	public bool showMsg;
	/// <summary>
	/// One value shared by all RetryButton instances; Start on any of them sets it and
	/// LoadingNoPaused back to false.
	/// </summary>
	public static bool Loading;
	public string TargetObjTag;
	public Texture2D BtnTexture;
	public int RetryCount;
	public static bool LoadingNoPaused;
	
	public void Start(){
		Loading=false;
		LoadingNoPaused=false;
		// The button begins hidden, and BtnOn or BtnOnFadeIn shows it.
		renderer.enabled=false;
	}
	
	public void Update () {
	}

	public void OnMouseDown ()
	{
	// Only loaded from PlayerPrefs when at least one life remains. At LifeCount 0 it stays 0, so
	// no ad is requested and the saved count keeps its value.
	int DeathCount = 0;
	
	// These static flags come from other classes. With none of them set, the click is ignored.
	if(InGameBtn_Pause.GamePaused==true || InGameFinishedTrigger.GameFinished==true || InGameLifeCount.GameOverTag==true)
	{
		
		Action_InGameSound ActionInGameSound = GameObject.Find("Main Camera").GetComponent<Action_InGameSound>();
		ActionInGameSound.SoundClick();

 	if(InGameLifeCount.LifeCount>=1) {
		// A missing key reads as 0, so the first counted retry saves 1. A saved 3 becomes 4 and
		// triggers the reset below.
		DeathCount=PlayerPrefs.GetInt("PlayerDeathCountForAdMobInterstitial");
		DeathCount=DeathCount+1;
		PlayerPrefs.SetInt("PlayerDeathCountForAdMobInterstitial",DeathCount);
		print("Player DEAD and TRY " + DeathCount + " Times");
	}
	if(DeathCount>=4) {
		print("RESET PlayerDeathCount to 0 and Calling AdMobInterstitial");
		// The count is zeroed and saved before RemoveAD is read, so it restarts even when ads are
		// off. A RemoveAD of 0 means the interstitial is requested.
		DeathCount=0;
		PlayerPrefs.SetInt("PlayerDeathCountForAdMobInterstitial",DeathCount);

	int RemoveAD = PlayerPrefs.GetInt("RemoveAD");
  	if(RemoveAD==0) {
		
		InGameLifeCount ActionInGameLifeCount = GameObject.Find("Action Main Character").GetComponent<InGameLifeCount>();

		ActionInGameLifeCount.DisplayAdMobInterstitialFCN();
		// Sets this static after asking InGameLifeCount for the interstitial.
		InGameLifeCount.GameOverAdOnNoPause = true;
	} //if NO REMOVE AD
	}  //if DEATH COUNT EXCEED 4
	
		ActionInGameInfoSetup infoSetup;
	// Time records are checked only when the goal was reached and ActionInGameInfoSetup.MessageOn
	// is false.
	if(InGameFinishedTrigger.HitGoal==true && ActionInGameInfoSetup.MessageOn == false) {
		// A stored record of 0 means no time has been recorded yet. Otherwise only a strictly
		// better time replaces it: lower (faster), or in classic (time left) higher.
		if(ActionInGameInfoSetup.LevelLastTimeRecord==0 ||
		(CubeMotor.GameMode == 2 ? ActionInGameInfoSetup.LevelLastTimeRecord < InGameFinishedDisplayRecordTime.NewTimeRecord : ActionInGameInfoSetup.LevelLastTimeRecord > InGameFinishedDisplayRecordTime.NewTimeRecord))
				{
				print("FINISH LEVEL WITH NEW RECORD : Save NEW TIME RECORD to PlayerPrefs");
				// The new time is written to the static before Save_RecordTime runs on the "Action
				// Game Information" object.
				ActionInGameInfoSetup.LevelLastTimeRecord=InGameFinishedDisplayRecordTime.NewTimeRecord;
				infoSetup = GameObject.Find("Action Game Information").GetComponent<ActionInGameInfoSetup>();
				infoSetup.Save_RecordTime();
				}
	}//If hit the Goal
	
		// Puts every shared pause, finish and display flag back to its idle value. CanMove stays
		// false, so the player cannot move until other code allows it.
		InGameFinishedDisplayStageNumber.CodeOn = false;
		
		InGameMenu.GamePaused=false;
		InGameBtn_Pause.GamePaused=false;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg=false;
		InGameFinishedDisplayBeatTime.LvTimeMsg=false;
		InGameBtn_Pause.LockPaused=false;
		InGameFinishedTrigger.GameFinished=false;
		CubeMotor.CanMove=false;
		CubeMotor.ShowTimeMsg=false;
		BtnCalibrate.ResetDelay=true;
		CubeMotor.VibrateTGL=false;
		InGameFinishedDisplayPlayerCoins.ShowGUI=false;
		InGameFinishedDisplayNewCoins.ShowGUI=false;

		// FADE-IN, OUT BACKGROUND 
		Time.timeScale=1;
		// With the time scale back at 1, the fade is started on the first active
		// InGameBackgroundFadeInOut, so it follows that object's lifetime, not this button's.
		InGameBackgroundFadeInOut backgroundFadeInOut = (InGameBackgroundFadeInOut)FindObjectOfType(typeof(InGameBackgroundFadeInOut));
		backgroundFadeInOut.StartCoroutine(backgroundFadeInOut.FadeOutRestart());


	} 
}



public void BtnOn ()
{
renderer.enabled=true;
}
/// <summary>
/// Starts the alpha at 0, then enables the renderer, so no frame shows the previous alpha. It then
/// steps by 0.1 every 0.03 seconds up to 1.0, ten pauses or about 0.3 seconds. These waits use
/// scaled time and do not advance while Time.timeScale is 0.
/// </summary>
public IEnumerator BtnOnFadeIn () {
    float newAlpha = 0.0f;
    Color newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    renderer.enabled=true; 
	yield return new WaitForSeconds(0.03f);

    newAlpha = 0.1f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
	yield return new WaitForSeconds(0.03f);

    newAlpha = 0.2f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
	yield return new WaitForSeconds(0.03f);

    newAlpha = 0.3f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
	yield return new WaitForSeconds(0.03f);

    newAlpha = 0.4f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
	yield return new WaitForSeconds(0.03f);

    newAlpha = 0.5f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
	yield return new WaitForSeconds(0.03f);

    newAlpha = 0.6f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
	yield return new WaitForSeconds(0.03f);

    newAlpha = 0.7f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
	yield return new WaitForSeconds(0.03f);

    newAlpha = 0.8f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
	yield return new WaitForSeconds(0.03f);

    newAlpha = 0.9f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
	yield return new WaitForSeconds(0.03f);

    newAlpha = 1.0f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
}
public void BtnOff ()
{
renderer.enabled=false;
}

public void OnGUI ()
{
	// Shows a fixed text label at (15,150) on screen while showMsg is true.
	if(showMsg) GUI.Label(new Rect(15,150,100,100),"BTN A");
}

/// <summary>
/// Moves the guiTexture alpha from startLevel toward endLevel; t grows by Time.deltaTime/duration
/// each frame. With duration 2, t climbs by about 0.008 per frame at 60 fps and reaches 1 after
/// about 2 seconds. The alpha set on the final pass is for a t below 1, so it ends a little short
/// of endLevel. A duration of 0 ends the loop after one frame at startLevel.
/// </summary>
public IEnumerator BtnFadeIn (float startLevel, float endLevel, float duration) {
	
  guiTexture.enabled = true;
		float speed = 1.0f / duration;
		float t = 0.0f;
		while(t < 1.0f) {
			float newAlpha = Mathf.Lerp(startLevel, endLevel, t);
			Color newColor = guiTexture.color;
			
			newColor.a = newAlpha;
			guiTexture.color = newColor;
			
			yield return null;
			
			t += Time.deltaTime * speed;
		}
}

}// end class
