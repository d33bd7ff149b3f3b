/*
 * Level-select button that fades out and loads the scene named in LoadingLevel when clicked, but
 * only if the level is unlocked. Start reads two flags from PlayerPrefs once: the pass flag under
 * LevelPassCheckName and the global UnlockAllLevels flag. Changes made to them after Start are not
 * seen by this button.
 */
using UnityEngine;

[System.Serializable]
public partial class SceneLoad_NoTag_GameLevel : MonoBehaviour {
	
	// Loading Level
	public string LoadingLevel;
	public string LoadingLevelTag;
	
	// Loading Condition
	public int LevelPassCheck;
	public string LevelPassCheckName;
	public int UnlockAllLevels;
	public int UnlockStarsReqiurement;

	public virtual void Start () {
		LevelPassCheck = PlayerPrefs.GetInt(LevelPassCheckName);
		UnlockAllLevels = PlayerPrefs.GetInt("UnlockAllLevels");
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnMouseUpAsButton () {
		Action_InMenu_Seound InMenu_Sound_C = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		
		// With UnlockStarsReqiurement 0, the click also sets AudioListener.volume to 0. With 1, it
		// also needs StarCollected to be at least 6, and the volume is left alone. Any other value
		// never loads.
		if (UnlockStarsReqiurement == 0) {
			if (LevelPassCheck == 1 || UnlockAllLevels == 1) {
				InMenu_Sound_C.ClickSD();
				AudioListener.volume = 0;
				FCNLoadingLevel();
				}
		}
		
		if (UnlockStarsReqiurement == 1 && PlayerPrefsLevel.StarCollected >= 6) {
			if (LevelPassCheck == 1 || UnlockAllLevels == 1) {
				InMenu_Sound_C.ClickSD();
				FCNLoadingLevel();
			}
		}
	}
	
	public virtual void FCNLoadingLevel () {
		print ("NowLoadingLevel" + LoadingLevel);
		// The shared static flags are set first, and only then is the fade coroutine started on
		// this component.
		SceneLoad.Loading = true;
		FadeInOut.NextLevel = LoadingLevel;
		FadeInOut fadeInOut = (FadeInOut)FindObjectOfType(typeof(FadeInOut));        
        StartCoroutine(fadeInOut.FadeOutAndLoadLevel());
	}
}
