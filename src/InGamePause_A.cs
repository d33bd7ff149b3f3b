/*
 * Handles a click on its object that restarts play from a pause, finish or game-over state, and
 * offers show, hide and fade helpers for its own renderer and guiTexture. On a click it plays the
 * camera's click sound and raises a retry counter kept in PlayerPrefs. On every fourth counted
 * retry it asks the character's InGameLifeCount for an interstitial. If the goal was reached it
 * saves a better level time, then clears a set of static flags on other classes. It ends by
 * setting Time.timeScale back to 1 and starting FadeOutRestart on the scene's
 * InGameBackgroundFadeInOut.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGamePause_A : MonoBehaviour{
	public bool showMsg;
	/// <summary>
	/// Static, so every InGamePause_A shares one value, and each instance's Start resets it and
	/// LoadingNoPaused to false.
	/// </summary>
	public static bool Loading;
	public string TargetObjTag;
	public Texture2D BtnTexture;
	public int RetryCount;
	public static bool LoadingNoPaused;
	
	public void Start(){
		Loading=false;
		LoadingNoPaused=false;
		renderer.enabled=false;
	}
	
	public void Update () {
	}

	public void OnMouseDown ()
	{
	// Stays 0 unless LifeCount is at least 1. With no lives left, the stored counter is untouched
	// and the ad check below cannot fire.
	int DeathCount = 0;

	// A click does nothing unless one of these static flags, set elsewhere, says the game is
	// paused, finished or over.
	if(InGameBtn_Pause.GamePaused==true || InGameFinishedTrigger.GameFinished==true || InGameLifeCount.GameOverTag==true)
	{
		
		Action_InGameSound ActionInGameSound = GameObject.Find("Main Camera").GetComponent<Action_InGameSound>();
		ActionInGameSound.SoundClick();

 	if(InGameLifeCount.LifeCount>=1) {
		// PlayerPrefs.GetInt gives 0 for a missing key, so the first counted retry stores 1. A
		// stored 3 becomes 4, which meets the check below.
		DeathCount=PlayerPrefs.GetInt("PlayerDeathCountForAdMobInterstitial");
		DeathCount=DeathCount+1;
		PlayerPrefs.SetInt("PlayerDeathCountForAdMobInterstitial",DeathCount);
		print("Player RETRAY " + DeathCount + " Times");
	}
	// The counter is reset to 0 before the ad check, so it restarts after every fourth counted
	// retry. A nonzero RemoveAD skips only the ad, not the reset.
	if(DeathCount>=4) {
		print("RESET Death Count to 0 and Calling AdMobInterstitial");
		PlayerPrefs.SetInt("PlayerDeathCountForAdMobInterstitial",0);

	int RemoveAD = PlayerPrefs.GetInt("RemoveAD");
  	if(RemoveAD==0) {

     	InGameLifeCount ActionInGameLifeCount = GameObject.Find("Action Main Character").GetComponent<InGameLifeCount>();
		ActionInGameLifeCount.DisplayAdMobInterstitialFCN();
		InGameLifeCount.GameOverAdOnNoPause = true;

  	} //if NO REMOVE AD
	} //if DEATH COUNT EXCEED 4
	
		ActionInGameInfoSetup infoSetup;
	// Record handling runs only when the goal was hit and ActionInGameInfoSetup.MessageOn is
	// false.
	if(InGameFinishedTrigger.HitGoal==true && ActionInGameInfoSetup.MessageOn == false) {
		// A record of 0 means no best time exists yet. Only a better time overwrites it and is
		// saved: a faster one, or in classic (time left) a higher one.
		if(ActionInGameInfoSetup.LevelLastTimeRecord==0 ||
		(CubeMotor.GameMode == 2 ? ActionInGameInfoSetup.LevelLastTimeRecord < InGameFinishedDisplayRecordTime.NewTimeRecord : ActionInGameInfoSetup.LevelLastTimeRecord > InGameFinishedDisplayRecordTime.NewTimeRecord))
				{
				print("FINISH LEVEL WITH NEW RECORD : Save NEW TIME RECORD to PlayerPrefs");
				// The static record holds the new time before Save_RecordTime is called on the
				// instance found by object name.
				ActionInGameInfoSetup.LevelLastTimeRecord=InGameFinishedDisplayRecordTime.NewTimeRecord;
				infoSetup = GameObject.Find("Action Game Information").GetComponent<ActionInGameInfoSetup>();
				infoSetup.Save_RecordTime();
				}
	}//If hit the Goal
	
		// Clears the finish, pause and message flags and turns off movement and vibration, so the
		// restart begins from one known state. Because CanMove is false, movement waits for other
		// code to allow it.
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
		// Time.timeScale was just set back to 1, so scaled time advances again. The coroutine is
		// started on the found InGameBackgroundFadeInOut, so it runs under that object's behaviour
		// rather than this button's.
		InGameBackgroundFadeInOut backgroundFadeInOut = (InGameBackgroundFadeInOut)FindObjectOfType(typeof(InGameBackgroundFadeInOut));
		backgroundFadeInOut.StartCoroutine(backgroundFadeInOut.FadeOutRestart());

	} 
}

public void BtnOn ()
{
renderer.enabled=true;
}
/// <summary>
/// Sets alpha 0 before enabling the renderer, so no frame shows the old alpha. It then rises by 0.1
/// every 0.03 seconds to 1.0, about 0.3 seconds in all. WaitForSeconds counts scaled time, so the
/// steps stall while Time.timeScale is 0.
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

/// <summary>
/// Draws a label at screen position (15,150) only while showMsg is set.
/// </summary>
public void OnGUI ()
{
	if(showMsg) GUI.Label(new Rect(15,150,100,100),"BTN A");
}

/// <summary>
/// Fades the guiTexture alpha from startLevel toward endLevel over duration seconds of scaled time,
/// with speed set to 1/duration. A duration of 0.5 gives speed 2, so t reaches 1 after 0.5 seconds.
/// A duration of 0 makes speed infinite, so the loop stops after one frame at startLevel. The last
/// alpha is set for a t below 1, so endLevel is only approached.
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
