/*
 * Jumps the paged menu straight to TargetPageNumber when clicked, unless "IAP_Processing" is
 * nonzero. It sets SceneCameraMovement.CameraPosition and saves the page under
 * TargetPageNumberName for SceneCameraMovementControl to read.
 */
using UnityEngine;

[System.Serializable]
public class SceneCameraMovementControlDirectly : MonoBehaviour {
	
	public string TargetObjectTag;
	
	public string TargetPageNumberName;
	
	public int TargetPageNumber;

	void Start () {
	}

	void OnMouseUpAsButton() {

		int theProcessing;
		theProcessing = PlayerPrefs.GetInt("IAP_Processing");
			
		if (theProcessing==0) {
			DoSomething();
		}	
	}
	
	/// <summary>
	/// The click sound here plays regardless of the "Music" preference.
	/// </summary>
	void DoSomething () {

		Action_InMenu_Seound S;
		S = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		S.ClickSD();

		// Only pages 1 to 6 are handled. Any other TargetPageNumber plays the sound but moves
		// nothing and saves nothing.
		if (TargetPageNumber==1) {
			SceneCameraMovement.CameraPosition=1;
			PlayerPrefs.SetInt (TargetPageNumberName, 1);
			print ("Jump to 1");
		} else if (TargetPageNumber==2) {
			SceneCameraMovement.CameraPosition=2;
			PlayerPrefs.SetInt (TargetPageNumberName, 2);
			print ("Jump to 2");
		} else if (TargetPageNumber==3) {
			SceneCameraMovement.CameraPosition=3;
			PlayerPrefs.SetInt (TargetPageNumberName, 3);
			print ("Jump to 3");
		} else if (TargetPageNumber==4) {
			SceneCameraMovement.CameraPosition=4;
			PlayerPrefs.SetInt (TargetPageNumberName, 4);
			print ("Jump to 4");
		} else if (TargetPageNumber==5) {
			SceneCameraMovement.CameraPosition=5;
			PlayerPrefs.SetInt (TargetPageNumberName, 5);
			print ("Jump to 5");
		} else if (TargetPageNumber==6) {
			SceneCameraMovement.CameraPosition=6;
			PlayerPrefs.SetInt (TargetPageNumberName, 6);
			print ("Jump to 6");
		}

	}	
}
