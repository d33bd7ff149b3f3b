/*
 * When clicked, sets PlayerStyle to 5 with a click sound, but only if PlayerPrefs marks style 5
 * unlocked; a locked style gives no sound and no change.
 */
using UnityEngine;

public class BuyCharacterSwitch05 : MonoBehaviour {

	void Start () {
		
	}

	void Update () {
		
	}

	void OnMouseUpAsButton () {
		
		int SysPlayerStyle_5_Unlocked = PlayerPrefs.GetInt("PlayerStyle_5_Unlocked");
		
		// Play SD
		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));
		
		// Unlock
		if (SysPlayerStyle_5_Unlocked == 1) {
			
			RunPlaybackClick.ClickSD ();
			PlayerPrefs.SetInt ("PlayerStyle", 5);
			print ("Change to Style 5");
			
		}
		
	}

}
