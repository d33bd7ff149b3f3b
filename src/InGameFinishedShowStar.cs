using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGameFinishedShowStar : MonoBehaviour {
	/// <summary>
	/// Material texture applied in Start, so every star begins in its unearned look.
	/// </summary>
	public Texture2D StarDark;
	public Texture2D StarPass;
	/// <summary>
	/// Applied only by TexturePass; none of the ShowResult coroutines use it.
	/// </summary>
	public Texture2D StarSilver;
	
	
	/// <summary>
	/// Sets the unearned texture and hides the renderer, so the star stays invisible until
	/// TextureOn or ShowResultA enables it.
	/// </summary>
	public virtual void Start(){
		renderer.material.mainTexture = StarDark;
		renderer.enabled = false;
	}
	
	public virtual void Update (){
		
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
	
	/// <summary>
	/// Star A has no condition: after a 1 second wait it always switches to the earned texture,
	/// shows itself, and plays the pop animation, sound, enlarge fade and sparks.
	/// </summary>
	public virtual IEnumerator ShowResultA(){
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.0f));
		
		renderer.material.mainTexture = StarPass;
		renderer.enabled = true;
		
		// GameObject.Find returns null when no active object has this name, and the next line
		// would then throw.
		GameObject InGameStripePlay = GameObject.Find("OBJ_PopUpStarA");
		InGameStripePlay.animation.Play("PopAnimation");
		
    	Action_InGameSound PlaybackClick = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof( Action_InGameSound ));  
		PlaybackClick.SoundStarA();
		
		GameObject StarAFX = GameObject.Find("OBJ_PopUpEnlargeStarA");
		StartCoroutine_Auto( ((InGameObjUIDisplay)StarAFX.GetComponent(typeof(InGameObjUIDisplay))).FadeOutStarStyle() );
		
		StarAFX.animation.Play("Enlarge");
		
		InGameInstantiate_Offset ShowStarSparksA = (InGameInstantiate_Offset)GameObject.Find("OBJ_PopUpStarA").GetComponent( typeof( InGameInstantiate_Offset ));
		ShowStarSparksA.GoInstantiate();
}

	
	/// <summary>
	/// All objects are looked up before any wait, so the delayed branches below reuse these
	/// references.
	/// </summary>
	public virtual IEnumerator ShowResultB(){
		
		InGameFinishedDisplayBeatTime ChangeBeatTimeColor = (InGameFinishedDisplayBeatTime)FindObjectOfType(typeof(InGameFinishedDisplayBeatTime));
		
		GameObject InGameStripePlay = GameObject.Find("OBJ_PopUpStarB");
		
    	Action_InGameSound PlaybackClick = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof( Action_InGameSound ));  
		
		GameObject StarAFX = GameObject.Find("OBJ_PopUpEnlargeStarB");
		
		InGameInstantiate_Offset ShowStarSparksA = (InGameInstantiate_Offset)GameObject.Find("OBJ_PopUpStarB").GetComponent( typeof( InGameInstantiate_Offset ));
        // Mode 1 awards the star only when the new time is strictly below the required time. For
        // example, with a required 60 and a record of 55, !(60 <= 55) is true and the star shows;
        // a record of exactly 60 fails.
        if (CubeMotor.GameMode == 1)
        	{if(!(ActionInGameInfoSetup.LevelRequireTime <= InGameFinishedDisplayRecordTime.NewTimeRecord))
        	{
		// The 1.8 second delay sits 0.8 seconds after star A's 1.0, so if A and B start together,
		// B follows A.
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.8f));
		
		ChangeBeatTimeColor.PassChangeColor();
		
		renderer.material.mainTexture = StarPass;
		
		InGameStripePlay.animation.Play("PopAnimation");
		
		PlaybackClick.SoundStarB();
		
		StartCoroutine_Auto( ((InGameObjUIDisplay)StarAFX.GetComponent(typeof(InGameObjUIDisplay))).FadeOutStarStyle() );
		
		StarAFX.animation.Play("Enlarge");
		
		ShowStarSparksA.GoInstantiate();
	}
	}
      	// Mode 2 reverses the test and needs the new time strictly above the required time: a
      	// record of 65 against 60 passes, while 55 or 60 fails. Neither branch enables the
      	// renderer, so the star shows only if TextureOn was called earlier.
      	if (CubeMotor.GameMode == 2){if(!(ActionInGameInfoSetup.LevelRequireTime >= InGameFinishedDisplayRecordTime.NewTimeRecord))
      	{
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.8f));
		
		ChangeBeatTimeColor.PassChangeColor();
		
		renderer.material.mainTexture = StarPass;
		
		InGameStripePlay.animation.Play("PopAnimation");
		
		PlaybackClick.SoundStarB();
		
		StartCoroutine_Auto( ((InGameObjUIDisplay)StarAFX.GetComponent(typeof(InGameObjUIDisplay))).FadeOutStarStyle() );
		
		StarAFX.animation.Play("Enlarge");
		
		ShowStarSparksA.GoInstantiate();
	}
}
	}
	
	
	public virtual IEnumerator ShowResultC(){
		
		// Needs every coin collected. A level with zero coins passes, since 0 >= 0.
		if(ActionInGameInfoSetup.TotalCoinsCollectedInLevel >= ActionInGameInfoSetup.TotalCoinsNumberInLevel)
		{
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(2.6f));
		
		renderer.material.mainTexture = StarPass;
		
		GameObject InGameStripePlay = GameObject.Find("OBJ_PopUpStarC");
		InGameStripePlay.animation.Play("PopAnimation");
		
    	Action_InGameSound PlaybackClick = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof( Action_InGameSound ));  
		PlaybackClick.SoundStarC();
		
		
		// Static flag read by another component; it is set only on this success path.
		InGameFinishedDisplayStarC_FX.Enlarge = true;
		
		GameObject StarAFX = GameObject.Find("OBJ_PopUpEnlargeStarC");
		StartCoroutine_Auto( ((InGameObjUIDisplay)StarAFX.GetComponent(typeof(InGameObjUIDisplay))).FadeOutStarStyle() );
		
		StarAFX.animation.Play("Enlarge");
		
		
		InGameInstantiate_Offset ShowStarSparksA = (InGameInstantiate_Offset)GameObject.Find("OBJ_PopUpStarC").GetComponent( typeof( InGameInstantiate_Offset ));
		ShowStarSparksA.GoInstantiate();
		}
	}
	
	public virtual IEnumerator ShowResultD(){
		
		// The 3.4 second delay continues the 0.8 second spacing after star C's 2.6.
		yield return StartCoroutine(Wait.WaitForSecRealtime(3.4f));
		print("Caculating Crystals");
		
		InGameInstantiate_Offset ShowStarSparksA = (InGameInstantiate_Offset)GameObject.Find("OBJ_QubeIcon").GetComponent( typeof( InGameInstantiate_Offset ));
		ShowStarSparksA.GoInstantiateNewCoins();
		
		// Hides the player total and zeroes its alpha before both displays are switched on, so the
		// total starts out transparent.
		InGameFinishedDisplayPlayerCoins.ShowGUI = false;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 0;
		InGameFinishedDisplayNewCoins.ShowGUI = true;
		InGameFinishedDisplayPlayerCoins.ShowGUI = true;
		print("Show Crystal Sum");
		
    	Action_InGameSound PlaybackClick = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof( Action_InGameSound ));
		PlaybackClick.SoundNewRecord();
		
		var DoubleCrystalsPrefs = default(int);
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unset preference gives the single
		// reward.
		DoubleCrystalsPrefs = PlayerPrefs.GetInt("DoubleCrystalsPrefs");
		// A value of 0 adds the collected coins once, and 1 adds them twice: 12 coins add 24. Any
		// other value adds nothing.
		if (DoubleCrystalsPrefs == 0) ActionInGameInfoSetup.PlayerCoins += ActionInGameInfoSetup.TotalCoinsCollectedInLevel;
		if (DoubleCrystalsPrefs == 1) ActionInGameInfoSetup.PlayerCoins += ActionInGameInfoSetup.TotalCoinsCollectedInLevel * 2;
		
		
		// After 2 seconds, a cross-fade in steps of 0.03 seconds brings the new-coins alpha down
		// from 9 to 0 while the player-total alpha rises from 1 to 10. The two alphas always sum
		// to 10, and the fade takes about 0.27 seconds.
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
		// The final values leave only the player total visible, at alpha 10.
		InGameFinishedDisplayNewCoins.GUIAlpha = 0;
		InGameFinishedDisplayPlayerCoins.GUIAlpha = 10;
	}
}
