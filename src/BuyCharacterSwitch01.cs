/*
 * When clicked, sets PlayerStyle to 1 with a click sound, but only if PlayerPrefs marks style 1
 * unlocked; a locked style gives no sound and no change.
 */
using UnityEngine;

public class BuyCharacterSwitch01 : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
		
	}

	void OnMouseUpAsButton () {

		int SysPlayerStyle_1_Unlocked = PlayerPrefs.GetInt("PlayerStyle_1_Unlocked");

		// Play SD
		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));

		// Unlock
		if (SysPlayerStyle_1_Unlocked == 1) {

			RunPlaybackClick.ClickSD ();
			PlayerPrefs.SetInt ("PlayerStyle", 1);
			print ("Change to Style 1");

		}

	}

}
