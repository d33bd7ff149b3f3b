/*
 * On click, removes every PlayerPrefs key and writes a fresh set of defaults: music, sound and
 * vibration on, first pages selected, the first level unlocked, bonus flags cleared, both potion
 * stocks at 20, and a Version value.
 */
using UnityEngine;

[System.Serializable]
public class ScenePrefsDeleteALL : MonoBehaviour 
{
	public string TargetTag;
	public int  TargetPlayerStyle;

	public ScenePrefsDeleteALL()
	{
		TargetPlayerStyle = 1;
	}

	virtual public void Start () 
	{
		
	}

	virtual public void Update ()
	{
	
	} 
	
	virtual public void OnMouseDown () 
	{
					print("DELETE ALL PREFS!!");	
					// DeleteAll runs first, so any key not rewritten below is missing afterwards
					// and GetInt returns 0 for it.
					PlayerPrefs.DeleteAll();
					
					print("<<< GameSystemSetup >>>");		
					PlayerPrefs.SetInt("Music",1);
					PlayerPrefs.SetInt("Sound",1);
					PlayerPrefs.SetInt("Vibration",1); // ON 
					PlayerPrefs.SetInt("PlayerStyle",1);
					PlayerPrefs.SetInt("SectionPageNumber",1);
					PlayerPrefs.SetInt("PageLevelNumber",1);
					PlayerPrefs.SetInt("StorePageNumber",1);
					PlayerPrefs.SetInt("RemoveAD",0);
					PlayerPrefs.SetInt("DoubleCrystalsPrefs",0);
					
					//Unlock First Level
					PlayerPrefs.SetInt("LV000Pass",1);
					
					//Daily Bouns
					PlayerPrefs.SetInt("FacebookBonus",0);
					PlayerPrefs.SetInt("TwitterBonus",0);
					
					/// Initial Potion Stock ///
					PlayerPrefs.SetInt("PlayerRedPotionStock",20);
					PlayerPrefs.SetInt("PlayerBluePotionStock",20);

					PlayerPrefs.SetInt("Version",105);
					
	}

	virtual public void Main () {}
}
