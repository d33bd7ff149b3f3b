/*
 * Runs the shop button for character style 3 with the same flow as the other character buttons.
 * Update reads "PlayerStyle_3_Unlocked" and "PlayerStyle" each frame and shows the in-use, use or
 * buy texture. A click, run as a coroutine, plays the click sound and then either selects style 3,
 * buys it for 6000 coins, or shows the not-enough pop-up and, one second later, moves to store
 * page 4.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BuyCharacter03 : MonoBehaviour
{
	public BuyCharacter03()
	{
	}
	
	public int SysPlayerStyle_3_Unlocked;
	public int SysPlayerStyle;
	public Texture2D CharacterInUse;
	public Texture2D CharacterUse;
	public Texture2D CharacterBuy;

	public virtual void Start() 
	{
	}
	
	public virtual void Update()
	{
		SysPlayerStyle_3_Unlocked = UnityEngine.PlayerPrefs.GetInt("PlayerStyle_3_Unlocked");
		SysPlayerStyle = UnityEngine.PlayerPrefs.GetInt("PlayerStyle");
		if (SysPlayerStyle_3_Unlocked == 1 && SysPlayerStyle == 3) 
			renderer.material.mainTexture = CharacterInUse;
		if (SysPlayerStyle_3_Unlocked == 1 && SysPlayerStyle != 3) 
			renderer.material.mainTexture = CharacterUse;
		if (SysPlayerStyle_3_Unlocked == 0) 
			renderer.material.mainTexture = CharacterBuy;
	}
	
	public virtual IEnumerator OnMouseUpAsButton()
	{
		UnityEngine.GameObject PopUpCrystal = (UnityEngine.GameObject)UnityEngine.GameObject.Find("OBJ_PopUpCrystal");
		int Coins = UnityEngine.PlayerPrefs.GetInt("Coins");

		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)UnityEngine.GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		RunPlaybackClick.ClickSD();

		if (SysPlayerStyle_3_Unlocked == 1) 
		{
			UnityEngine.PlayerPrefs.SetInt("PlayerStyle", 3);
			print("Style is 3");
		}
		
		if (SysPlayerStyle_3_Unlocked == 0) 
		{
			// Example: 7500 coins becomes 1500 stored, and in the same click the unlock flag is
			// set to 1 and style 3 is selected.
			if (Coins >= 6000) 
			{
				Coins -= 6000;
				UnityEngine.PlayerPrefs.SetInt("Coins", Coins);
				UnityEngine.PlayerPrefs.SetInt("PlayerStyle_3_Unlocked", 1);
				UnityEngine.PlayerPrefs.SetInt("PlayerStyle", 3);
				RunPlaybackClick.LevelUpFCN();
				print("Character 3 Purchased!!");
			}
			else if (Coins <= 6000) 
			{
				print("You don\'t have enough Cubes!!");
				PopUpCrystal.animation.Play("PopAnimation");
				RunPlaybackClick.NeedMoreCubesFCN();
	// Everything after this yield runs a second later, so the pop-up and sound play before the
	// camera and the store page move.
	yield return StartCoroutine(Wait.WaitForSecRealtime(1));
				SceneCameraMovement.CameraPosition = 4;
				UnityEngine.PlayerPrefs.SetInt("StorePageNumber", 4);
				print("Jump to 4");
			}
		}
	}
	
	public virtual void Main()
	{
	}
	
}
