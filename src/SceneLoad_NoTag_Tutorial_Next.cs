/*
 * Tutorial next button. Each click plays the click sound and raises the shared
 * InGameCalibration.TutorialCode. Once the code passes 5, it hides the time message and calls
 * GoToNextLevel on the InGamePause_B component of OBJ_UIBtn_NextLevel.
 */
using UnityEngine;

[System.Serializable]
public partial class SceneLoad_NoTag_Tutorial_Next : MonoBehaviour {

	public string TargetObjTag;
	public bool BtnDelay;
	public bool LevelLoading;
	
	public virtual void Start () {
		LevelLoading = false;
	}

	public virtual void Tutorial () {
		Action_InGameSound InGame_Sound_C = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
		InGame_Sound_C.SoundClick();
		print ("NEXT");
		InGameCalibration.TutorialCode += 1;
		print ("You Just Click!! and TutorialCode = " + InGameCalibration.TutorialCode);
		
		// Example: at code 5 a click makes it 6 and starts the level load. Later clicks still
		// raise the code to 7, 8 and so on, but LevelLoading stops a second load.
		if (InGameCalibration.TutorialCode > 5) { //  !LevelLoading 不讀取2次
			if (LevelLoading == false) {
			LevelLoading = true;
			// Hide Text Message
			CubeMotor.ShowTimeMsg = false;
			GameObject Ui_NextLevel = GameObject.Find("OBJ_UIBtn_NextLevel");
			InGamePause_B fcn = (InGamePause_B)Ui_NextLevel.GetComponent(typeof(InGamePause_B));
			fcn.GoToNextLevel();
			}
		}
	}
	
	public virtual void OnMouseDown () {
		Tutorial();
	}
}
