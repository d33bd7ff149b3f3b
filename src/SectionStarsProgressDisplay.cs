/*
 * Shows "stars / 54" labels for three sections at fixed pixel positions. Update refreshes each
 * section's star count and pass flag from the preference keys named in the inspector, and OnGUI
 * draws a label only for sections whose flag is 1. All labels hide once SceneLoad.Loading is set.
 */
using UnityEngine;

[System.Serializable]
public class SectionStarsProgressDisplay : MonoBehaviour {
	
	public Font MyFont;
	
	public bool MsgOn;

	public int SectionStarNumbersA;
	public int SectionStarNumbersB;
	public int SectionStarNumbersC;

 	public string TargetSectionStarsNumbersNameA;
	public string TargetSectionStarsNumbersNameB;
	public string TargetSectionStarsNumbersNameC;

	public int SectionPassCheckA;
	public int SectionPassCheckB;
	public int SectionPassCheckC;
	
	public string TargetSectionPassCheckLevelNameA;
	public string TargetSectionPassCheckLevelNameB;
	public string TargetSectionPassCheckLevelNameC;

		
	void Start () {
		
 		MsgOn = true;
 		 
	} 
	
	void Update () {
		
 		// Missing keys read as 0, which hides that section's label because its pass flag will not
 		// equal 1.
 		SectionStarNumbersA = PlayerPrefs.GetInt (TargetSectionStarsNumbersNameA);
		SectionStarNumbersB = PlayerPrefs.GetInt (TargetSectionStarsNumbersNameB);
		SectionStarNumbersC = PlayerPrefs.GetInt (TargetSectionStarsNumbersNameC);

		SectionPassCheckA = PlayerPrefs.GetInt (TargetSectionPassCheckLevelNameA);
		SectionPassCheckB = PlayerPrefs.GetInt (TargetSectionPassCheckLevelNameB);
		SectionPassCheckC = PlayerPrefs.GetInt (TargetSectionPassCheckLevelNameC);

    	if (SceneLoad.Loading) {
			MsgOn = false;
    	}      
    }
	
	/// <summary>
	/// Positions are absolute pixels, so the labels do not scale or move with the screen
	/// resolution.
	/// </summary>
	void OnGUI() {
		if (MsgOn) {
			GUI.color = Color.white;
			GUI.skin.font = MyFont;
			if (SectionPassCheckA == 1) {
				GUI.Label(new Rect(185,414,1000,50), SectionStarNumbersA.ToString() + " / " + "54");
			}
			if (SectionPassCheckB == 1) {
				GUI.Label(new Rect(465,414,1000,50), SectionStarNumbersB.ToString() + " / " + "54");
			}
			if (SectionPassCheckC == 1) {
				GUI.Label(new Rect(745,414,1000,50), SectionStarNumbersC.ToString() + " / " + "54");					
			}
		}
	} 
}
