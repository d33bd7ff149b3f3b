/*
 * Runs the shop button for character style 4, reskinning it each frame from the
 * "PlayerStyle_4_Unlocked" and "PlayerStyle" PlayerPrefs. Its click coroutine first reads
 * "IAP_Processing" and does nothing at all, not even the click sound, unless that value is 0.
 * Otherwise it selects style 4 if it is unlocked, buys it for 6000 coins, or plays the pop-up and
 * sound and, after a one-second wait, switches the camera and store to page 4.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BuyCharacter04 : MonoBehaviour
{
	public BuyCharacter04()
	{
	}
	
	public int SysPlayerStyle_4_Unlocked;
	public int SysPlayerStyle;
	public Texture2D CharacterInUse;
	public Texture2D CharacterUse;
	public Texture2D CharacterBuy;

	public virtual void Start() 
	{
	}
	
	public virtual void Update()
	{
		SysPlayerStyle_4_Unlocked = UnityEngine.PlayerPrefs.GetInt("PlayerStyle_4_Unlocked");
		SysPlayerStyle = UnityEngine.PlayerPrefs.GetInt("PlayerStyle");
		if (SysPlayerStyle_4_Unlocked == 1 && SysPlayerStyle == 4) 
			renderer.material.mainTexture = CharacterInUse;
		if (SysPlayerStyle_4_Unlocked == 1 && SysPlayerStyle != 4) 
			renderer.material.mainTexture = CharacterUse;
		if (SysPlayerStyle_4_Unlocked == 0) 
			renderer.material.mainTexture = CharacterBuy;
	}
	
	public virtual IEnumerator OnMouseUpAsButton()
	{
		// Read once per click, so a change to this key during the one-second wait below does not
		// stop the page switch.
		int IAP_Processing = UnityEngine.PlayerPrefs.GetInt("IAP_Processing");
		UnityEngine.GameObject PopUpCrystal = (UnityEngine.GameObject)UnityEngine.GameObject.Find("OBJ_PopUpCrystal");
		int Coins = UnityEngine.PlayerPrefs.GetInt("Coins");
		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)UnityEngine.GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		if (IAP_Processing == 0) 
		{
			RunPlaybackClick.ClickSD();
			if(SysPlayerStyle_4_Unlocked == 1 && IAP_Processing == 0) 
			{
				UnityEngine.PlayerPrefs.SetInt("PlayerStyle", 4);
				print("Style is 4");
			}
			if (SysPlayerStyle_4_Unlocked == 0 && IAP_Processing == 0) 
			{	
				// Exactly 6000 coins is enough and leaves 0 stored; the click sets the unlock flag
				// and selects style 4 in one step.
				if (Coins >= 6000) 
				{
					Coins -= 6000;
					UnityEngine.PlayerPrefs.SetInt("Coins", Coins);
					UnityEngine.PlayerPrefs.SetInt("PlayerStyle_4_Unlocked", 1);
					UnityEngine.PlayerPrefs.SetInt("PlayerStyle", 4);
					RunPlaybackClick.LevelUpFCN();
					print("Character 4 Purchased!!");
				}
				else if (Coins <= 6000) 
				{
					print("You don\'t have enough Cubes!!");
					PopUpCrystal.animation.Play("PopAnimation");
					RunPlaybackClick.NeedMoreCubesFCN();
					// The wait lets the pop-up animation and sound play before
					// SceneCameraMovement.CameraPosition and "StorePageNumber" both move to 4.
					yield return StartCoroutine(Wait.WaitForSecRealtime(1));
					SceneCameraMovement.CameraPosition = 4;
					UnityEngine.PlayerPrefs.SetInt("StorePageNumber", 4);
					print("Jump to 4");
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
