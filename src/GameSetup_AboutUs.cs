/*
 * On a click released over this object, opens the About Us popup and plays the LevelUpFCN sound,
 * but only while no message or language message is showing.
 */
using UnityEngine;

public class GameSetup_AboutUs : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseUpAsButton() 
	{
		// Both static flags must be false, so this popup cannot open over another message.
		if (ActionInGameInfoSetup.MessageOn == false && ActionInGameInfoSetup.MessageLanguageOn == false) 
		{
			PopUpMessage_AboutUs _PopUpMessage_AboutUs = (PopUpMessage_AboutUs)GameObject.Find ("OBJ_PopUpMessage_AboutUs").GetComponent (typeof(PopUpMessage_AboutUs));
			_PopUpMessage_AboutUs.PopUpMessageFCN ();			
			Action_InMenu_Seound _Action_InMenu_Seound = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));
			_Action_InMenu_Seound.LevelUpFCN ();
			// Setting MessageOn makes later clicks do nothing until the dismiss handler clears it.
			ActionInGameInfoSetup.MessageOn = true;
		}
	}
}
