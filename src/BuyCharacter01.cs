/*
 * Runs the shop button for character style 1. Update reskins the object every frame from the
 * "PlayerStyle_1_Unlocked" and "PlayerStyle" PlayerPrefs, and a click plays the menu click sound
 * and stores 1 as the selected style without looking at unlock state or coins. TouchDelayFCN holds
 * TouchDelayBtn true for three seconds, and IAP_RemoveADS_FCN checks it before it plays its own
 * click sound.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BuyCharacter01 : MonoBehaviour
{
	public BuyCharacter01()
	{
	}
	
	public int SysPlayerStyle_1_Unlocked;
	public int SysPlayerStyle;
	public Texture2D CharacterInUse;
	public Texture2D CharacterUse;
	public Texture2D CharacterBuy;
	public bool TouchDelayBtn;

	public virtual void Start() 
	{
		TouchDelayBtn = false;
	}
	
	public virtual void Update()
	{
		SysPlayerStyle_1_Unlocked = UnityEngine.PlayerPrefs.GetInt("PlayerStyle_1_Unlocked");
		SysPlayerStyle = UnityEngine.PlayerPrefs.GetInt("PlayerStyle");
		// A stored flag of 0, which includes a missing key, shows the buy texture; a flag other
		// than 0 or 1 leaves the texture as it was.
		if (SysPlayerStyle_1_Unlocked == 1 && SysPlayerStyle == 1) 
			renderer.material.mainTexture = CharacterInUse;
		if (SysPlayerStyle_1_Unlocked == 1 && SysPlayerStyle != 1) 
			renderer.material.mainTexture = CharacterUse;
		if (SysPlayerStyle_1_Unlocked == 0) 
			renderer.material.mainTexture = CharacterBuy;
	}
	
	public virtual void OnMouseUpAsButton()
	{
		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)UnityEngine.GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		RunPlaybackClick.ClickSD();

		UnityEngine.PlayerPrefs.SetInt("PlayerStyle", 1);
		print("Style is 1");
	}

	public virtual void IAP_RemoveADS_FCN()
	{
		if (!TouchDelayBtn)
		{
			Action_InGameSound RunPlaybackClick = (Action_InGameSound)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
			RunPlaybackClick.SoundClick();
		}
	}
	
	public virtual IEnumerator TouchDelayFCN()
	{
		TouchDelayBtn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime(3));
		TouchDelayBtn = false;
		yield break;
	}

	public virtual void Main()
	{
	}
}
