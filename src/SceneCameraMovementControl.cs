/*
 * Drives a paged menu through clickable Next and Previous buttons. Start moves the camera to the
 * page saved under TargetPageNumberName. Each click reads that page again, shifts it by one,
 * stores the result back and sets SceneCameraMovement.CameraPosition so the camera glides to it.
 * While the object exists, FixedUpdate keeps pulsing its scale. Clicks are ignored while
 * "IAP_Processing" is nonzero.
 */
using UnityEngine;

[System.Serializable]
public class SceneCameraMovementControl : MonoBehaviour {
	
	public string TargetObjectTag;
	
	public string BtnPositionCode;
	
	/// <summary>
	/// Reread from preferences on each click rather than trusted from Start, so several buttons
	/// sharing one key stay in agreement.
	/// </summary>
	int CurrentPageNumber;
	
	public string TargetPageNumberName;
	
	public bool ScaleTGL;
	
	void Start () {
		
		ScaleTGL = false;
		
		
		// A missing key reads as 0, which matches no page, so the camera keeps its current
		// CameraPosition.
		CurrentPageNumber = PlayerPrefs.GetInt (TargetPageNumberName);

		if (CurrentPageNumber==1) {
			SceneCameraMovement.CameraPosition=1;
			print("Moving Page Number to " + CurrentPageNumber);
		}
		if (CurrentPageNumber==2) {
			SceneCameraMovement.CameraPosition=2;
			print("Moving Page Number to " + CurrentPageNumber);
		}
		if (CurrentPageNumber==3) {
			SceneCameraMovement.CameraPosition=3;
			print("Moving Page Number to " + CurrentPageNumber);
		}
		if (CurrentPageNumber==4) {
			SceneCameraMovement.CameraPosition=4;
			print("Moving Page Number to " + CurrentPageNumber);
		}		
		if (CurrentPageNumber==5) {
			SceneCameraMovement.CameraPosition=5;
			print("Moving Page Number to " + CurrentPageNumber);
		}		
		if (CurrentPageNumber==6) {
			SceneCameraMovement.CameraPosition=6;
			print("Moving Page Number to " + CurrentPageNumber);
		}						
		if (CurrentPageNumber==7) {
			SceneCameraMovement.CameraPosition=7;
			print("Moving Page Number to " + CurrentPageNumber);
		}			
	}

	/// <summary>
	/// Scale x and y change by 0.1 per second of fixed time. ScaleTGL starts false, so a scale of 1
	/// first shrinks below 1.6 at once, flips to growing, and climbs to about 1.7 in roughly 7
	/// seconds. It then oscillates between 1.6 and 1.7, one second each way.
	/// </summary>
	void FixedUpdate () {
		
		if (ScaleTGL) {
			transform.localScale= transform.localScale + new Vector3 ( 0.1f*Time.deltaTime, 0.1f*Time.deltaTime, 0);	
			if (transform.localScale.x >1.7f)  ScaleTGL = false;
		} 
		// This is a separate if, not an else. On the step where growing sets ScaleTGL false, the
		// shrink also runs in that same step.
		if (!ScaleTGL) {
			transform.localScale= transform.localScale + new Vector3 ( -0.1f*Time.deltaTime, -0.1f*Time.deltaTime, 0);	
			if (transform.localScale.x <1.6f)  ScaleTGL = true;
		}
	}
	
	void OnMouseUpAsButton() {

		int theProcessing;
		theProcessing = PlayerPrefs.GetInt("IAP_Processing");

		CurrentPageNumber = PlayerPrefs.GetInt (TargetPageNumberName);

		int Music;
		Music = PlayerPrefs.GetInt("Music");
		
		if (theProcessing==0) {
			
			// The click sound plays only when the "Music" preference is 1, and it needs an "Action
			// Main Camera" object that carries Action_InMenu_Seound.
			if (Music==1) {
				Action_InMenu_Seound S;
				S = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
				S.ClickSD();
			}

			if (BtnPositionCode=="Next") {
				// A saved 0, meaning no page yet, is treated like page 1, so Next goes to 2. Page
				// 7 has no branch and stays put.
				if (CurrentPageNumber==0 | CurrentPageNumber==1) {
					SceneCameraMovement.CameraPosition=2;
					PlayerPrefs.SetInt (TargetPageNumberName, 2);
					print ("Forward to 2");
				} else if (CurrentPageNumber==2) {
					SceneCameraMovement.CameraPosition=3;
					PlayerPrefs.SetInt (TargetPageNumberName, 3);
					print ("Forward to 3");					
				} else if (CurrentPageNumber==3) {
					SceneCameraMovement.CameraPosition=4;
					PlayerPrefs.SetInt (TargetPageNumberName, 4);
					print ("Forward to 4");					
				} else if (CurrentPageNumber==4) {
					SceneCameraMovement.CameraPosition=5;
					PlayerPrefs.SetInt (TargetPageNumberName, 5);
					print ("Forward to 5");					
				} else if (CurrentPageNumber==5) {
					SceneCameraMovement.CameraPosition=6;
					PlayerPrefs.SetInt (TargetPageNumberName, 6);
					print ("Forward to 6");
				} else if (CurrentPageNumber==6) {
					SceneCameraMovement.CameraPosition=7;
					PlayerPrefs.SetInt (TargetPageNumberName, 7);
					print ("Forward to 7");
				}							
			}
	
			// Pages 0 and 1 have no branch, so Previous does nothing there.
			if (BtnPositionCode=="Previous") {
				if (CurrentPageNumber==2) {
					SceneCameraMovement.CameraPosition=1;
					PlayerPrefs.SetInt (TargetPageNumberName, 1);
					print ("Back to 1");
				} else if (CurrentPageNumber==3) {
					SceneCameraMovement.CameraPosition=2;
					PlayerPrefs.SetInt (TargetPageNumberName, 2);
					print ("Back to 2");
				} else if (CurrentPageNumber==4) {
					SceneCameraMovement.CameraPosition=3;
					PlayerPrefs.SetInt (TargetPageNumberName, 3);
					print ("Back to 3");
				} else if (CurrentPageNumber==5) {
					SceneCameraMovement.CameraPosition=4;
					PlayerPrefs.SetInt (TargetPageNumberName, 4);
					print ("Back to 4");
				} else if (CurrentPageNumber==6) {
					SceneCameraMovement.CameraPosition=5;
					PlayerPrefs.SetInt (TargetPageNumberName, 5);
					print ("Back to 5");
				} else if (CurrentPageNumber==7) {
					SceneCameraMovement.CameraPosition=6;
					PlayerPrefs.SetInt (TargetPageNumberName, 6);
					print ("Back to 6");
				}							
			}
			
		}
	}
}
