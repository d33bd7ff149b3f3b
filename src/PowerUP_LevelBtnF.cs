/*
 * Shop button for the fast-recover power-up. Each physics step it reads the selected player style
 * (1 to 5) and that style's level from PlayerPrefs, then swaps its texture between a buy image and
 * a max image. A click goes through DoSomething to the matching UpgradeStyle method. Each upgrade
 * method charges 200 coins and writes the new level and coin total back to PlayerPrefs, then plays
 * a level-up popup, spawns an effect through the PowerUp_LevelBarF found on the popup object, and
 * plays a sound. When coins are short it starts a coroutine that shows a crystal popup and, after
 * one second, moves the menu camera to store page 4. State is shared only through PlayerPrefs and
 * named scene objects, so the texture picks up a purchase on the next physics step.
 */
using System;
using Boo.Lang;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class PowerUP_LevelBtnF : MonoBehaviour {

	public	Texture2D LevelBuy;
	public	Texture2D LevelMax;
	
	public	string TargetTag;
	/// <summary>
	/// Scratch copy of the PlayerPrefs coin total, reloaded at the start of every upgrade method;
	/// only the stored prefs value persists.
	/// </summary>
	public	int Coins;
	/// <summary>
	/// Holds the level read from the current style's fast-recover key before an upgrade. It is not
	/// reassigned after the new level is written, so only one level branch runs per click.
	/// </summary>
	public	int PowerUpTargetName;
	public	int PlayerStyle;
	/// <summary>
	/// Per-style levels that FixedUpdate overwrites from PlayerPrefs every physics step, so values
	/// set in the Inspector do not last.
	/// </summary>
	public	int StyleAFastRecoverLevel;
	public	int StyleBFastRecoverLevel;
	public	int StyleCFastRecoverLevel;
	public	int StyleDFastRecoverLevel;
	public	int StyleEFastRecoverLevel;

	public virtual	void Start(){
	
	}

	/// <summary>
	/// Unity calls this when the mouse is released over the same collider it was pressed on, so the
	/// object needs a collider for the button to respond.
	/// </summary>
	public virtual	void OnMouseUpAsButton(){
		DoSomething();
	}

	public virtual	void FixedUpdate(){
		// Rereading all keys each step keeps the button in line with purchases made anywhere. A
		// missing key reads as 0, which shows the buy texture.
		PlayerStyle	=	PlayerPrefs.GetInt("PlayerStyle");
		StyleAFastRecoverLevel		=	PlayerPrefs.GetInt("PlayerStyleA_PowerFastRecoverLevel");
		StyleBFastRecoverLevel		=	PlayerPrefs.GetInt("PlayerStyleB_PowerFastRecoverLevel");
		StyleCFastRecoverLevel		=	PlayerPrefs.GetInt("PlayerStyleC_PowerFastRecoverLevel");
		StyleDFastRecoverLevel		=	PlayerPrefs.GetInt("PlayerStyleD_PowerFastRecoverLevel");
		StyleEFastRecoverLevel		=	PlayerPrefs.GetInt("PlayerStyleE_PowerFastRecoverLevel");
		
		// Style A caps at level 3, while B to E cap at 5. A level above the cap matches neither
		// branch and keeps the current texture, as does a PlayerStyle outside 1 to 5.
		if(PlayerStyle==1){
			if(StyleAFastRecoverLevel==3){
				renderer.material.mainTexture	=	LevelMax;
			}
			else if (StyleAFastRecoverLevel<=2){
				renderer.material.mainTexture	=	LevelBuy;
			}
		}
		if(PlayerStyle==2){
			if(StyleBFastRecoverLevel==5){
				renderer.material.mainTexture	=	LevelMax;
			}
			else if (StyleBFastRecoverLevel<=4){
				renderer.material.mainTexture	=	LevelBuy;
			}
		}
		if(PlayerStyle==3){
			if(StyleCFastRecoverLevel==5){
				renderer.material.mainTexture	=	LevelMax;
			}
			else if (StyleCFastRecoverLevel<=4){
				renderer.material.mainTexture	=	LevelBuy;
			}
		}
		if(PlayerStyle==4){
			if(StyleDFastRecoverLevel==5){
				renderer.material.mainTexture	=	LevelMax;
			}
			else if (StyleDFastRecoverLevel<=4){
				renderer.material.mainTexture	=	LevelBuy;
			}
		}
		if(PlayerStyle==5){
			if(StyleEFastRecoverLevel==5){
				renderer.material.mainTexture	=	LevelMax;
			}
			else if (StyleEFastRecoverLevel<=4){
				renderer.material.mainTexture	=	LevelBuy;
			}
		}
	}

	public virtual	void DoSomething(){
		// The style is reread from PlayerPrefs rather than taken from the field, so a click before
		// the next FixedUpdate still uses the stored choice. Any value other than 1 to 5 does
		// nothing.
		PlayerStyle	=	PlayerPrefs.GetInt("PlayerStyle");
		
		//A Style
		if(PlayerStyle==1){
			UpgradeStyleA();
		}
		
		//B Style
		if(PlayerStyle==2){
			UpgradeStyleB();
		}
		
		//C Style
		if(PlayerStyle==3){
			UpgradeStyleC();
		}
		
		//D Style
		if(PlayerStyle==4){
			UpgradeStyleD();
		}
		
		//E Style
		if(PlayerStyle==5){
			UpgradeStyleE();
		}
	}
	
	/// <summary>
	/// Needs an active object named ItemF_PopUpLevelUp whose Animation holds a PopAnimation clip;
	/// GameObject.Find returns null when none is found, and the call then throws.
	/// </summary>
	public virtual	void PopUpLevelPic(){
		GameObject OBJ_PopUp	=	GameObject.Find("ItemF_PopUpLevelUp");
		OBJ_PopUp.animation.Play("PopAnimation");
	}

	/// <summary>
	/// Runs as a coroutine, so the popup and sound start at once while the page change waits 1
	/// second through Wait.WaitForSecRealtime.
	/// </summary>
	public virtual IEnumerator JumpToBuyCrystalPage(){
		Action_InMenu_Seound AudioUpgradeClick	=	(Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		
		GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
		
		print("Not Enough Coins for Upgrading");
		PopUpCrystal.animation.Play("PopAnimation");		
		AudioUpgradeClick.NeedMoreCubesFCN();
		yield return	StartCoroutine(Wait.WaitForSecRealtime(1));
		// Both the camera position and the saved StorePageNumber are set to 4, so the view and the
		// stored page agree.
		SceneCameraMovement.CameraPosition=4;
		PlayerPrefs.SetInt("StorePageNumber",4);
		print("Jump to 4");
	}
	
	/// <summary>
	/// Style A upgrade: levels 0, 1 and 2 each cost 200 coins and step up by one, so reaching the
	/// cap of 3 costs 600 in total. Example: 450 coins at level 1 leaves 250 coins and level 2.
	/// </summary>
	public virtual	void UpgradeStyleA(){
		Coins			=	PlayerPrefs.GetInt("Coins");
		GameObject PopUpCrystal	=	GameObject.Find("OBJ_PopUpCrystal");
		// These lookups run on every click, before any coins are touched, and throw if the named
		// objects or components are absent.
		PowerUp_LevelBarF PowerUP_LevelBarF	=	(PowerUp_LevelBarF)GameObject.Find("ItemF_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarF));
		Action_InMenu_Seound AudioUpgradeClick	=	(Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		
		PowerUpTargetName	=	PlayerPrefs.GetInt("PlayerStyleA_PowerFastRecoverLevel");
		// The level checks are separate ifs, not else-ifs, but PowerUpTargetName keeps its
		// starting value, so only the branch for that level runs.
		if(PowerUpTargetName==0){
			// The 200-or-more check keeps the total from going negative; exactly 200 coins buys
			// the level and leaves 0.
			if(Coins>=200){
				Coins-=200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerFastRecoverLevel",1);
				PopUpLevelPic();
				print("Now StyleA Level 1");
				// The effect is spawned only after the new level and coin total are saved.
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==1){
			if(Coins>=200){
				Coins-=200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerFastRecoverLevel",2);
				PopUpLevelPic();
				print("Now StyleA Level 2");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==2){
			if(Coins>=200){
				Coins-=200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerFastRecoverLevel",3);
				PopUpLevelPic();
				print("Now StyleA Level 3");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		// Level 3 is style A's cap, so a click here charges nothing and changes nothing; the same
		// holds for 4.
		if(PowerUpTargetName==3){
		}
		if(PowerUpTargetName==4){
		}
	}
	
	/// <summary>
	/// Same flow as UpgradeStyleA for style B, but with five 200-coin steps from level 0 to the cap
	/// of 5, 1000 coins in total. A stored level of 5 or more matches no branch, and the click does
	/// nothing.
	/// </summary>
	public virtual	void UpgradeStyleB(){
		Coins			=	PlayerPrefs.GetInt("Coins");
		GameObject PopUpCrystal	=	GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarF PowerUP_LevelBarF	=	(PowerUp_LevelBarF)GameObject.Find("ItemF_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarF));
		Action_InMenu_Seound AudioUpgradeClick	=	(Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		
		PowerUpTargetName	=	PlayerPrefs.GetInt("PlayerStyleB_PowerFastRecoverLevel");
		
		if(PowerUpTargetName==0){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerFastRecoverLevel",1);
				PopUpLevelPic();
				print("Now StyleB Level 1");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==1){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerFastRecoverLevel",2);
				PopUpLevelPic();
				print("Now StyleB Level 2");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==2){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerFastRecoverLevel",3);
				PopUpLevelPic();
				print("Now StyleB Level 3");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==3){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerFastRecoverLevel",4);
				PopUpLevelPic();
				print("Now StyleB Level 4");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		// The last paid step writes 5, which FixedUpdate shows with the max texture for this
		// style.
		if(PowerUpTargetName==4){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerFastRecoverLevel",5);
				PopUpLevelPic();
				print("Now StyleB Level 5");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
	}
	
	/// <summary>
	/// Style C follows the same five 200-coin steps to level 5 as style B, using the PlayerStyleC
	/// key.
	/// </summary>
	public virtual	void UpgradeStyleC(){
		Coins			=	PlayerPrefs.GetInt("Coins");
		GameObject PopUpCrystal	=	GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarF PowerUP_LevelBarF	=	(PowerUp_LevelBarF)GameObject.Find("ItemF_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarF));
		Action_InMenu_Seound AudioUpgradeClick	=	(Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		
		PowerUpTargetName	=	PlayerPrefs.GetInt("PlayerStyleC_PowerFastRecoverLevel");
		if(PowerUpTargetName==0){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerFastRecoverLevel",1);
				PopUpLevelPic();
				print("Now StyleC Level 1");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==1){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerFastRecoverLevel",2);
				PopUpLevelPic();
				print("Now StyleC Level 2");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==2){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerFastRecoverLevel",3);
				PopUpLevelPic();
				print("Now StyleC Level 3");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==3){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerFastRecoverLevel",4);
				PopUpLevelPic();
				print("Now StyleC Level 4");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==4){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerFastRecoverLevel",5);
				PopUpLevelPic();
				print("Now StyleC Level 5");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
	}
	
	/// <summary>
	/// Style D follows the same five 200-coin steps to level 5 as style B, using the PlayerStyleD
	/// key.
	/// </summary>
	public virtual	void UpgradeStyleD(){
		Coins			=	PlayerPrefs.GetInt("Coins");
		GameObject PopUpCrystal	=	GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarF PowerUP_LevelBarF	=	(PowerUp_LevelBarF)GameObject.Find("ItemF_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarF));
		Action_InMenu_Seound AudioUpgradeClick	=	(Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		
		PowerUpTargetName	=	PlayerPrefs.GetInt("PlayerStyleD_PowerFastRecoverLevel");
		if(PowerUpTargetName==0){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerFastRecoverLevel",1);
				PopUpLevelPic();
				print("Now StyleD Level 1");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==1){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerFastRecoverLevel",2);
				PopUpLevelPic();
				print("Now StyleD Level 2");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==2){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerFastRecoverLevel",3);
				PopUpLevelPic();
				print("Now StyleD Level 3");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==3){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerFastRecoverLevel",4);
				PopUpLevelPic();
				print("Now StyleD Level 4");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==4){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerFastRecoverLevel",5);
				PopUpLevelPic();
				print("Now StyleD Level 5");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
	}
	
	/// <summary>
	/// Style E follows the same five 200-coin steps to level 5 as style B, using the PlayerStyleE
	/// key.
	/// </summary>
	public virtual	void UpgradeStyleE(){
		Coins			=	PlayerPrefs.GetInt("Coins");
		GameObject PopUpCrystal	=	GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarF PowerUP_LevelBarF	=	(PowerUp_LevelBarF)GameObject.Find("ItemF_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarF));
		Action_InMenu_Seound AudioUpgradeClick	=	(Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		
		PowerUpTargetName	=	PlayerPrefs.GetInt("PlayerStyleE_PowerFastRecoverLevel");
		if(PowerUpTargetName==0){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerFastRecoverLevel",1);
				PopUpLevelPic();
				print("Now StyleE Level 1");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==1){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerFastRecoverLevel",2);
				PopUpLevelPic();
				print("Now StyleE Level 2");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==2){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerFastRecoverLevel",3);
				PopUpLevelPic();
				print("Now StyleE Level 3");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==3){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerFastRecoverLevel",4);
				PopUpLevelPic();
				print("Now StyleE Level 4");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		if(PowerUpTargetName==4){
			if(Coins>=200){
                Coins -= 200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerFastRecoverLevel",5);
				PopUpLevelPic();
				print("Now StyleE Level 5");
				PowerUP_LevelBarF.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else if (Coins<=200){
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
	}

	/// <summary>
	/// Upgrades style A's slow power at rising prices: 100 coins each for levels 0 to 1 and 1 to 2,
	/// 200 for 2 to 3, and 500 for each of the last two steps, 1400 coins in total to reach 5. It
	/// plays no popup, effect or sound, and it does nothing when coins are short. Nothing in this
	/// class calls it.
	/// </summary>
	public virtual	void Sample(){
		Coins			=	PlayerPrefs.GetInt("Coins");
		PowerUpTargetName	=	PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel");
		
		// As in the upgrade methods, the level is read once, so one call buys at most one level.
		if(PowerUpTargetName==0){
			if(Coins>=100){
				Coins-=100;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel",1);
				print("Now Level 1");
			}
		}
		if(PowerUpTargetName==1){
			if(Coins>=100){
				Coins-=100;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel",2);
				print("Now Level 2");
			}
		}
		if(PowerUpTargetName==2){
			if(Coins>=200){
				Coins-=200;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel",3);
				print("Now Level 3");
			}
		}
		if(PowerUpTargetName==3){
			if(Coins>=500){
				Coins-=500;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel",4);
				print("Now Level 4");
			}
		}
		if(PowerUpTargetName==4){
			if(Coins>=500){
				Coins-=500;
				PlayerPrefs.SetInt("Coins",Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel",5);
				print("Now Level 5 MAX");
			}
		}
	}

}
