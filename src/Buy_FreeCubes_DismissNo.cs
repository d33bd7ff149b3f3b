/*
 * Handles the No button of the free-coins message board. When a board is open, it plays the click
 * sound, hides all four board parts and clears both MessageOn and the IAP_Processing lock,
 * granting nothing.
 */
using UnityEngine;

public class Buy_FreeCubes_DismissNo : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	void OnMouseUpAsButton () {

		if (Buy_FreeCubes_Dismiss.MessageOn == true) {
			
			// Play SD
			Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));
			RunPlaybackClick.ClickSD ();
			
			print ("Message Disable");
			
			// Disable
			Buy_FreeCubes_MessageBoard MessageBoardOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find ("OBJ_PopUpMessage_Store").GetComponent (typeof(Buy_FreeCubes_MessageBoard));
			Buy_FreeCubes_MessageBoard MessageBoardTextOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find ("OBJ_PopUpMessage_Store_Text").GetComponent (typeof(Buy_FreeCubes_MessageBoard));
			Buy_FreeCubes_MessageBoard MessageBoardBTNOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find ("OBJ_PopUpMessage_Store_BTN").GetComponent (typeof(Buy_FreeCubes_MessageBoard));
			Buy_FreeCubes_MessageBoard MessageBoardBTN2OBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find ("OBJ_PopUpMessage_Store_BTN2").GetComponent (typeof(Buy_FreeCubes_MessageBoard));
			
			// Each RendererDisable hides its renderer at once and clears MessageOn again after its
			// own wait; the direct reset below takes effect immediately.
			StartCoroutine (MessageBoardOBJ.RendererDisable ());
			StartCoroutine (MessageBoardTextOBJ.RendererDisable ());
			StartCoroutine (MessageBoardBTNOBJ.RendererDisable ());
			StartCoroutine (MessageBoardBTN2OBJ.RendererDisable ());
			

			
			Buy_FreeCubes_Dismiss.MessageOn = false;
			
			PlayerPrefs.SetInt("IAP_Processing" , 0);

		}
		
	}

}
