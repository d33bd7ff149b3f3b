/*
 * When clicked while the language message is open and no other message is, saves TargetLanguage as
 * the "Language" pref and plays the click sound. It also fades out four language buttons and the
 * mask, then closes the language message flag. The buttons are found by name in the scene, and the
 * coroutines are run on this component.
 */
using UnityEngine;

public class Menu_Language_Click : MonoBehaviour {
	
	/// <summary>
	/// Set per button in the Inspector and stored unchanged, so it must match the codes read
	/// elsewhere, such as "ENG", "JPN" or "CHS".
	/// </summary>
	public string TargetLanguage;
	
	void Start () {
		
	}
	
	void Update () {
			
	}
	
	void OnMouseDown () {
			
		// Both flags are static on ActionInGameInfoSetup, so every language button shares this
		// gate.
		if(ActionInGameInfoSetup.MessageOn == false	&& ActionInGameInfoSetup.MessageLanguageOn == true){
			print(TargetLanguage);
			PlayerPrefs.SetString("Language",TargetLanguage);					
			
			Action_InMenu_Seound	RunPlaybackClick =
			(Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
			RunPlaybackClick.ClickSD();				
			
			// The same FadeOutStyleA call runs on each button, so all four disappear together
			// whichever one was clicked.
			InGameObjUIDisplay_FullOpacity InGameObjUIDisplay_FullOpacity	= 
			(InGameObjUIDisplay_FullOpacity)GameObject.Find("OBJ_Btn_ENG").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(InGameObjUIDisplay_FullOpacity.FadeOutStyleA());		
			
			InGameObjUIDisplay_FullOpacity InGameObjUIDisplay_FullOpacity_CHS	= 
			(InGameObjUIDisplay_FullOpacity)GameObject.Find("OBJ_Btn_CHS").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(InGameObjUIDisplay_FullOpacity_CHS.FadeOutStyleA());
			
			InGameObjUIDisplay_FullOpacity InGameObjUIDisplay_FullOpacity_CHT	= 
			(InGameObjUIDisplay_FullOpacity)GameObject.Find("OBJ_Btn_CHT").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(InGameObjUIDisplay_FullOpacity_CHT.FadeOutStyleA());
			
			InGameObjUIDisplay_FullOpacity InGameObjUIDisplay_FullOpacity_JPN	= 
			(InGameObjUIDisplay_FullOpacity)GameObject.Find("OBJ_Btn_JPN").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(InGameObjUIDisplay_FullOpacity_JPN.FadeOutStyleA());
			
			FadeInOutLanguageMask FadeInOut_Language = 
			(FadeInOutLanguageMask)FindObjectOfType(typeof(FadeInOutLanguageMask));
			StartCoroutine(FadeInOut_Language.FadeOutMask());
			
			// Cleared last, so later clicks on any language button are ignored until something
			// sets the flag again.
			ActionInGameInfoSetup.MessageLanguageOn = false;				
			}		
	
		}
	
}
