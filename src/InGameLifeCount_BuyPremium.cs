using UnityEngine;
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// Game-over handler for one level: sets starting lives, counts deaths across sessions in
/// PlayerPrefs and runs the fail sequence of effects, input lock, optional interstitial and button
/// restore.
/// </summary>
[System.Serializable]
public class InGameLifeCount_BuyPremium : MonoBehaviour
{
	[System.NonSerialized]
	public static int LifeCount;
	public UnityEngine.GameObject RemoveOBJ_Pause;
	public UnityEngine.GameObject RemoveOBJ_Calibration;
	public UnityEngine.GameObject RemoveOBJ_TimerBanner;

	[System.NonSerialized]
	public static int PlayerDeathCounter;
	public UnityEngine.GameObject FallingBall;
	public UnityEngine.GameObject ScriptCalling;//Calling function from another script
	
	//Calling AdMobInterstitial after FAIL
	[System.NonSerialized]
	public static bool GameOverTag;
	public UnityEngine.GameObject RequestAdMobInterstitial;
	public UnityEngine.GameObject DisplayAdMobInterstitial;
	[System.NonSerialized]
	public static bool GameOverAdOnNoPause;

	public int RemoveAD = 0;//PlayerPrefs see in self script
	public int PlayerStyle = 0;//PlayerPrefs see in self script
	public int AdMobRepeatCount = 0;//PlayerPrefs see in self script
	public int VibrationTGL = 0;//PlayerPrefs see in self script
	
	public IEnumerator Start()
	{
		GameOverTag = false;
		GameOverAdOnNoPause = false;
		PlayerStyle = PlayerPrefs.GetInt("PlayerStyle");

		// Default is 3 lives; PlayerStyle 2 or GameMode 0 raises it to 5, then GameMode 2 forces
		// 1, so mode 2 wins even when PlayerStyle is 2.
		LifeCount = 3;
	        
		if(PlayerStyle==2 || CubeMotor.GameMode==0)//0駕駛 2採礦車
		LifeCount = 5;

		if(CubeMotor.GameMode==2)//2飛行遊戲, 3太空遊戲
		LifeCount = 1;//改為二秒輪迴模式, 所以只有一個命了


		//判斷AD MOB狀態
		GameObject AdMobInterstitialObject = GameObject.Find("LoadingAdMobInterstitial");
		// Any value other than 1, including a missing key read as 0, removes the interstitial
		// loader object for this scene.
		int AdMobReady = PlayerPrefs.GetInt("AdMobReady");
		
		//沒有AD MOB廣告載入, 關閉AD MOB廣告播放物件, 以免浪費時間
		if(AdMobReady!=1)//0 CANT FIND AD MOB AS AdMobReady IS NO GOOD !
		{
			print("NO INTERNET Remove AdMob Interstitial");
			Destroy(AdMobInterstitialObject);
		}
		
		// Realtime wait, so the delay still passes when timeScale is zero.
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));		
		RequestAdMobInterstitialFCN();
	}
	
	public void Update ()
	{
	}
	
	public void RequestAdMobInterstitialFCN ()
	{
	}
	
	public void DisplayAdMobInterstitialFCN ()
	{
	}
	
	
	public IEnumerator GameOverAction ()
	{
		//DEATH COUNTER
		PlayerDeathCounter = PlayerPrefs.GetInt("PlayerDeathCountForAdMobInterstitial");
		// The counter lives in PlayerPrefs, so deaths keep adding up across restarts and app
		// sessions until the fourth one resets it.
		PlayerDeathCounter = PlayerDeathCounter + 1;
		PlayerPrefs.SetInt("PlayerDeathCountForAdMobInterstitial", PlayerDeathCounter);
		
		print("Player DEAD and TRY " + PlayerDeathCounter + " Times");
		
		
		//GAME OVER TAG
		GameOverTag = true;
		
		//Player遊戲進程停止, 無法繼續再玩下去了
		CubeMotor.CanMove = false;

		//角色掉下去動畫
		print("GAME OVER and RESET");
		// Started without yield so the fall plays alongside the spark, sound and door close below.
		StartCoroutine(BallFallingAnimation());

		//停用UI無法再點了
		Btn960_Left UIOffA = FindObjectOfType<Btn960_Left>();
		// Both side buttons must exist in the scene; FindObjectOfType returns null otherwise and
		// the call throws.
		UIOffA.UIOff();
		Btn960_Right UIOffB = FindObjectOfType<Btn960_Right>();
		UIOffB.UIOff();
		
		//取得畫面, Pause Game & Restart
		GameObject DisableObjA = GameObject.Find("OBJ_UIBtn_BackToMenu");
		GameObject DisableObjB = GameObject.Find("OBJ_UIBtn_Restart");
		GameObject DisableObjC = GameObject.Find("OBJ_UIBtn_NextLevel");
		
		//關閉畫面, Pause Game & Restart
		if(DisableObjA) DisableObjA.active = false; 
		if(DisableObjB) DisableObjB.active = false;
		if(DisableObjC) DisableObjC.active = false;
		
		//關閉畫面, 剩餘時間
		CubeMotor.ShowTimeMsg = false;	
		
		//關閉畫面, 金幣
		InGameFinishedDisplayPlayerCoins.ShowGUI = false;
		
		//碰撞小火花
		InGameInstantiateCollideSparkGameOver GameOverSpark = FindObjectOfType<InGameInstantiateCollideSparkGameOver>();
		GameOverSpark.Spark();
		
		//等待一下, 關閉畫面特效, 碰撞 - 共同
		yield return new WaitForSeconds(0.75f);
		
		//播放, 關閉炸門火花特效
		Action_InGameSound AudioPlay01 = FindObjectOfType<Action_InGameSound>();
		StartCoroutine (AudioPlay01.SoundGameOverCloseDoor01());
		Action_InGameSound AudioPlay02 = FindObjectOfType<Action_InGameSound>();
		StartCoroutine (AudioPlay02.SoundGameOverCloseDoor02());
		
		//開關關
		GameObject InGameFailBlock = GameObject.Find("InGameBlock");
		InGameFailBlock.animation.Play("Close");
		
		//震動
		StartCoroutine(VibrateDeviceFCN());
		
		//等待一下, 關閉畫面, 死亡 - 共同
		yield return new WaitForSeconds(1.0f);	
		
		//檢查是否有內購過
		RemoveAD = PlayerPrefs.GetInt("RemoveAD");
		
		// The reset happens on every fourth death even with ads removed or no ad ready, so the ad
		// chance comes once per four deaths.
		if(PlayerDeathCounter>= 4)
		{
			//Reset Player die counter
			print("RESET Death Count to 0");
			PlayerPrefs.SetInt("PlayerDeathCountForAdMobInterstitial", 0);
			
		if(RemoveAD == 0)//沒購買過去除廣告
		{
			//檢查AD MOB狀態
			GameObject AdMobInterstitialObjectB = GameObject.Find("LoadingAdMobInterstitial");
			int AdMobReadyB = PlayerPrefs.GetInt("AdMobReady");
			
			if(AdMobReadyB==1)//CAN FIND AD MOB !
			{ 
				print("Calling AdMobInterstitial");
				DisplayAdMobInterstitialFCN();
				
				//Pause關閉, 廣告開啟, 關閉燈光, Pause啟用, 廣告關閉, 開啟燈光
				GameOverAdOnNoPause = true;
			}
			
		}//RemoveAD == 0
		
		}//PlayerDeathCounter>= 4
		

		
		//Restore Back Button & Pause Button
		if(DisableObjA) DisableObjA.active = true; 
		if(DisableObjB) DisableObjB.active = true;
		if(DisableObjC) DisableObjC.active = true;


		//Show Restart GUI Button
		GameObject TrunOnBtnReseart = GameObject.Find("OBJ_UIBtn_Restart");
		InGamePause_A RestartOnA = TrunOnBtnReseart.GetComponent<InGamePause_A>();
		StartCoroutine(RestartOnA.BtnOnFadeIn());
		
		//Show BackToMenu GUI Button
		GameObject TrunOnBtnBack = GameObject.Find("OBJ_UIBtn_BackToMenu");
		InGamePause_C BtnOnC = TrunOnBtnBack.GetComponent<InGamePause_C>();
		StartCoroutine(BtnOnC.BtnOnFadeIn());
		
		//Restore Behold Red Ad Button
		GameObject TrunOnBtnNext = GameObject.Find("OBJ_UIBtn_NextLevel");
		InGamePause_B BtnOnB = TrunOnBtnNext.GetComponent<InGamePause_B>();
		StartCoroutine(BtnOnB.BtnOnFadeIn());
		
		//Restore - player is dead title text
		GameObject ShowTitleA = GameObject.Find("OBJ_UI_PauseTitleA");
		InGameFinishedTitleA ShowTitleAOnA = ShowTitleA.GetComponent<InGameFinishedTitleA>();
		SceneObjectFollowCamera SceneObjFollowCamScriptA = ShowTitleA.GetComponent<SceneObjectFollowCamera>();
		StartCoroutine(ShowTitleAOnA.BtnOnFadeIn());
		//Change title position
		SceneObjFollowCamScriptA.GameOverPositionFix();		
		
		//Restore - player is dead title text
		GameObject ShowTitleB = GameObject.Find("OBJ_UI_PauseTitleB");
		InGameFinishedTitleB ShowTitleAOnB = ShowTitleB.GetComponent<InGameFinishedTitleB>();
		SceneObjectFollowCamera SceneObjFollowCamScriptB = ShowTitleB.GetComponent<SceneObjectFollowCamera>();
		StartCoroutine(ShowTitleAOnB.BtnOnFadeIn());
		//Change title position
		SceneObjFollowCamScriptB.GameOverPositionFix();
		
	}
	
	public IEnumerator VibrateDeviceFCN ()
	{
		VibrationTGL = PlayerPrefs.GetInt("Vibration");
		
		// VibrateTGL blocks overlapping vibrations; it is cleared after 0.75 s real time, so a
		// second call inside that window does nothing.
		if(CubeMotor.VibrateTGL == false && VibrationTGL == 1)
		{
			CubeMotor.VibrateTGL = true;
			Handheld.Vibrate();
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.75f));	
			CubeMotor.VibrateTGL = false;
		}
		
	}
	
	
	public IEnumerator BallFallingAnimation ()
	{
		int CharacterStylePlayerPrefs = PlayerPrefs.GetInt("PlayerStyle");

		yield return new WaitForSeconds(0.2f);	
		
		// Style 5 has its fall driven elsewhere; here it only waits and gets destroyed.
		if(CharacterStylePlayerPrefs!=5)//CubeMotor.PlayerController!=AeroModel 5用CODE CubeMotor.cs控制
		{
			// FallingBallDirection values outside 1 to 7 play no animation, but the ball is still
			// destroyed.
			if(InGameCalibration.FallingBallDirection ==1) FallingBall.animation.Play("Direction01");
			if(InGameCalibration.FallingBallDirection ==2) FallingBall.animation.Play("Direction02");
			if(InGameCalibration.FallingBallDirection ==3) FallingBall.animation.Play("Direction03");
			if(InGameCalibration.FallingBallDirection ==4) FallingBall.animation.Play("Direction04");
			if(InGameCalibration.FallingBallDirection ==5) FallingBall.animation.Play("Direction05");
			if(InGameCalibration.FallingBallDirection ==6) FallingBall.animation.Play("Direction06");
			if(InGameCalibration.FallingBallDirection ==7) FallingBall.animation.Play("Direction07");
		}
		
		// 0.2 s plus 0.6 s, so the ball is gone 0.8 s after game over, before the 0.75 s plus 1.0
		// s wait ends.
		yield return new WaitForSeconds(0.6f);	
		Destroy(FallingBall);
	}
	
//////////////////////////////////
}
