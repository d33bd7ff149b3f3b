using UnityEngine;

public class Buy_FreeCubes_Dismiss : MonoBehaviour {

	// Detect Message is open or not
	public static bool MessageOn;

	// Which message should open
	public static string MessageType;

	// 1 Rate, 2 Facebook, 3 Twitter
	public static int MessageCode;


	void Start () {

		MessageOn = false;

	}

	void Update () {
	
	}

	/// <summary>
	/// Reacts on press, not release, unlike the other board buttons; like No, it hides all four
	/// board parts and clears the lock set by the board.
	/// </summary>
	void OnMouseDown () {

		if (MessageOn == true) {

			print ("Message X" );
			
			// Disable
			Buy_FreeCubes_MessageBoard MessageBoard = (Buy_FreeCubes_MessageBoard)GameObject.Find ("OBJ_PopUpMessage_Store").GetComponent (typeof(Buy_FreeCubes_MessageBoard));
			
			StartCoroutine (MessageBoard.RendererDisable ());
			foreach (string part in new string[] { "OBJ_PopUpMessage_Store_Text", "OBJ_PopUpMessage_Store_BTN", "OBJ_PopUpMessage_Store_BTN2" })
				StartCoroutine (((Buy_FreeCubes_MessageBoard)GameObject.Find (part).GetComponent (typeof(Buy_FreeCubes_MessageBoard))).RendererDisable ());
			
			MessageOn = false;
			PlayerPrefs.SetInt("IAP_Processing" , 0);
			
			// Play SD
			Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));
			RunPlaybackClick.ClickSD ();

		}

	}

}
