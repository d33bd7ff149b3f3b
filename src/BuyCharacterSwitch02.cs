/*
 * When clicked, sets PlayerStyle to 2 with a click sound, but only if PlayerPrefs marks style 2
 * unlocked; a locked style gives no sound and no change.
 */
using UnityEngine;

public class BuyCharacterSwitch02 : MonoBehaviour {

	void Start () {
		
	}

	void Update () {
		
	}

	void OnMouseUpAsButton () {
		
		int SysPlayerStyle_2_Unlocked = PlayerPrefs.GetInt("PlayerStyle_2_Unlocked");
		
		// Play SD
		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));
		
		// Unlock
		if (SysPlayerStyle_2_Unlocked == 1) {
			
			RunPlaybackClick.ClickSD ();
			PlayerPrefs.SetInt ("PlayerStyle", 2);
			print ("Change to Style 2");
			
		}
		
	}

}
