/*
 * Acts as a clickable upgrade button for a per-style power level stored in PlayerPrefs. Each
 * physics step, FixedUpdate rereads the current style and the five style levels and swaps the
 * button texture between the buy and max images. A click runs DoSomething, which picks one of five
 * upgrade methods by the stored style. Each upgrade method either charges 200 coins, raises that
 * style's level by one and triggers the level-up popup, level bar and sound on other scene
 * objects, or, when coins run short, starts JumpToBuyCrystalPage. PlayerPrefs is the shared state,
 * and the integer fields are copies reloaded from it before use.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class PowerUP_LevelBtnC : MonoBehaviour {
    /// <summary>
    /// Texture shown while the current style can still be upgraded; LevelMax replaces it once the
    /// level reaches that style's cap.
    /// </summary>
    public Texture2D LevelBuy;
	public Texture2D LevelMax;
		public string TargetTag;
	/// <summary>
	/// Coin balance copied from the "Coins" key at the start of each purchase and written back
	/// after the price is subtracted.
	/// </summary>
	public int Coins;
	/// <summary>
	/// Holds the level last read from PlayerPrefs in an upgrade method, not a name. It is not
	/// refreshed after the new level is written, so at most one tier branch runs per call.
	/// </summary>
	public int PowerUpTargetName; 
	/// <summary>
	/// Style number read from the "PlayerStyle" key. Values 1 to 5 select styles A to E; any other
	/// value, including the 0 that GetInt returns for a missing key, makes FixedUpdate and
	/// DoSomething do nothing.
	/// </summary>
	public int PlayerStyle;
	/// <summary>
	/// Levels for styles A to E, copied from their "_PowerSlowRecoverLevel" keys in FixedUpdate
	/// only; the upgrade methods read those keys directly instead of using these fields.
	/// </summary>
	public int StyleAPowerLevel;
	public int StyleBPowerLevel;
	public int StyleCPowerLevel;
	public int StyleDPowerLevel;
	public int StyleEPowerLevel;

	// Use this for initialization
	public virtual void  Start (){
	}
	 
		/// <summary>
		/// Unity calls this when the mouse is released over the same collider it was pressed on, so
		/// the object needs a collider for clicks to register.
		/// </summary>
		public virtual void  OnMouseUpAsButton (){
		DoSomething();
		}
	
		
		
	/// <summary>
	/// Runs every physics step, so a purchase made by a click shows up in the texture on the next
	/// step without any explicit refresh call.
	/// </summary>
	public virtual void  FixedUpdate (){
			

			
		PlayerStyle = PlayerPrefs.GetInt("PlayerStyle"); 
		StyleAPowerLevel= PlayerPrefs.GetInt("PlayerStyleA_PowerSlowRecoverLevel");
		StyleBPowerLevel= PlayerPrefs.GetInt("PlayerStyleB_PowerSlowRecoverLevel");
		StyleCPowerLevel= PlayerPrefs.GetInt("PlayerStyleC_PowerSlowRecoverLevel");
		StyleDPowerLevel= PlayerPrefs.GetInt("PlayerStyleD_PowerSlowRecoverLevel");
		StyleEPowerLevel= PlayerPrefs.GetInt("PlayerStyleE_PowerSlowRecoverLevel");
		
		// Style A caps at 3 while B to E cap at 5, matching the highest level each upgrade method
		// writes. A level above the cap, say 4 for style A, matches neither branch and leaves the
		// previous texture in place.
		if(PlayerStyle == 1)
			{
				if(StyleAPowerLevel == 3)
					this.renderer.material.mainTexture = LevelMax;
				else if(StyleAPowerLevel <= 2)
					this.renderer.material.mainTexture = LevelBuy;
			}
				if(PlayerStyle == 2)
			{
				if(StyleBPowerLevel == 5)
					this.renderer.material.mainTexture = LevelMax;
				else if(StyleBPowerLevel <= 4)
					this.renderer.material.mainTexture = LevelBuy;
			}
		
				if(PlayerStyle == 3)
			{
				if(StyleCPowerLevel == 5)
					this.renderer.material.mainTexture = LevelMax;
				else if(StyleCPowerLevel <= 4)
					this.renderer.material.mainTexture = LevelBuy;
			}
		
				if(PlayerStyle == 4)
			{
				if(StyleDPowerLevel == 5)
					this.renderer.material.mainTexture = LevelMax;
				else if(StyleDPowerLevel <= 4)
					this.renderer.material.mainTexture = LevelBuy;
			}
		
				if(PlayerStyle == 5)
			{
				if(StyleEPowerLevel == 5)
					this.renderer.material.mainTexture = LevelMax;
				else if(StyleEPowerLevel <= 4)
					this.renderer.material.mainTexture = LevelBuy;
			}
	}
	
	/// <summary>
	/// Rereads the style so the dispatch uses the stored value at click time rather than the copy
	/// from the last FixedUpdate.
	/// </summary>
	public virtual void  DoSomething (){
		PlayerStyle = PlayerPrefs.GetInt("PlayerStyle"); 
		
		if(PlayerStyle == 1)
			UpgradeStyleA();
		if(PlayerStyle == 2)
			UpgradeStyleB();
		if(PlayerStyle == 3)
			UpgradeStyleC();
		if(PlayerStyle == 4)
			UpgradeStyleD();
		if(PlayerStyle == 5)
			UpgradeStyleE();
			
		}


		/// <summary>
		/// GameObject.Find returns null when no active object has that name, and the animation
		/// access on the next line would then throw.
		/// </summary>
		public virtual void PopUpLevelPic () {
	GameObject LevelUpPopUp;
	LevelUpPopUp = GameObject.Find("ItemC_PopUpLevelUp");
	LevelUpPopUp.animation.Play("PopAnimation");
}
		
		/// <summary>
		/// Started by the upgrade methods when coins are short. It shows the crystal popup and
		/// plays the not-enough sound at once, then after the one-second wait sets both the camera
		/// position and the saved store page to 4.
		/// </summary>
		public virtual IEnumerator  JumpToBuyCrystalPage (){
		// The camera object and its sound component must exist, or the later NeedMoreCubesFCN call
		// fails before the wait starts.
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof (Action_InMenu_Seound));
	GameObject PopUpCrystal;
	PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
	print("Not Enough Coins for Upgrading");
	PopUpCrystal.animation.Play("PopAnimation");
	
	AudioUpgradeClick.NeedMoreCubesFCN();
	
	// The camera and store page change only after this nested coroutine finishes; if this object
	// is disabled or destroyed first, Unity stops the coroutine and the switch never happens.
	yield return StartCoroutine(Wait.WaitForSecRealtime(1));
	SceneCameraMovement.CameraPosition =  4;
	PlayerPrefs.SetInt("StorePageNumber",4);
	print ("Jump to 4");
}

		/// <summary>
		/// Upgrades style A by one level for 200 coins, up to level 3. Example: level 1 with 450
		/// coins saves level 2 and 250 coins. At level 3 no branch matches and the click charges
		/// nothing.
		/// </summary>
		public virtual void  UpgradeStyleA (){
			Coins = PlayerPrefs.GetInt("Coins");
			GameObject PopUpCrystal;
			PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
			// Both components are looked up on every click before any branch runs, so the named
			// objects must exist even when the purchase fails or the level is already at its cap.
			PowerUp_LevelBarC PowerUp_LevelBar = (PowerUp_LevelBarC)GameObject.Find("ItemC_PopUpLevelUp").GetComponent(typeof (PowerUp_LevelBarC));
			Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof (Action_InMenu_Seound));

			PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowRecoverLevel");
			// The tier checks are separate ifs, but each compares against the value read above.
			// Writing level 1 here therefore does not let the level-1 branch below run in the same
			// call.
			if(PowerUpTargetName == 0){
				// Exactly 200 coins is enough and leaves 0; with fewer, the else branch starts the
				// buy-crystal coroutine and nothing is saved.
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowRecoverLevel",1);
				PopUpLevelPic();
				print ("Now StyleA Level 1");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 1){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowRecoverLevel",2);
				PopUpLevelPic();
				print ("Now StyleA Level 2");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 2){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowRecoverLevel",3);
				PopUpLevelPic();
				print ("Now StyleA Level 3");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			}
		
		
		/// <summary>
		/// Same flow as UpgradeStyleA with five tiers, so style B tops out at level 5, matching the
		/// cap FixedUpdate checks.
		/// </summary>
		public virtual void  UpgradeStyleB (){
			Coins = PlayerPrefs.GetInt("Coins");
			GameObject PopUpCrystal;
			PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
			PowerUp_LevelBarC PowerUp_LevelBar = (PowerUp_LevelBarC)GameObject.Find("ItemC_PopUpLevelUp").GetComponent(typeof (PowerUp_LevelBarC));
			Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof (Action_InMenu_Seound));

			PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleB_PowerSlowRecoverLevel");
			if(PowerUpTargetName == 0){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerSlowRecoverLevel",1);
				PopUpLevelPic();
				print ("Now StyleB Level 1");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 1){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerSlowRecoverLevel",2);
				PopUpLevelPic();
				print ("Now StyleB Level 2");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 2){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerSlowRecoverLevel",3);
				PopUpLevelPic();
				print ("Now StyleB Level 3");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 3){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerSlowRecoverLevel",4);
				PopUpLevelPic();
				print ("Now StyleB Level 4");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 4){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerSlowRecoverLevel",5);
				PopUpLevelPic();
				print ("Now StyleB Level 5");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		
		/// <summary>
		/// Same flow as UpgradeStyleB for style C's key; five 200-coin steps take it from 0 to 5
		/// for 1000 coins in total.
		/// </summary>
		public virtual void  UpgradeStyleC (){
			Coins = PlayerPrefs.GetInt("Coins");
			GameObject PopUpCrystal;
			PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
			PowerUp_LevelBarC PowerUp_LevelBar = (PowerUp_LevelBarC)GameObject.Find("ItemC_PopUpLevelUp").GetComponent(typeof (PowerUp_LevelBarC));
			Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof (Action_InMenu_Seound));

			PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleC_PowerSlowRecoverLevel");
			if(PowerUpTargetName == 0){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerSlowRecoverLevel",1);
				PopUpLevelPic();
				print ("Now StyleC Level 1");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 1){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerSlowRecoverLevel",2);
				PopUpLevelPic();
				print ("Now StyleC Level 2");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 2){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerSlowRecoverLevel",3);
				PopUpLevelPic();
				print ("Now StyleC Level 3");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 3){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerSlowRecoverLevel",4);
				PopUpLevelPic();
				print ("Now StyleC Level 4");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 4){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerSlowRecoverLevel",5);
				PopUpLevelPic();
				print ("Now StyleC Level 5");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		
		/// <summary>
		/// Same flow for style D; a stored level of 5, or any value outside 0 to 4, matches no
		/// branch, so no coins are charged.
		/// </summary>
		public virtual void  UpgradeStyleD (){
			Coins = PlayerPrefs.GetInt("Coins");
			GameObject PopUpCrystal;
			PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
			PowerUp_LevelBarC PowerUp_LevelBar = (PowerUp_LevelBarC)GameObject.Find("ItemC_PopUpLevelUp").GetComponent(typeof (PowerUp_LevelBarC));
			Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof (Action_InMenu_Seound));

			PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleD_PowerSlowRecoverLevel");
			if(PowerUpTargetName == 0){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerSlowRecoverLevel",1);
				PopUpLevelPic();
				print ("Now StyleD Level 1");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 1){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerSlowRecoverLevel",2);
				PopUpLevelPic();
				print ("Now StyleD Level 2");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 2){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerSlowRecoverLevel",3);
				PopUpLevelPic();
				print ("Now StyleD Level 3");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 3){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerSlowRecoverLevel",4);
				PopUpLevelPic();
				print ("Now StyleD Level 4");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 4){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerSlowRecoverLevel",5);
				PopUpLevelPic();
				print ("Now StyleD Level 5");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		
		/// <summary>
		/// Same flow for style E, reached from DoSomething when the stored style is 5.
		/// </summary>
		public virtual void  UpgradeStyleE (){
			Coins = PlayerPrefs.GetInt("Coins");
			GameObject PopUpCrystal;
			PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
			PowerUp_LevelBarC PowerUp_LevelBar = (PowerUp_LevelBarC)GameObject.Find("ItemC_PopUpLevelUp").GetComponent(typeof (PowerUp_LevelBarC));
			Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof (Action_InMenu_Seound));

			PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleE_PowerSlowRecoverLevel");
			if(PowerUpTargetName == 0){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerSlowRecoverLevel",1);
				PopUpLevelPic();
				print ("Now StyleE Level 1");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
	
			if(PowerUpTargetName == 1){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerSlowRecoverLevel",2);
				PopUpLevelPic();
				print ("Now StyleE Level 2");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 2){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerSlowRecoverLevel",3);
				PopUpLevelPic();
				print ("Now StyleE Level 3");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 3){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerSlowRecoverLevel",4);
				PopUpLevelPic();
				print ("Now StyleE Level 4");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
			if(PowerUpTargetName == 4){
				if(Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerSlowRecoverLevel",5);
				PopUpLevelPic();
				print ("Now StyleE Level 5");
				PowerUp_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
				}else if(Coins <= 200)
					StartCoroutine(JumpToBuyCrystalPage());
			}
			
		}
	

		
		/// <summary>
		/// Tiered purchase on a separate key, "PlayerStyleA_PowerSlowLevel", with prices that rise
		/// by level: 100, 100, 200, 500, 500. It gives no popup, sound or store jump, and when
		/// coins are short it leaves everything unchanged. Example: level 2 with 350 coins passes
		/// the 200 check and saves 150 coins and level 3.
		/// </summary>
		public virtual void  Sample (){
			Coins = PlayerPrefs.GetInt("Coins");
			
			PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel");
			// Price and level are tested in one condition, so a short balance skips the branch
			// without any feedback. As in the upgrade methods, every condition compares against
			// the level read before any write, so each call buys at most one step.
			if(PowerUpTargetName == 0 && Coins >= 100){
				Coins -= 100;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel",1);
				print ("Now Level 1");
			}
			
			if(PowerUpTargetName == 1 && Coins >= 100){
				Coins -= 100;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel",2);
				print ("Now Level 2");
			}
			
			if(PowerUpTargetName == 2 && Coins >= 200){
				Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel",3);
				print ("Now Level 3");
			}
			
			if(PowerUpTargetName == 3 && Coins >= 500){
				Coins -= 500;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel",4);
				print ("Now Level 4");
			}
			
			if(PowerUpTargetName == 4 && Coins >= 500){
				Coins -= 500;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel",5);
				print ("Now Level 5 MAX");
			}
			}
		
	
	
	public virtual void  Main (){
	}
}
