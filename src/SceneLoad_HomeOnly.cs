/*
 * Checks for a left-button press on each frame and raycasts from the main camera. When the first
 * collider hit within 100 units has LoadingLevelTag, it fades to LoadingLevel. Presses are ignored
 * while Home_Switch_Language_Btn reports a language switch.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SceneLoad_HomeOnly : MonoBehaviour
{
	public string LoadingLevel;

	public string LoadingLevelTag;

	/// <summary>
	/// This class's own flag is reset only in Start; GoChangeLevel sets SceneLoad.Loading instead.
	/// </summary>
	[NonSerialized]
	public static bool Loading;

	public string TargetPlayPrefsPageName;

	public int TargetPlyaerPrefsPageNumber;

	public virtual void Start()
	{
		Loading = false;
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hitInfo = default(RaycastHit);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only the nearest hit is checked, so a tagged object behind another collider cannot
			// be triggered.
			if (Physics.Raycast(ray, out hitInfo, 100f))
			{
				GameObject objectHit = hitInfo.collider.gameObject;
				if (objectHit.tag == LoadingLevelTag)
				{
					if (!Home_Switch_Language_Btn.SwitchingLanguage)
					{
						GoChangeLevel();
					}
				}
			}
		}
	}

	public virtual void GoChangeLevel()
	{
		SceneLoad.Loading = true;
		MonoBehaviour.print(RuntimeServices.op_Addition("Loading Level", LoadingLevel));
		// The page number is stored under the configured key before the fade begins.
		PlayerPrefs.SetInt(TargetPlayPrefsPageName, TargetPlyaerPrefsPageNumber);
		FadeInOut.NextLevel = LoadingLevel;
		FadeInOut fadeInOut = (FadeInOut)UnityEngine.Object.FindObjectOfType(typeof(FadeInOut));
		StartCoroutine_Auto(fadeInOut.FadeOutAndLoadLevel());
	}
}
