/*
 * When clicked, sets PlayerStyle to 3 with a click sound, but only if PlayerPrefs marks style 3
 * unlocked; a locked style gives no sound and no change.
 */
using UnityEngine;

public class BuyCharacterSwitch03 : MonoBehaviour {

	void Start () {
		
	}

	void Update () {
		
	}

	void OnMouseUpAsButton () {
		
		int SysPlayerStyle_3_Unlocked = PlayerPrefs.GetInt("PlayerStyle_3_Unlocked");
		
		// Play SD
		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));
		
		// Unlock
		if (SysPlayerStyle_3_Unlocked == 1) {
			
			RunPlaybackClick.ClickSD ();
			PlayerPrefs.SetInt ("PlayerStyle", 3);
			print ("Change to Style 3");
			
		}
		
	}

}
