/*
 * Shop button for character style 5. Every frame it reads PlayerPrefs to choose one of three
 * textures: in use, owned, or for sale. A click selects the style if it is owned, or otherwise
 * buys it for 6000 coins. When funds are short it plays a pop animation and a sound, then after a
 * wait sends the camera and the store page to 4. Clicks do nothing while IAP_Processing is
 * nonzero.
 */
using UnityEngine;
using System.Collections;

public class BuyCharacter05 : MonoBehaviour {

	public int SysPlayerStyle_5_Unlocked = 0;
	public int SysPlayerStyle = 0;

	// Texture
	public Texture2D CharacterInUse;
	public Texture2D CharacterUse;
	public Texture2D CharacterBuy;
	
	void Start () {

	}

	void Update () {

		// Player Manager Refresh
		SysPlayerStyle_5_Unlocked = PlayerPrefs.GetInt("PlayerStyle_5_Unlocked");
		SysPlayerStyle = PlayerPrefs.GetInt("PlayerStyle");
		
		// A missing key reads as 0, so a fresh install shows CharacterBuy; an unlock value other
		// than 0 or 1 leaves the texture as it was.
		if ((SysPlayerStyle_5_Unlocked == 1) && (SysPlayerStyle == 5)) renderer.material.mainTexture = CharacterInUse;
		if ((SysPlayerStyle_5_Unlocked == 1) && (SysPlayerStyle != 5)) renderer.material.mainTexture = CharacterUse;
		
		if (SysPlayerStyle_5_Unlocked == 0) renderer.material.mainTexture = CharacterBuy;

	}

	IEnumerator OnMouseUpAsButton () {
		
		int IAP_Processing = PlayerPrefs.GetInt("IAP_Processing");
		GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
		int Coins = PlayerPrefs.GetInt("Coins");
		// Play SD
		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));

		if (IAP_Processing == 0) {

			RunPlaybackClick.ClickSD ();
			
			// Unlock Sprite Check
			if (SysPlayerStyle_5_Unlocked == 1) {
				
				// Switch Sprite 
				PlayerPrefs.SetInt ("PlayerStyle", 5);
				print ("Style is 5");

			}

			// Uses the unlock flag read by the last Update, so the texture change after a purchase
			// shows on the next frame.
			if (SysPlayerStyle_5_Unlocked == 0) {
			
				// Check if user have enough coins
				if (Coins >= 6000) {
				
					// Charge
					Coins -= 6000;
					PlayerPrefs.SetInt ("Coins", Coins);

					// Unlock and Switch Sprite
					PlayerPrefs.SetInt ("PlayerStyle_5_Unlocked", 1);
					PlayerPrefs.SetInt ("PlayerStyle", 5);
	
					// Play Level Up SD
					RunPlaybackClick.LevelUpFCN ();

					print ("Character 5 Purchased!!");
				
				}
				else if (Coins <= 6000) {
				
					print ("You don't have enough Cubes!!");
					
					PopUpCrystal.animation.Play("PopAnimation");
					
					RunPlaybackClick.NeedMoreCubesFCN();
					
					yield return StartCoroutine(Wait.WaitForSecRealtime(1f));

					// Store
					SceneCameraMovement.CameraPosition = 4;
					PlayerPrefs.SetInt("StorePageNumber" , 4);

					print ("Jump to 4");

				}
			
			}

		}

	}

}
