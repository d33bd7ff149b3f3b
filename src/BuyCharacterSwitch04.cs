/*
 * When clicked, sets PlayerStyle to 4 with a click sound, but only if PlayerPrefs marks style 4
 * unlocked; a locked style gives no sound and no change.
 */
using UnityEngine;

public class BuyCharacterSwitch04 : MonoBehaviour {

	void Start () {
		
	}

	void Update () {
		
	}

	void OnMouseUpAsButton () {
		
		int SysPlayerStyle_4_Unlocked = PlayerPrefs.GetInt("PlayerStyle_4_Unlocked");
		
		// Play SD
		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));
		
		// Unlock
		if (SysPlayerStyle_4_Unlocked == 1) {
			
			RunPlaybackClick.ClickSD ();
			PlayerPrefs.SetInt ("PlayerStyle", 4);
			print ("Change to Style 4");
			
		}
		
	}

}
