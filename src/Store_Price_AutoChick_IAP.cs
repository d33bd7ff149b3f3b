/*
 * Polls PlayerPrefs to credit in-app purchases and show owned upgrades. FixedUpdate runs two
 * independent coroutines, each gated by its own toggle. One switches to the Double_Cubes_Check
 * texture once the double-crystals flag is 1. The other turns pending purchase flags into coins,
 * plays a pop animation and a level-up sound, then clears the flags. Start zeroes the pending
 * flags when the component starts.
 */
using UnityEngine;
using System.Collections;

public class Store_Price_AutoChick_IAP : MonoBehaviour {

	public string TargetObjTag;
	public bool Time1SToggle ;
	public bool Timer_IAP_Toggle ;
	public Texture2D Double_Cubes_Check ;
	/// <summary>
	/// Set by any grant in the current pass; it triggers the sound and the delayed 1.5 s reset of
	/// the purchase flags.
	/// </summary>
	public bool CheckOut ;
	// Use this for initialization
	
	public void awake () {
		Time1SToggle = false;
		Timer_IAP_Toggle = false;
		CheckOut = false;
	}
	
	void Start () {
		// After Download game, reset.
		PlayerPrefs.SetInt ("IAP_Processing", 0);
		PlayerPrefs.SetInt ("Buy_Cubes_3000", 0);
		PlayerPrefs.SetInt ("Buy_Cubes_12000", 0);
		PlayerPrefs.SetInt ("Buy_Cubes_30000", 0);
	}
	
	void FixedUpdate () {
		// DoubleCoinsBuff Check.
		if (Time1SToggle == false) {
			StartCoroutine (IAP_DoubleCubesCheck ());
		}
		
		// BuyCrystal Check.
		if (Timer_IAP_Toggle == false) {
			StartCoroutine (IAP_BuyCubesCheck ());
		}		
	}
	
	public IEnumerator IAP_DoubleCubesCheck () {
		Time1SToggle = true;
		int DoubleCubes = PlayerPrefs.GetInt ("DoubleCrystalsPrefs");
		// Nothing sets the texture back, so it stays even if the flag later reads 0.
		if (DoubleCubes == 1) {	renderer.material.mainTexture = Double_Cubes_Check;	}
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.5f));
		Time1SToggle = false;
	}

	public IEnumerator IAP_BuyCubesCheck () {
		Timer_IAP_Toggle = true;
		// Read in.
		int IAP_Processing = PlayerPrefs.GetInt ("IAP_Processing");
		int Playeroins = PlayerPrefs.GetInt ("Coins");
		GameObject PopUpCrystal = GameObject.Find ("OBJ_PopUpCrystal");

		int Premium = PlayerPrefs.GetInt ("RemoveAD");
		string PremiunSouond = PlayerPrefs.GetString ("PremiumSound");

		int DoubleCubes = PlayerPrefs.GetInt ("DoubleCrystalsPrefs");
		string DoubleCubesSound = PlayerPrefs.GetString ("DoubleCrystalsPrefsSound");

		int BuyCubes_3000 = PlayerPrefs.GetInt ("Buy_Cubes_3000");
		int BuyCubes_12000 = PlayerPrefs.GetInt ("Buy_Cubes_12000");
		int BuyCubes_30000 = PlayerPrefs.GetInt ("Buy_Cubes_30000");

		// IAP Items
		if (Premium == 1 && string.IsNullOrEmpty(PremiunSouond)) {
			// Writing the marker makes this a one-time event: later passes see a non-empty string
			// and skip the sound for this purchase.
			PlayerPrefs.SetString ("PremiumSound", "OkGo");
			CheckOut = true;
		}
		
		if (DoubleCubes == 1 && string.IsNullOrEmpty(DoubleCubesSound)) {
			PlayerPrefs.SetString ("DoubleCrystalsPrefsSound", "OkGo");
			CheckOut = true;
		}

		// BuyCubes.
		if (BuyCubes_3000 == 1) {
			print ("<< IAP +3000 Cubes Completed >>");		
			// Playeroins carries across the three blocks, so several flags in one pass stack: 500
			// coins with the 3000 and 12000 flags set saves 3500, then 15500.
			Playeroins = Playeroins + 3000;
			PlayerPrefs.SetInt ("Coins", Playeroins);
			PopUpCrystal.animation.Play ("PopAnimation");
			CheckOut = true;
		}

		if (BuyCubes_12000 == 1) {
			print ("<< IAP +12000 Cubes Completed >>");		
			Playeroins = Playeroins + 12000;
			PlayerPrefs.SetInt ("Coins", Playeroins);
			PopUpCrystal.animation.Play ("PopAnimation");
			CheckOut = true;
		}
		
		if (BuyCubes_30000 == 1) {
			print ("<< IAP +30000 Cubes Completed >>");		
			Playeroins = Playeroins + 30000;
			PlayerPrefs.SetInt ("Coins", Playeroins);
			PopUpCrystal.animation.Play ("PopAnimation");
			CheckOut = true;
		}

		// Audio.
		if (CheckOut == true) {
			
			// AudioPlayer.
			Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));
			AudioUpgradeClick.LevelUpFCN ();

			// Reset.
			print ("<< IAP Buffer >>");
			// Timer_IAP_Toggle stays true through this wait, so no new pass can credit the same
			// flags again before they are cleared below.
			yield return StartCoroutine (Wait.WaitForSecRealtime(1.5f));
			print ("<< IAP Completed and Reset >>");		
			PlayerPrefs.SetInt ("IAP_Processing", 0);
			PlayerPrefs.SetInt ("Buy_Cubes_3000", 0);
			PlayerPrefs.SetInt ("Buy_Cubes_12000", 0);
			PlayerPrefs.SetInt ("Buy_Cubes_30000", 0);
			CheckOut = false;
		}

		yield return StartCoroutine (Wait.WaitForSecRealtime(0.5f));
		
		Timer_IAP_Toggle = false;
	}

	public void Add_Cubes_3000 () {}
	public void Add_Cubes_12000 () {}
	public void Add_Cubes_30000 () {}

}
