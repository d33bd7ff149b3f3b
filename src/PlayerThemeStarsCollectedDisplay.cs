/*
 * Draws the collected-star count near the bottom of the screen with IMGUI, picking a font by
 * screen height and a horizontal position by aspect ratio. Awake stores the screen size and ratio
 * in static fields, Update refreshes six preference values and hides the label once
 * SceneLoad.Loading is set, and OnGUI draws it. Only PlayerPrefsLevel.StarCollected is drawn, and
 * the section values read in Update do not affect what OnGUI draws.
 */
using UnityEngine;

[System.Serializable]
public class PlayerThemeStarsCollectedDisplay : MonoBehaviour {

	public Font MyFont;
	public Font FontSize20;
	public Font FontSize22;
	public Font FontSize25;
	public Font FontSize28;
	public Font FontSize32;
	public Font FontSize36;
	public Font FontSize39;
	public Font FontSize44;	
	public Font FontSize48;
	public Font FontSize58;
	public Font FontSize66;
	public Font FontSize74;
	public Font FontSize92;

	/// <summary>
	/// Fractions of Screen.width used as the label's x position. Exactly one is chosen per
	/// aspect-ratio band in OnGUI.
	/// </summary>
	public float InputCenter100;
	public float InputCenter150;
	public float InputCenter160;
	public float InputCenter165;
	public float InputCenter170;
	public float InputCenter175;
	public float InputCenter180;
	
	public bool MsgOn;

	/// <summary>
	/// The 999 start value lasts only until the first Update, which overwrites it from preferences.
	/// </summary>
	public int SectionStarNumbersA = 999;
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

	/// <summary>
	/// Static, so every instance shares the size captured by whichever Awake ran last. Nothing
	/// recomputes it after a resolution change.
	/// </summary>
	[System.NonSerialized]
	public static float SysScreenRatio;
	[System.NonSerialized]
	public static float SysDeviceScreenWidth;
	[System.NonSerialized]
	public static float SysDeviceScreenHeight;

		
	void Awake () {
		SysDeviceScreenWidth = Screen.width;
		SysDeviceScreenHeight = Screen.height;
		// For example, 1920 by 1080 gives about 1.778. That falls in the 1.749 to 1.799 band, so
		// InputCenter175 is used.
		SysScreenRatio = (float)SysDeviceScreenWidth/(float)SysDeviceScreenHeight;   
    }
	
	void Start () {
		
 		MsgOn = true;
 		 
	} 
	
	void Update () {
		
 		// PlayerPrefs.GetInt returns 0 when a key is absent, so any unset name leaves the matching
 		// field at 0.
 		SectionStarNumbersA = PlayerPrefs.GetInt (TargetSectionStarsNumbersNameA);
		SectionStarNumbersB = PlayerPrefs.GetInt (TargetSectionStarsNumbersNameB);
		SectionStarNumbersC = PlayerPrefs.GetInt (TargetSectionStarsNumbersNameC);

		SectionPassCheckA = PlayerPrefs.GetInt (TargetSectionPassCheckLevelNameA);
		SectionPassCheckB = PlayerPrefs.GetInt (TargetSectionPassCheckLevelNameB);
		SectionPassCheckC = PlayerPrefs.GetInt (TargetSectionPassCheckLevelNameC);

    	// Once loading starts the label stays hidden. Nothing in this class turns MsgOn back on.
    	if (SceneLoad.Loading) {
			MsgOn = false;
    	}      
    }
	
	void OnGUI() {
		
		// Fonts are chosen by the live Screen.height on each OnGUI call. For example, a height of
		// 1080 selects FontSize66 and 1536 or more selects FontSize92.
		if (Screen.height>=1 && Screen.height<399) {
			GUI.skin.font = FontSize20;
		}
		if (Screen.height>=400 && Screen.height<431) {
			GUI.skin.font = FontSize22;
		}
		if (Screen.height>=432 && Screen.height<479) {
			GUI.skin.font = FontSize25;
		}
		if (Screen.height>=480 && Screen.height<539) {
			GUI.skin.font = FontSize28;
		}
		if (Screen.height>=540 && Screen.height<599) {
			GUI.skin.font = FontSize32;
		}
		if (Screen.height>=600 && Screen.height<639) {
			GUI.skin.font = FontSize36;
		}
		if (Screen.height>=640 && Screen.height<719) {
			GUI.skin.font = FontSize39;
		}
		if (Screen.height>=720 && Screen.height<799) {
			GUI.skin.font = FontSize44;
		}		
		if (Screen.height>=800 && Screen.height<959) {
			GUI.skin.font = FontSize48;
		}		
		if (Screen.height>=960 && Screen.height<1079) {
			GUI.skin.font = FontSize58;
		}	
		if (Screen.height>=1080 && Screen.height<1199) {
			GUI.skin.font = FontSize66;
		}	
		if (Screen.height>=1200 && Screen.height<1535) {
			GUI.skin.font = FontSize74;
		}	
		if (Screen.height>=1536) {
			GUI.skin.font = FontSize92;
		}				

		
		if (MsgOn) {
			GUI.color = Color.white;

			// The y position is fixed at 88% of the screen height. A ratio below 1 or at 2.999 and
			// above matches no band, and then no label is drawn.
			if (SysScreenRatio>=1f && SysScreenRatio<1.499f) {
				GUI.Label(new Rect(Screen.width*InputCenter100,Screen.height*0.88f,1000,500), PlayerPrefsLevel.StarCollected.ToString());
			}
			if (SysScreenRatio>=1.5f && SysScreenRatio<1.599f) {
				GUI.Label(new Rect(Screen.width*InputCenter150,Screen.height*0.88f,1000,500), PlayerPrefsLevel.StarCollected.ToString());
			}
			if (SysScreenRatio>=1.6f && SysScreenRatio<1.649f) {
				GUI.Label(new Rect(Screen.width*InputCenter160,Screen.height*0.88f,1000,500), PlayerPrefsLevel.StarCollected.ToString());
			}
			if (SysScreenRatio>=1.649f && SysScreenRatio<1.699f) {
				GUI.Label(new Rect(Screen.width*InputCenter165,Screen.height*0.88f,1000,500), PlayerPrefsLevel.StarCollected.ToString());
			}									
			if (SysScreenRatio>=1.7f && SysScreenRatio<1.749f) {
				GUI.Label(new Rect(Screen.width*InputCenter170,Screen.height*0.88f,1000,500), PlayerPrefsLevel.StarCollected.ToString());
			}	
			if (SysScreenRatio>=1.749f && SysScreenRatio<1.799f) {
				GUI.Label(new Rect(Screen.width*InputCenter175,Screen.height*0.88f,1000,500), PlayerPrefsLevel.StarCollected.ToString());
			}	
			if (SysScreenRatio>=1.8f && SysScreenRatio<2.999f) {
				GUI.Label(new Rect(Screen.width*InputCenter180,Screen.height*0.88f,1000,500), PlayerPrefsLevel.StarCollected.ToString());
			}		
		}
	} 
}
