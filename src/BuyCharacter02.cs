/*
 * Runs the shop button for character style 2, which a click either selects if it is already
 * unlocked or buys for 6000 coins. Update caches the unlock flag and the current style from
 * PlayerPrefs every frame and swaps the texture, and the click handler, which Unity runs as a
 * coroutine, acts on that cached flag. When the coins are too few, the handler plays a pop-up
 * animation and sound, waits one second, then sends the camera and store to page 4 through
 * SceneCameraMovement.CameraPosition and the "StorePageNumber" key.
 */
using System;
using System.Collections;
using UnityEngine;
	[Serializable]
	public class BuyCharacter02 : MonoBehaviour
	{
		public BuyCharacter02()
		{
		}
		
		public int SysPlayerStyle_2_Unlocked;
		public int SysPlayerStyle;
		public Texture2D CharacterInUse;
		public Texture2D CharacterUse;
		public Texture2D CharacterBuy;
		
		public virtual void Start() 
		{
		}
		
		public virtual void Update()
		{
			SysPlayerStyle_2_Unlocked = UnityEngine.PlayerPrefs.GetInt("PlayerStyle_2_Unlocked");
			SysPlayerStyle = UnityEngine.PlayerPrefs.GetInt("PlayerStyle");
			if (SysPlayerStyle_2_Unlocked == 1 && SysPlayerStyle == 2) 
				renderer.material.mainTexture = CharacterInUse;
			if (SysPlayerStyle_2_Unlocked == 1 && SysPlayerStyle != 2) 
				renderer.material.mainTexture = CharacterUse;
			if (SysPlayerStyle_2_Unlocked == 0) 
				renderer.material.mainTexture = CharacterBuy;
		}
		
		public virtual IEnumerator OnMouseUpAsButton()
		{
			UnityEngine.GameObject PopUpCrystal = (UnityEngine.GameObject)UnityEngine.GameObject.Find("OBJ_PopUpCrystal");
			int Coins = UnityEngine.PlayerPrefs.GetInt("Coins");

			Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)UnityEngine.GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
			RunPlaybackClick.ClickSD();
			
			// Tests the flag cached by the last Update rather than reading it again, and the
			// purchase branch below writes the key only after this test has run, so a single click
			// never passes through both branches.
			if (SysPlayerStyle_2_Unlocked == 1) 
			{
				UnityEngine.PlayerPrefs.SetInt("PlayerStyle", 2);
				print("Style is 2");
			}
			
			if (SysPlayerStyle_2_Unlocked == 0) 
			{
				if (Coins >= 6000) 
				{
					Coins -= 6000;
					UnityEngine.PlayerPrefs.SetInt("Coins", Coins);
					UnityEngine.PlayerPrefs.SetInt("PlayerStyle_2_Unlocked", 1);
					UnityEngine.PlayerPrefs.SetInt("PlayerStyle", 2);
					RunPlaybackClick.LevelUpFCN();
					print("Character 2 Purchased!!");
				}
				else if (Coins <= 6000) 
				{
					print("You don\'t have enough Cubes!!");
					PopUpCrystal.animation.Play("PopAnimation");
					RunPlaybackClick.NeedMoreCubesFCN();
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
