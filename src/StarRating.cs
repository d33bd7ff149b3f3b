/*
 * Runs a star-rating reveal at the end of a level: each star starts hidden with the dark texture,
 * and coroutines started on it show the stars and coin totals after delays counted from when each
 * coroutine starts. ShowResultA shows the first star without any condition, ShowResultB only if
 * the recorded time beats the level requirement, and ShowResultC only if every coin was collected.
 * ShowResultD adds the level's coins to the player total and cross-fades two coin displays. The
 * coroutines read shared static state on other classes and find scene objects by name, so those
 * objects must exist when the delays end.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StarRating : MonoBehaviour
{
	/// <summary>
	/// StarDark shows until a reveal, the reveal coroutines switch to StarPass, and only
	/// TexturePass uses StarSilver.
	/// </summary>
	public Texture2D StarDark;
	public Texture2D StarPass;
	public Texture2D StarSilver;

	public virtual void Start ()
	{
		// The star begins hidden. ShowResultA enables the renderer itself, but B and C only swap
		// the texture, so their star stays hidden unless TextureOn or similar has run.
		renderer.material.mainTexture = StarDark;
		renderer.enabled = false;
	}
	
	public virtual void Update ()
	{
		
	}

	public virtual void TextureOn(){
		renderer.enabled = true;
	}
	
	public virtual void TextureOff(){
		renderer.enabled = false;
	}

	public virtual void TexturePass(){
		renderer.material.mainTexture = StarSilver;
	}

	public virtual IEnumerator ShowResultA(){
		// Yielding the nested coroutine makes this one resume only after the one-second wait has
		// finished.
		yield return StartCoroutine(Wait.WaitForSecRealtime(1f));
		renderer.material.mainTexture = StarPass;
		renderer.enabled = true;
		
		// GameObject.Find returns null when no active object has this name, and the Play call
		// would then throw.
		GameObject InGameStripePlay = GameObject.Find("OBJ_PopUpStarA"); 
		InGameStripePlay.animation.Play("PopAnimation");
		
		Action_InGameSound PlaybackClick = GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound )) as Action_InGameSound ;
		PlaybackClick.SoundStarA();
		
		GameObject StarAFX = GameObject.Find("OBJ_PopUpEnlargeStarA"); 
		// FadeOutStarStyle runs as its own coroutine on this component, alongside the Enlarge
		// animation.
		StartCoroutine(((InGameObjUIDisplay)StarAFX.GetComponent(typeof(InGameObjUIDisplay)) ).FadeOutStarStyle());
		StarAFX.animation.Play("Enlarge");
		
		InGameInstantiate_Offset ShowStarSparksA = GameObject.Find("OBJ_PopUpStarA").GetComponent(typeof(InGameInstantiate_Offset )) as InGameInstantiate_Offset ;
		ShowStarSparksA.GoInstantiate();
		
	}

	public virtual IEnumerator ShowResultB(){
		// The star is given when the requirement is greater than the record. A requirement of 60
		// with a record of 45 passes, and a record of 60 fails because the two are equal. On
		// failure the coroutine ends at once without waiting.
		if (!(ActionInGameInfoSetup.LevelRequireTime <= InGameFinishedDisplayRecordTime.NewTimeRecord)){
			yield return StartCoroutine(Wait.WaitForSecRealtime(1.8f));
			
			// FindObjectOfType returns null if no such object is loaded, which would make the next
			// call throw.
			InGameFinishedDisplayBeatTime ChangeBeatTimeColor = FindObjectOfType(typeof(InGameFinishedDisplayBeatTime)) as InGameFinishedDisplayBeatTime ;
			ChangeBeatTimeColor.PassChangeColor();
			
			renderer.material.mainTexture = StarPass;
			
			GameObject InGameStripePlay = GameObject.Find("OBJ_PopUpStarB"); 
			InGameStripePlay.animation.Play("PopAnimation");
			
			Action_InGameSound PlaybackClick = GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound )) as Action_InGameSound ;
			PlaybackClick.SoundStarB();
			
			GameObject StarAFX = GameObject.Find("OBJ_PopUpEnlargeStarB"); 
			StartCoroutine(((InGameObjUIDisplay)StarAFX.GetComponent(typeof(InGameObjUIDisplay)) ).FadeOutStarStyle());
			StarAFX.animation.Play("Enlarge");
			
			InGameInstantiate_Offset ShowStarSparksA = GameObject.Find("OBJ_PopUpStarB").GetComponent(typeof(InGameInstantiate_Offset )) as InGameInstantiate_Offset ;
			ShowStarSparksA.GoInstantiate();
			
			
		}
	}
	
	
	public virtual IEnumerator ShowResultC(){
		// With 20 coins in the level, collecting 20 (or more) passes and 19 does not.
		if(ActionInGameInfoSetup.TotalCoinsCollectedInLevel >= ActionInGameInfoSetup.TotalCoinsNumberInLevel ){
			yield return StartCoroutine(Wait.WaitForSecRealtime(2.6f));
			
			renderer.material.mainTexture = StarPass;

			GameObject InGameStripePlay = GameObject.Find("OBJ_PopUpStarC"); 
			InGameStripePlay.animation.Play("PopAnimation");
			
			Action_InGameSound PlaybackClick = GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound )) as Action_InGameSound ;
			PlaybackClick.SoundStarC();
			
			// The static Enlarge flag is set before the enlarge effect starts.
			InGameFinishedDisplayStarC_FX.Enlarge = true;
			GameObject StarAFX = GameObject.Find("OBJ_PopUpEnlargeStarC"); 
			StartCoroutine(((InGameObjUIDisplay)StarAFX.GetComponent(typeof(InGameObjUIDisplay)) ).FadeOutStarStyle());
			StarAFX.animation.Play("Enlarge");
			
			InGameInstantiate_Offset ShowStarSparksA = GameObject.Find("OBJ_PopUpStarC").GetComponent(typeof(InGameInstantiate_Offset )) as InGameInstantiate_Offset ;
			ShowStarSparksA.GoInstantiate();
			
		}
	}
	
	
	
	
	public virtual IEnumerator ShowResultD(){
		// This starts 3.4 seconds in, after the 2.6-second wait of the last star.
		yield return StartCoroutine(Wait.WaitForSecRealtime(3.4f));

		print("Caculating Crystals");		
		InGameInstantiate_Offset ShowStarSparksA = GameObject.Find("OBJ_QubeIcon").GetComponent(typeof(InGameInstantiate_Offset )) as InGameInstantiate_Offset ;
		ShowStarSparksA.GoInstantiateNewCoins();
		
		// The player-coin display is hidden, its alpha is reset to 0, and then it is shown again,
		// so it reappears invisible and fades in below.
		InGameFinishedDisplayPlayerCoins.ShowGUI = false;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 0;
		InGameFinishedDisplayNewCoins.ShowGUI = true;
		InGameFinishedDisplayPlayerCoins.ShowGUI = true;
		
		print("Show Crystal Sum");
		    
		Action_InGameSound PlaybackClick = GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound )) as Action_InGameSound ;
		PlaybackClick.SoundNewRecord();
		

			// GetInt returns 0 for a missing key, so the default is a single credit. A value of 1
			// doubles it (15 coins add 30), and any other value adds nothing.
			int DoubleCrystalsPrefs;
			DoubleCrystalsPrefs = 0;
			DoubleCrystalsPrefs = PlayerPrefs.GetInt("DoubleCrystalsPrefs");
			
			if(DoubleCrystalsPrefs == 0)
				ActionInGameInfoSetup.PlayerCoins += ActionInGameInfoSetup.TotalCoinsCollectedInLevel; 
				
			if(DoubleCrystalsPrefs == 1)
				ActionInGameInfoSetup.PlayerCoins += (ActionInGameInfoSetup.TotalCoinsCollectedInLevel*2); 
			

		// In this cross-fade, new-coin alpha falls from 9 to 0 while player-coin alpha rises from
		// 1 to 10, so each step sums to 10. Its nine 0.03-second waits take about 0.27 seconds.
		yield return StartCoroutine(Wait.WaitForSecRealtime(2f));
		
		InGameFinishedDisplayNewCoins.GUIAlpha = 9 ;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 1 ;yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		
		InGameFinishedDisplayNewCoins.GUIAlpha = 8 ;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 2 ;yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		
		InGameFinishedDisplayNewCoins.GUIAlpha = 7 ;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 3 ;yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		
		InGameFinishedDisplayNewCoins.GUIAlpha = 6 ;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 4 ;yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		
		InGameFinishedDisplayNewCoins.GUIAlpha = 5 ;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 5 ;yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		
		InGameFinishedDisplayNewCoins.GUIAlpha = 4 ;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 6 ;yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		
		InGameFinishedDisplayNewCoins.GUIAlpha = 3 ;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 7 ;yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		
		InGameFinishedDisplayNewCoins.GUIAlpha = 2 ;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 8 ;yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		
		InGameFinishedDisplayNewCoins.GUIAlpha = 1 ;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 9 ;yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		
		InGameFinishedDisplayNewCoins.GUIAlpha = 0 ;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 10 ;
	}
}
