/*
 * Tutorial back button. Each click plays the in-game click sound and lowers the shared static
 * InGameCalibration.TutorialCode by one, but only while the code is 2 or more. This button
 * therefore never takes it below 1, and at 1 a click does nothing.
 */
using UnityEngine;

[System.Serializable]
public partial class SceneLoad_NoTag_Tutorial_Back : MonoBehaviour {
  
	public string TargetObjTag;
	public bool BtnDelay;
	
	public virtual void Start () {
	}

	public virtual void Tutorial () {
		if (InGameCalibration.TutorialCode >= 2) {
			print ("BACK");
			Action_InGameSound InGame_Sound_C = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
			InGame_Sound_C.SoundClick();
			InGameCalibration.TutorialCode -= 1;
			print ("You Just Click!! and TutorialCode = " + InGameCalibration.TutorialCode);
		}
	}
	
	public virtual void OnMouseDown () {
		Tutorial();
	}
}
