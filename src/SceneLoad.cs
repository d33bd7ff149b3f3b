/*
 * Turns a click on this object into a scene change through the shared FadeInOut fade, unless a
 * purchase is being processed. The saved JumpFromGame flag chooses between the configured
 * LoadingLevel and Menu_Level. The static Loading flag is cleared in Start and set when a change
 * begins.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SceneLoad : MonoBehaviour
{
	public string LoadingLevel;

	public string LoadingLevelTag;

	/// <summary>
	/// Static, so one value is shared by every SceneLoad instance; the other loader classes also
	/// set it.
	/// </summary>
	[NonSerialized]
	public static bool Loading;

	public int JumpFromGame;

	public string TargetPlayerPrefsPageName;

	public int TargetPlayerPrefsPageNumber;

	public virtual void Start()
	{
		Loading = false;
	}

	public virtual void OnMouseUpAsButton()
	{
		// A nonzero IAP_Processing value blocks the whole click, including the sound.
		int IAP_Process = PlayerPrefs.GetInt("IAP_Processing");
		int int2 = PlayerPrefs.GetInt("Music");
		if (IAP_Process == 0)
		{
			// The sound plays only when Music is 1, and it needs an object named Action Main
			// Camera that has Action_InMenu_Seound attached.
			if (int2 == 1)
			{
				Action_InMenu_Seound action_InMenu_Seound = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
				action_InMenu_Seound.ClickSD();
			}
			JumpFromGame = PlayerPrefs.GetInt("JumpFromGame");
			// Values other than 0 and 1 match neither branch, so the click then does nothing more.
			if (JumpFromGame == 0)
			{
				GoChangeLevel();
			}
			if (JumpFromGame == 1)
			{
				GoBackToLevel();
			}
		}
	}

	public virtual void GoChangeLevel()
	{
		Loading = true;
		MonoBehaviour.print(RuntimeServices.op_Addition("Loading Level", LoadingLevel));
		PlayerPrefs.SetInt(TargetPlayerPrefsPageName, TargetPlayerPrefsPageNumber);
		// NextLevel is static on FadeInOut, so it has to be set before the coroutine that loads it
		// starts.
		FadeInOut.NextLevel = LoadingLevel;
		FadeInOut fadeInOut = (FadeInOut)UnityEngine.Object.FindObjectOfType(typeof(FadeInOut));
		StartCoroutine_Auto(fadeInOut.FadeOutAndLoadLevel());
	}

	public virtual void GoBackToLevel()
	{
		Loading = true;
		MonoBehaviour.print("Going Back To Level Directly");
		// This path ignores LoadingLevel and the page key and always goes to Menu_Level.
		FadeInOut.NextLevel = "Menu_Level";
		FadeInOut fadeInOut = (FadeInOut)UnityEngine.Object.FindObjectOfType(typeof(FadeInOut));
		StartCoroutine_Auto(fadeInOut.FadeOutAndLoadLevel());
	}
}
