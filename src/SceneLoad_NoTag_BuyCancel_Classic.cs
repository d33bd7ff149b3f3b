/*
 * Detects a left-button press whose raycast's first hit within 100 units has TargetObjTag. It then
 * plays a click, saves PageLevelNumber as 2 and fades to Menu_Level. BtnDelay blocks repeat
 * presses for one real-time second after each accepted press.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SceneLoad_NoTag_BuyCancel_Classic : MonoBehaviour
{
	public string TargetObjTag;

	/// <summary>
	/// Stays true for one accepted press. Coroutines started by presses in that time exit at once.
	/// </summary>
	public bool BtnDelay;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hitInfo = default(RaycastHit);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hitInfo, 100f))
			{
				GameObject objectHit = hitInfo.collider.gameObject;
				if (objectHit.tag == TargetObjTag)
				{
					// A coroutine starts on every matching press; the BtnDelay check happens
					// inside it.
					StartCoroutine_Auto(Tutorial());
				}
			}
		}
	}

	public virtual IEnumerator Tutorial()
	{
		if (!BtnDelay)
		{
			BtnDelay = true;
			Action_InGameSound PlaybackClick = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
			PlaybackClick.SoundClick();
			// Written before the fade starts, and the page number is always 2 rather than a
			// configured value.
			PlayerPrefs.SetInt("PageLevelNumber", 2);
			InGameBackgroundFadeInOut.NextLevel = "Menu_Level";
			InGameBackgroundFadeInOut FadeOutAndChange = (InGameBackgroundFadeInOut)UnityEngine.Object.FindObjectOfType(typeof(InGameBackgroundFadeInOut));
			StartCoroutine_Auto(FadeOutAndChange.FadeOutAndLoadLevel());
			yield return StartCoroutine(Wait.WaitForSecRealtime(1f));
			BtnDelay = false;
		}
	}
}
