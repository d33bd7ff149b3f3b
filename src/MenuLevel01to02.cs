using UnityEngine;

public class MenuLevel01to02 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any touch on this GUI texture that is not ended or cancelled counts. One such touch
		// loads MenuLevel02.
		int numTaps = 0;
		foreach (Touch touch in Input.touches) {
			if (touch.phase != TouchPhase.Canceled && touch.phase != TouchPhase.Ended &&
				guiTexture.HitTest(touch.position)) {
					numTaps++;
			}
		}
		if (numTaps > 0) {
			Application.LoadLevel("MenuLevel02");
		}		
	}
	
	/// <summary>
	/// A mouse click leads to the same scene change.
	/// </summary>
	void OnMouseDown(){
		print("Hello World");
		Application.LoadLevel("MenuLevel02");
	}	
}
