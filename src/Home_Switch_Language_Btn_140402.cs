/*
 * Chooses the starting language from PlayerPrefs and the device's system language, and resets
 * settings to their defaults whenever it assigns one. Start writes "ENG" when no language is
 * stored. Then, on a Chinese or Japanese system with no "LanguageTGL" value, it stores "OKAY",
 * either opens the chooser or writes "JPN", and resets again. OnMouseDown and ChineseOptionFCN
 * share the same body: a guarded click sound, the MessageLanguageOn flag, and fade-ins for four
 * language buttons and the mask.
 */
using UnityEngine;

[System.Serializable]
public class Home_Switch_Language_Btn_140402 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool SwitchingLanguage;

	// Use this for initialization
	public virtual void Start ()
	{
		// The flag is static, so it would keep its value across scene loads; Start clears it each
		// time.
		SwitchingLanguage 											= false;

		string Tonglanguaoption										= PlayerPrefs.GetString("LanguageTGL");
		string currentSystemLanguage 								= Application.systemLanguage.ToString();
		string Language												= PlayerPrefs.GetString("Language");
		print(Application.systemLanguage);
		// A first launch on a Japanese system passes both this check and the Japanese one, so
		// Reset runs twice and "ENG" is replaced by "JPN".
		if (string.IsNullOrEmpty(Language)){ // For first time luanch game
			PlayerPrefs.SetString("Language", "ENG");
			Reset();
		}
		if (currentSystemLanguage == "Chinese" && string.IsNullOrEmpty(Tonglanguaoption)){ // For first time luanch game and system is Chinese
			PlayerPrefs.SetString("LanguageTGL", "OKAY");
			// The Chinese case stores no language here. It opens the chooser instead, under the
			// same message guard as a click.
			ChineseOptionFCN();
			Reset();
		}
		if (currentSystemLanguage == "Japanese" && string.IsNullOrEmpty(Tonglanguaoption)){ // For first time luanch game and system is Japanese
			PlayerPrefs.SetString("LanguageTGL", "OKAY");
			PlayerPrefs.SetString("Language", "JPN");
			Reset();
		}
	}
	
	/// <summary>
	/// Overwrites only the listed keys, so all other PlayerPrefs keys keep their values. Unity also
	/// calls a MonoBehaviour method named Reset in the editor when the component is added or reset,
	/// so these writes can happen then too.
	/// </summary>
	public virtual void Reset() {
		print("DELETE ALL PREFS!!");

		//when new Language is installed all PlayerPrefs will be reset to default!!
		PlayerPrefs.SetInt("Music", 1);
		PlayerPrefs.SetInt("Sound", 1);
		PlayerPrefs.SetInt("Vibration", 1);
		PlayerPrefs.SetInt("PlayerStyle", 1);
		PlayerPrefs.SetInt("SectionPageNumber", 1);
		PlayerPrefs.SetInt("PageLevelNumber", 1);
		PlayerPrefs.SetInt("StorePageNumber", 1);
		PlayerPrefs.SetInt("RemoveAD", 0);
		PlayerPrefs.SetInt("DoubleCrystalsPrefs", 0);
		PlayerPrefs.SetInt("LV000Pass", 1);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseDown() {
		// The click is ignored while either message flag is set.
		if (ActionInGameInfoSetup.MessageOn == false && ActionInGameInfoSetup.MessageLanguageOn == false) {
			Action_InMenu_Seound action 				= (Action_InMenu_Seound) GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
			action.ClickSD();

			ActionInGameInfoSetup.MessageLanguageOn		= true;

			InGameObjUIDisplay_FullOpacity scriptENG	= (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_ENG").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(scriptENG.FadeInStyleA());			
			InGameObjUIDisplay_FullOpacity scriptCHS	= (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_CHS").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(scriptCHS.FadeInStyleA());			
			InGameObjUIDisplay_FullOpacity scriptCHT	= (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_CHT").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(scriptCHT.FadeInStyleA());			
			InGameObjUIDisplay_FullOpacity scriptJPN	= (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_JPN").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(scriptJPN.FadeInStyleA());
				
			FadeInOutLanguageMask scriptFade			= (FadeInOutLanguageMask) FindObjectOfType(typeof(FadeInOutLanguageMask));
			StartCoroutine(scriptFade.FadeInMask());
		}
	}


	
	public virtual void ChineseOptionFCN() {
		// Same guard as a click: when Start calls this while a message is already showing, nothing
		// opens and no language is stored.
		if (ActionInGameInfoSetup.MessageOn == false && ActionInGameInfoSetup.MessageLanguageOn == false) {
			Action_InMenu_Seound action 				= (Action_InMenu_Seound) GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
			action.ClickSD();
			
			ActionInGameInfoSetup.MessageLanguageOn		= true;
			
			InGameObjUIDisplay_FullOpacity scriptENG	= (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_ENG").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(scriptENG.FadeInStyleA());			
			InGameObjUIDisplay_FullOpacity scriptCHS	= (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_CHS").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(scriptCHS.FadeInStyleA());			
			InGameObjUIDisplay_FullOpacity scriptCHT	= (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_CHT").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(scriptCHT.FadeInStyleA());			
			InGameObjUIDisplay_FullOpacity scriptJPN	= (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_JPN").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(scriptJPN.FadeInStyleA());

			FadeInOutLanguageMask scriptFade			= (FadeInOutLanguageMask) FindObjectOfType(typeof(FadeInOutLanguageMask));
			StartCoroutine(scriptFade.FadeInMask());
		}
	}
}
