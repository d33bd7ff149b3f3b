/*
 * Drives one star icon on the level-finished screen. Start hides it with the dark texture. Each
 * ShowResult coroutine waits through Wait.WaitForSecRealtime, then, if its test passes, swaps in
 * StarPass and plays a pop animation, a sound, an enlarge effect and a spark spawn on scene
 * objects found by name. The A to D delays (1.0, 1.8, 2.6 and 3.4 seconds) line the results up one
 * after another when they are started at the same moment. ShowResultD then adds the level's coins
 * to the player total and cross-fades two coin displays.
 */
using UnityEngine;
using System.Collections;

[System.Serializable()]
public class InGameFinishedShowStar150602 : MonoBehaviour
{
	public Texture2D StarDark;
	public Texture2D StarPass;
	public Texture2D StarSilver;

	public InGameFinishedShowStar150602()
	{
	}

	public virtual void Start ()
	{
		// Only ShowResultA turns the renderer on itself, so for the B and C stars TextureOn must
		// run before their pass texture can be seen.
		renderer.material.mainTexture = StarDark;
		renderer.enabled = false;

	}

	public virtual void Update ()
	{
	}

	public virtual void TextureOn ()
	{
		renderer.enabled = true;

	}

	public virtual void TextureOff ()
	{
		renderer.enabled = false;

	}

	/// <summary>
	/// Sets StarSilver, which differs from the StarPass texture that the ShowResult coroutines
	/// apply.
	/// </summary>
	public virtual void TexturePass ()
	{
		renderer.material.mainTexture = StarSilver;

	}

	public virtual IEnumerator ShowResultA ()
	{
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.0f));
		renderer.material.mainTexture = StarPass;
		renderer.enabled = true;
		
		GameObject InGameStripePlay = GameObject.Find ("OBJ_PopUpStarA");
		InGameStripePlay.animation.Play("PopAnimation");
		Action_InGameSound PlaybackClick = GameObject.Find ("Main Camera").GetComponent<Action_InGameSound>();
		PlaybackClick.SoundStarA();
		
		GameObject StarAFX = GameObject.Find ("OBJ_PopUpEnlargeStarA");
		StartCoroutine (StarAFX.GetComponent<InGameObjUIDisplay>().FadeOutStarStyle());
		StarAFX.animation.Play("Enlarge");
		
		InGameInstantiate_Offset ShowStarSparksA = GameObject.Find ("OBJ_PopUpStarA").GetComponent<InGameInstantiate_Offset>();
		ShowStarSparksA.GoInstantiate();
	}

	public virtual IEnumerator ShowResultB ()
	{
		// These lookups run before the mode tests, so they happen even when no star is awarded. If
		// any named object is missing from the scene, the GetComponent calls on it throw.
		InGameFinishedDisplayBeatTime ChangeBeatTimeColor = (InGameFinishedDisplayBeatTime)FindObjectOfType(typeof(InGameFinishedDisplayBeatTime));
		GameObject InGameStripePlay = GameObject.Find ("OBJ_PopUpStarB");
		Action_InGameSound PlaybackClick = GameObject.Find ("Main Camera").GetComponent<Action_InGameSound>();
		GameObject StarAFX = GameObject.Find ("OBJ_PopUpEnlargeStarB");
		InGameInstantiate_Offset ShowStarSparksA = GameObject.Find ("OBJ_PopUpStarB").GetComponent<InGameInstantiate_Offset>();


		// In mode 1 the star is awarded only when NewTimeRecord is strictly below
		// LevelRequireTime. For example, with 30 required, a record of 28 passes and a record of
		// 30 fails.
		if (CubeMotor.GameMode == 1 && !(ActionInGameInfoSetup.LevelRequireTime <= InGameFinishedDisplayRecordTime.NewTimeRecord))
		{
			yield return StartCoroutine(Wait.WaitForSecRealtime(1.8f));
			ChangeBeatTimeColor.PassChangeColor();
			renderer.material.mainTexture = StarPass;
			InGameStripePlay.animation.Play("PopAnimation");
			PlaybackClick.SoundStarB();
			StartCoroutine (StarAFX.GetComponent<InGameObjUIDisplay>().FadeOutStarStyle());
			StarAFX.animation.Play("Enlarge");
			ShowStarSparksA.GoInstantiate();
		}

		// In mode 2 the test is reversed: the record must be strictly above the requirement, so 32
		// passes against 30. GameMode holds one value, so at most one of the two branches runs.
		if (CubeMotor.GameMode == 2 && !(ActionInGameInfoSetup.LevelRequireTime >= InGameFinishedDisplayRecordTime.NewTimeRecord))
		{
			yield return StartCoroutine(Wait.WaitForSecRealtime(1.8f));
			ChangeBeatTimeColor.PassChangeColor();
			renderer.material.mainTexture = StarPass;
			InGameStripePlay.animation.Play("PopAnimation");
			PlaybackClick.SoundStarB();
			StartCoroutine (StarAFX.GetComponent<InGameObjUIDisplay>().FadeOutStarStyle());
			StarAFX.animation.Play("Enlarge");
			ShowStarSparksA.GoInstantiate();
		}

	}

	public virtual IEnumerator ShowResultC ()
	{
		// Awards the star when every coin is collected. A level with zero coins passes this test
		// with zero collected.
		if (ActionInGameInfoSetup.TotalCoinsCollectedInLevel >= ActionInGameInfoSetup.TotalCoinsNumberInLevel)
		{
			yield return StartCoroutine(Wait.WaitForSecRealtime(2.6f));
			renderer.material.mainTexture = StarPass;
			
			GameObject InGameStripePlay = GameObject.Find ("OBJ_PopUpStarC");
			InGameStripePlay.animation.Play("PopAnimation");
			Action_InGameSound PlaybackClick = GameObject.Find ("Main Camera").GetComponent<Action_InGameSound>();
			PlaybackClick.SoundStarC();
			// Sets a static flag that another display type reads, in addition to the enlarge
			// animation below.
			InGameFinishedDisplayStarC_FX.Enlarge = true;
			
			GameObject StarAFX = GameObject.Find ("OBJ_PopUpEnlargeStarC");
			StartCoroutine (StarAFX.GetComponent<InGameObjUIDisplay>().FadeOutStarStyle());
			StarAFX.animation.Play("Enlarge");
			
			InGameInstantiate_Offset ShowStarSparksA = GameObject.Find ("OBJ_PopUpStarC").GetComponent<InGameInstantiate_Offset>();
			ShowStarSparksA.GoInstantiate();
		}
	}

	public virtual IEnumerator ShowResultD ()
	{
		yield return StartCoroutine(Wait.WaitForSecRealtime(3.4f));
		print ("Caculating Crystals");
		InGameInstantiate_Offset ShowStarSparksA = GameObject.Find ("OBJ_QubeIcon").GetComponent<InGameInstantiate_Offset>();
		ShowStarSparksA.GoInstantiateNewCoins();
		
		// Hides the player total and resets its alpha to 0 before showing it again. It stays
		// invisible until the fade below raises its alpha.
		InGameFinishedDisplayPlayerCoins.ShowGUI = false;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 0;
		InGameFinishedDisplayNewCoins.ShowGUI = true;
		InGameFinishedDisplayPlayerCoins.ShowGUI = true;
		print ("Show Crystal Sum");
		
		Action_InGameSound PlaybackClick = GameObject.Find ("Main Camera").GetComponent<Action_InGameSound>();
		PlaybackClick.SoundNewRecord();
		
		// GetInt gives 0 for a missing key, so by default the collected coins are added once. A
		// value of 1 doubles them, for example 12 coins adds 24. Any other value adds nothing.
		int DoubleCrystalsPrefs = 0;
		DoubleCrystalsPrefs = PlayerPrefs.GetInt ("DoubleCrystalsPrefs");
		if (DoubleCrystalsPrefs == 0)
			ActionInGameInfoSetup.PlayerCoins += ActionInGameInfoSetup.TotalCoinsCollectedInLevel;
		if (DoubleCrystalsPrefs == 1)
			ActionInGameInfoSetup.PlayerCoins += ActionInGameInfoSetup.TotalCoinsCollectedInLevel *2;
		
		// After this wait there are ten steps, 0.03 seconds apart. The new-coins alpha falls from
		// 9 to 0 while the player-total alpha rises from 1 to 10, so the two values always sum to
		// 10.
		yield return StartCoroutine(Wait.WaitForSecRealtime(2.0f));
		InGameFinishedDisplayNewCoins.GUIAlpha = 9;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 1;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		InGameFinishedDisplayNewCoins.GUIAlpha = 8;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 2;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		InGameFinishedDisplayNewCoins.GUIAlpha = 7;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 3;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		InGameFinishedDisplayNewCoins.GUIAlpha = 6;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 4;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		InGameFinishedDisplayNewCoins.GUIAlpha = 5;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 5;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		InGameFinishedDisplayNewCoins.GUIAlpha = 4;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 6;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		InGameFinishedDisplayNewCoins.GUIAlpha = 3;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 7;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		InGameFinishedDisplayNewCoins.GUIAlpha = 2;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 8;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		InGameFinishedDisplayNewCoins.GUIAlpha = 1;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 9;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		InGameFinishedDisplayNewCoins.GUIAlpha = 0;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 10;
	}

	public virtual void Main ()
	{
	}
}
