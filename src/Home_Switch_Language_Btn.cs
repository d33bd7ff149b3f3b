/*
 * Runs first-launch setup of PlayerPrefs and opens the language chooser when clicked. On every
 * start, it marks the first player style as unlocked. On the first run (no "LanguageTGL" value),
 * it also writes the default settings, marks the run as done and sets the language to "CHS", then
 * records version 108. A click, unless another message is showing, plays the click sound, sets
 * MessageLanguageOn, and fades in the ENG, CHS, CHT and JPN buttons and the language mask.
 */
using UnityEngine;

[System.Serializable]
public class Home_Switch_Language_Btn : MonoBehaviour
{
	[System.NonSerialized]
	public static bool SwitchingLanguage;

	// Use this for initialization
	public virtual void Start ()
	{
		PlayerPrefs.SetInt("PlayerStyle_1_Unlocked", 1);
		PlayerPrefs.SetInt("RateUS", 1);

		string Tonglanguaoption				= PlayerPrefs.GetString("LanguageTGL");
		
		// GetString returns an empty string when the key is missing, so this branch runs only
		// until "OKAY" is stored below.
		if (string.IsNullOrEmpty(Tonglanguaoption)){ // For first time luanch game
			
			GameSystemSetup();
			
			PlayerPrefs.SetString("LanguageTGL", "OKAY");
			PlayerPrefs.SetString("Language", "CHS");
		}

		//Get and save current version into prefs
		int currentVersion 					= PlayerPrefs.GetInt("Version");
		// Any stored value other than 108, including 0 when the key is missing, is overwritten
		// with 108.
		if (currentVersion != 108){
			print("Add New Versions!!!");
			PlayerPrefs.SetInt("Version", 108);
		}
	}

	/// <summary>
	/// Writes the default settings. Version is set here too, so on a first launch the check in
	/// Start already sees 108.
	/// </summary>
	public virtual void GameSystemSetup() {
		print("<<< GameSystemSetup ONLY ONCE >>>");

		// Man config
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
		
		// Restore Lost Items
		PlayerPrefs.SetInt("FacebookBonus", 0);
		PlayerPrefs.SetInt("TwitterBonus", 0);
		PlayerPrefs.SetInt("PlayerStyle_1_Unlocked", 1);
		
		PlayerPrefs.SetInt("PlayerRedPotionStock", 20);
		PlayerPrefs.SetInt("PlayerBluePotionStock", 20);


		//Init the Version
		PlayerPrefs.SetInt("Version", 108);
	}

	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseUpAsButton() {
		SelectNewLanguageFCN();
	}

	public virtual void SelectNewLanguageFCN() {
		if (ActionInGameInfoSetup.MessageOn == false && ActionInGameInfoSetup.MessageLanguageOn == false) {
			Action_InMenu_Seound action 				= (Action_InMenu_Seound) GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
			action.ClickSD();

			// Setting this before the fades makes the guard above block further clicks until the
			// flag is cleared.
			ActionInGameInfoSetup.MessageLanguageOn		= true;
			
			InGameObjUIDisplay_FullOpacity scriptENG	= (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_ENG").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(scriptENG.FadeInStyleA());			
			InGameObjUIDisplay_FullOpacity scriptCHS	= (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_CHS").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(scriptCHS.FadeInStyleA());
            InGameObjUIDisplay_FullOpacity scriptCHT    = (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_CHT").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
            StartCoroutine(scriptCHT.FadeInStyleA());
            InGameObjUIDisplay_FullOpacity scriptJPN    = (InGameObjUIDisplay_FullOpacity) GameObject.Find("OBJ_Btn_JPN").GetComponent(typeof(InGameObjUIDisplay_FullOpacity));
			StartCoroutine(scriptJPN.FadeInStyleA());

			// Each lookup expects the named objects and the mask to exist in the scene. The fades
			// are started but not awaited, so they all run together.
			FadeInOutLanguageMask scriptFade			= (FadeInOutLanguageMask) FindObjectOfType(typeof(FadeInOutLanguageMask));
			StartCoroutine(scriptFade.FadeInMask());
		}
	}
}
