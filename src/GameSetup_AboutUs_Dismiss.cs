/*
 * On mouse press while a message is showing, hides the About Us popup, clears MessageOn and plays
 * the click sound.
 */
using UnityEngine;

public class GameSetup_AboutUs_Dismiss : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseDown() 
	{
		if (ActionInGameInfoSetup.MessageOn == true) 
		{
			print ("Dismiss About us ");
			PopUpMessage_AboutUs _PopUpMessage_AboutUs = (PopUpMessage_AboutUs)GameObject.Find ("OBJ_PopUpMessage_AboutUs").GetComponent (typeof(PopUpMessage_AboutUs));
			_PopUpMessage_AboutUs.TextureOff ();
			// Clearing the flag lets the About Us button's release handler open the popup again.
			ActionInGameInfoSetup.MessageOn = false;
			Action_InMenu_Seound _Action_InMenu_Seound = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));
			_Action_InMenu_Seound.ClickSD ();
		}
	}
}
