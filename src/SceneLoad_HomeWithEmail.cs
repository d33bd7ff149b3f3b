/*
 * Handles a click on this object in one of two modes, chosen by static flags in
 * ActionInGameInfoSetup. When no message is showing, it plays a click, fades to LoadingLevel and
 * clears IAP_Processing. While MessageOn is set, it hides the About Us pop-up, clears that flag
 * and creates a copy of the iOSNativeEmail prefab at this object's position and rotation.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SceneLoad_HomeWithEmail : MonoBehaviour
{
	public string LoadingLevel;

	public string LoadingLevelTag;

	[NonSerialized]
	public static bool Loading;

	public string TargetPlayerPrefsPageName;

	public int TargetPlayerPrefsPageNumber;

	public GameObject iOSNativeEmail;

	public virtual void Start()
	{
		// Resets SceneLoad's shared flag, not this class's own Loading field.
		SceneLoad.Loading = false;
	}

	public virtual void OnMouseUpAsButton()
	{
		// The lookup runs on every click, so an object named Action Main Camera must exist even
		// when neither branch runs.
		Action_InMenu_Seound action_InMenu_Seound = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		// When MessageLanguageOn is set and MessageOn is not, neither branch runs and the click is
		// ignored.
		if (!ActionInGameInfoSetup.MessageOn && !ActionInGameInfoSetup.MessageLanguageOn)
		{
			action_InMenu_Seound.ClickSD();
			GoChangeLevel();
			PlayerPrefs.SetInt("IAP_Processing", 0);
		}
		// The first branch runs only while MessageOn is false, so a single click never both
		// changes the scene and opens the email object.
		if (ActionInGameInfoSetup.MessageOn)
		{
			MonoBehaviour.print("Send us Email");
			PopUpMessage_AboutUs popUpMessage_AboutUs = (PopUpMessage_AboutUs)GameObject.Find("OBJ_PopUpMessage_AboutUs").GetComponent(typeof(PopUpMessage_AboutUs));
			popUpMessage_AboutUs.TextureOff();
			ActionInGameInfoSetup.MessageOn = false;
			action_InMenu_Seound.ClickSD();
			GameObject email = (GameObject)UnityEngine.Object.Instantiate(iOSNativeEmail, transform.position, transform.rotation);
			// Renaming drops the "(Clone)" suffix that Unity adds to instantiated objects.
			email.name = "iOSNativeEmail";
		}
	}

	public virtual void GoChangeLevel()
	{
		SceneLoad.Loading = true;
		MonoBehaviour.print(RuntimeServices.op_Addition("Loading Level", LoadingLevel));
		PlayerPrefs.SetInt(TargetPlayerPrefsPageName, TargetPlayerPrefsPageNumber);
		FadeInOut.NextLevel = LoadingLevel;
		FadeInOut fadeInOut = (FadeInOut)UnityEngine.Object.FindObjectOfType(typeof(FadeInOut));
		StartCoroutine_Auto(fadeInOut.FadeOutAndLoadLevel());
	}
}
