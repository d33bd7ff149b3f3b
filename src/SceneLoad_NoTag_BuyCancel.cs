/*
 * Checks the RemoveAD preference about once per real-time second. When it reads 1, it clears
 * IAP_Processing and fades to Menu_Level through InGameBackgroundFadeInOut. A click on the object
 * does the same fade with a click sound, but only while no purchase is being processed.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SceneLoad_NoTag_BuyCancel : MonoBehaviour
{
	public string TargetObjTag;

	/// <summary>
	/// True while an IAPCheck run is pending, so FixedUpdate starts at most one at a time.
	/// </summary>
	public bool TimeToggle;

	public virtual void Start()
	{
		TimeToggle = false;
	}

	public virtual void FixedUpdate()
	{
		// FixedUpdate runs at the physics rate, but this guard limits checks to one for each
		// IAPCheck cycle.
		if (!TimeToggle)
		{
			StartCoroutine_Auto(IAPCheck());
		}
	}

	public virtual IEnumerator IAPCheck()
	{
		// Set before the first yield, so FixedUpdate calls made during the wait see it and skip.
		TimeToggle = true;
		int RemoveAD = PlayerPrefs.GetInt("RemoveAD");
		if (RemoveAD == 1)
		{
			MonoBehaviour.print("IAP success! Go back to menu");
			PlayerPrefs.SetInt("IAP_Processing", 0);
			InGameBackgroundFadeInOut.NextLevel = "Menu_Level";
			InGameBackgroundFadeInOut FadeOutAndChange = (InGameBackgroundFadeInOut)UnityEngine.Object.FindObjectOfType(typeof(InGameBackgroundFadeInOut));
			StartCoroutine_Auto(FadeOutAndChange.FadeOutAndLoadLevel());
		}
		yield return StartCoroutine(Wait.WaitForSecRealtime(1f));
		// Cleared only after the wait, so the next FixedUpdate begins a fresh check about a second
		// later.
		TimeToggle = false;
	}

	public virtual void OnMouseUpAsButton()
	{
		int IAP_Process = PlayerPrefs.GetInt("IAP_Processing");
		// Clicks are ignored while IAP_Processing is nonzero.
		if (IAP_Process == 0)
		{
			Action_InGameSound action_InGameSound = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
			action_InGameSound.SoundClick();
			InGameBackgroundFadeInOut.NextLevel = "Menu_Level";
			InGameBackgroundFadeInOut inGameBackgroundFadeInOut = (InGameBackgroundFadeInOut)UnityEngine.Object.FindObjectOfType(typeof(InGameBackgroundFadeInOut));
			StartCoroutine_Auto(inGameBackgroundFadeInOut.FadeOutAndLoadLevel());
		}
	}
}
