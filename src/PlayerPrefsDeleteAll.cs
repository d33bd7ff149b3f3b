/*
 * Wipes every saved pref on click and writes a fresh set of defaults.
 */
using UnityEngine;

public class PlayerPrefsDeleteAll : MonoBehaviour {

	public string TargetTag;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
			
	}
	
	void OnMouseDown () {
		print("DELETE ALL PREFS!!");		
		// TinyMazeVer and PlayerStyle_1_Unlocked are not rewritten below, so Menu_Company_Logo
		// treats the next start as a first launch and writes its own defaults again.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetString("Language","ENG");
		
		print("<<< GameSystemSetup >>>");
		PlayerPrefs.SetInt("Music",1);
		PlayerPrefs.SetInt("Sound",1);
		PlayerPrefs.SetInt("Vibration",1);		
		PlayerPrefs.SetInt("PlayerStyle",1);
		PlayerPrefs.SetInt("SectionPageNumber",1);
		PlayerPrefs.SetInt("PageLevelNumber",1);
		PlayerPrefs.SetInt("StorePageNumber",1);
		PlayerPrefs.SetInt("RemoveAD",0);
		PlayerPrefs.SetInt("DoubleCrystalsPrefs",0);
		PlayerPrefs.SetInt("LV000Pass",1);
		PlayerPrefs.SetInt("FacebookBonus",0);
		PlayerPrefs.SetInt("TwitterBonus",0);
		PlayerPrefs.SetInt("Version",102);
		// Both potion stocks restart at 20.
		PlayerPrefs.SetInt("PlayerRedPotionStock",20);
		PlayerPrefs.SetInt("PlayerBluePotionStock",20);						
		PlayerPrefs.SetInt("Version",102);
		}
}
