/*
 * A menu button that sells levels of a per-style power-up whose state lives in PlayerPrefs. Every
 * physics step, FixedUpdate reads the selected style and that style's level and swaps the button's
 * texture between a buy image and a max image. A click goes through DoSomething to the upgrade
 * method for the selected style. That method charges 200 coins per level, writes the new coin
 * balance and level back to PlayerPrefs, and triggers a popup animation, a level bar and a sound
 * on scene objects found by name. When coins are short, a coroutine shows a crystal popup and then
 * moves the menu camera to store page 4.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PowerUP_LevelBtnE : MonoBehaviour
{
	/// <summary>
	/// Shown while the selected style's level is below its cap; LevelMax replaces it once the cap
	/// is reached (3 for style 1, 5 for styles 2 to 5).
	/// </summary>
	public Texture2D LevelBuy;
	public Texture2D LevelMax;
	public string TargetTag;
	/// <summary>
	/// Working copy of the PlayerPrefs "Coins" value; each upgrade method reloads it first, so
	/// PlayerPrefs is the authority and this field only holds the value between read and write.
	/// </summary>
	public int Coins;
	/// <summary>
	/// Holds the current level of the style being upgraded, read once per upgrade call, and selects
	/// which level branch runs.
	/// </summary>
	public int PowerUpTargetName;
	/// <summary>
	/// Values 1 to 5 select styles A to E. Any other value, including the 0 that GetInt returns for
	/// a missing key, matches no branch: the texture is left unchanged and clicks do nothing.
	/// </summary>
	public int PlayerStyle;
	/// <summary>
	/// Per-style level caches, overwritten from PlayerPrefs on every FixedUpdate, so assigning them
	/// from elsewhere has no lasting effect.
	/// </summary>
	public int StyleAFastTimerLevel;
	public int StyleBFastTimerLevel;
	public int StyleCFastTimerLevel;
	public int StyleDFastTimerLevel;
	public int StyleEFastTimerLevel;
	
	public virtual void Start()
	{
	}
	
	/// <summary>
	/// Unity calls this when the mouse is released over the same collider it was pressed on, so the
	/// GameObject needs a Collider for clicks to register.
	/// </summary>
	public virtual void OnMouseUpAsButton()
	{
		DoSomething();
	}
	
	/// <summary>
	/// Polls PlayerPrefs every physics step instead of being told about purchases, so the texture
	/// catches up within one step after an upgrade here or a style change elsewhere.
	/// </summary>
	public virtual void FixedUpdate()
	{
		PlayerStyle = PlayerPrefs.GetInt("PlayerStyle");
		StyleAFastTimerLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerFastTimerLevel");
		StyleBFastTimerLevel = PlayerPrefs.GetInt("PlayerStyleB_PowerFastTimerLevel");
		StyleCFastTimerLevel = PlayerPrefs.GetInt("PlayerStyleC_PowerFastTimerLevel");
		StyleDFastTimerLevel = PlayerPrefs.GetInt("PlayerStyleD_PowerFastTimerLevel");
		StyleEFastTimerLevel = PlayerPrefs.GetInt("PlayerStyleE_PowerFastTimerLevel");
		// Style A caps at 3: level 3 shows LevelMax and levels 0 to 2 show LevelBuy. A stored
		// level above 3 matches neither branch and keeps whatever texture was last set.
		if (PlayerStyle == 1)
		{
			if (StyleAFastTimerLevel == 3)
			{
				// Reading renderer.material gives this object its own material instance, so the
				// texture swap does not change other objects that share the material; this
				// requires a Renderer on the same GameObject.
				renderer.material.mainTexture = LevelMax;
			}
			else
			{
				if (StyleAFastTimerLevel <= 2)
				{
					renderer.material.mainTexture = LevelBuy;
				}
			}
		}
		// Styles B to E cap at 5: level 5 shows LevelMax, while 4 or lower shows LevelBuy.
		if (PlayerStyle == 2)
		{
			if (StyleBFastTimerLevel == 5)
			{
				renderer.material.mainTexture = LevelMax;
			}
			else
			{
				if (StyleBFastTimerLevel <= 4)
				{
					renderer.material.mainTexture = LevelBuy;
				}
			}
		}
		if (PlayerStyle == 3)
		{
			if (StyleCFastTimerLevel == 5)
			{
				renderer.material.mainTexture = LevelMax;
			}
			else
			{
				if (StyleCFastTimerLevel <= 4)
				{
					renderer.material.mainTexture = LevelBuy;
				}
			}
		}
		if (PlayerStyle == 4)
		{
			if (StyleDFastTimerLevel == 5)
			{
				renderer.material.mainTexture = LevelMax;
			}
			else
			{
				if (StyleDFastTimerLevel <= 4)
				{
					renderer.material.mainTexture = LevelBuy;
				}
			}
		}
		if (PlayerStyle == 5)
		{
			if (StyleEFastTimerLevel == 5)
			{
				renderer.material.mainTexture = LevelMax;
			}
			else
			{
				if (StyleEFastTimerLevel <= 4)
				{
					renderer.material.mainTexture = LevelBuy;
				}
			}
		}
	}
	
	/// <summary>
	/// Reads the style from PlayerPrefs at click time rather than using the FixedUpdate cache, so a
	/// click right after a style switch upgrades the newly selected style.
	/// </summary>
	public virtual void DoSomething()
	{
		PlayerStyle = PlayerPrefs.GetInt("PlayerStyle");
		// These are separate ifs, but PlayerStyle holds a single value, so at most one upgrade
		// method runs per click.
		if (PlayerStyle == 1)
		{
			UpgradeStyleA();
		}
		if (PlayerStyle == 2)
		{
			UpgradeStyleB();
		}
		if (PlayerStyle == 3)
		{
			UpgradeStyleC();
		}
		if (PlayerStyle == 4)
		{
			UpgradeStyleD();
		}
		if (PlayerStyle == 5)
		{
			UpgradeStyleE();
		}
	}
	
	/// <summary>
	/// GameObject.Find returns null when no active object has this name, so the popup object must
	/// be active in the scene or the Play call throws.
	/// </summary>
	public virtual void PopUpLevelPic()
	{
		GameObject go = GameObject.Find("ItemE_PopUpLevelUp");
		go.animation.Play("PopAnimation");
	}
	
	/// <summary>
	/// Coroutine run when a purchase can't be paid for: it plays the crystal popup and the "need
	/// more" sound, then yields before changing the camera position and store page.
	/// </summary>
	public virtual IEnumerator JumpToBuyCrystalPage()
	{
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
		print("Not Enough Coins for Upgrading");
		PopUpCrystal.animation.Play("PopAnimation");
		AudioUpgradeClick.NeedMoreCubesFCN();
		// The camera move and page write happen only after this yield completes, so the popup and
		// sound start before the view changes.
		yield return StartCoroutine(Wait.WaitForSecRealtime(1f));
		// Sets a static value on SceneCameraMovement, shared with whatever reads it, and also
		// persists page 4 under "StorePageNumber"; both are set to 4 here.
		SceneCameraMovement.CameraPosition = 4;
		PlayerPrefs.SetInt("StorePageNumber", 4);
		print("Jump to 4");
	}
	
	/// <summary>
	/// Style A upgrade, levels 0 to 3 at 200 coins per step. For example, 450 coins at level 1
	/// becomes 250 coins at level 2.
	/// </summary>
	public virtual void UpgradeStyleA()
	{
		Coins = PlayerPrefs.GetInt("Coins");
		GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
		// The level bar component sits on the same object that PopUpLevelPic animates;
		// GoInstantiate is called once per successful purchase. These lookups run even when the
		// purchase fails.
		PowerUp_LevelBarE PowerUP_LevelBar = (PowerUp_LevelBarE)GameObject.Find("ItemE_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarE));
		// Sound component on the main menu camera object: LevelUpFCN plays on success, while
		// JumpToBuyCrystalPage calls NeedMoreCubesFCN on failure.
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleA_PowerFastTimerLevel");
		// The level is read once before these ifs and PowerUpTargetName is never changed inside
		// them, so writing level+1 to PlayerPrefs cannot cascade into the next branch; one click
		// buys one level.
		if (PowerUpTargetName == 0)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				// Coins are saved before the level is raised, so both keys are updated in the same
				// call before any popup or sound runs.
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerFastTimerLevel", 1);
				PopUpLevelPic();
				print("Now StyleA Level 1");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				// Reached only when Coins is below 200. For example, with 150 coins nothing is
				// deducted, the level stays, and the store jump starts.
				if (Coins <= 200)
				{
					// StartCoroutine_Auto returns right after the coroutine's first step, so this
					// method finishes while the jump is still waiting.
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 1)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerFastTimerLevel", 2);
				PopUpLevelPic();
				print("Now StyleA Level 2");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 2)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerFastTimerLevel", 3);
				PopUpLevelPic();
				print("Now StyleA Level 3");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		// Level 3 is style A's cap. Levels 3 and 4 land in empty branches, so a click at the cap
		// charges nothing and shows no popup.
		if (PowerUpTargetName == 3)
		{
		}
		if (PowerUpTargetName == 4)
		{
		}
	}
	
	/// <summary>
	/// Same flow as UpgradeStyleA but with five purchasable steps on style B's key. At level 5 no
	/// branch matches, so clicking a maxed button does nothing.
	/// </summary>
	public virtual void UpgradeStyleB()
	{
		Coins = PlayerPrefs.GetInt("Coins");
		GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarE PowerUP_LevelBar = (PowerUp_LevelBarE)GameObject.Find("ItemE_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarE));
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleB_PowerFastTimerLevel");
		if (PowerUpTargetName == 0)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerFastTimerLevel", 1);
				PopUpLevelPic();
				print("Now StyleB Level 1");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 1)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerFastTimerLevel", 2);
				PopUpLevelPic();
				print("Now StyleB Level 2");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 2)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerFastTimerLevel", 3);
				PopUpLevelPic();
				print("Now StyleB Level 3");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 3)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerFastTimerLevel", 4);
				PopUpLevelPic();
				print("Now StyleB Level 4");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		// Final purchasable step, 4 to 5, matching the cap FixedUpdate uses for style B.
		if (PowerUpTargetName == 4)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleB_PowerFastTimerLevel", 5);
				PopUpLevelPic();
				print("Now StyleB Level 5");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
	}
	
	/// <summary>
	/// Same five-step, 200-coin flow as UpgradeStyleB, applied to the style C key.
	/// </summary>
	public virtual void UpgradeStyleC()
	{
		Coins = PlayerPrefs.GetInt("Coins");
		GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarE PowerUP_LevelBar = (PowerUp_LevelBarE)GameObject.Find("ItemE_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarE));
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleC_PowerFastTimerLevel");
		if (PowerUpTargetName == 0)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerFastTimerLevel", 1);
				PopUpLevelPic();
				print("Now StyleC Level 1");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 1)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerFastTimerLevel", 2);
				PopUpLevelPic();
				print("Now StyleC Level 2");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 2)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerFastTimerLevel", 3);
				PopUpLevelPic();
				print("Now StyleC Level 3");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 3)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerFastTimerLevel", 4);
				PopUpLevelPic();
				print("Now StyleC Level 4");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 4)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleC_PowerFastTimerLevel", 5);
				PopUpLevelPic();
				print("Now StyleC Level 5");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
	}
	
	/// <summary>
	/// Same five-step, 200-coin flow as UpgradeStyleB, applied to the style D key.
	/// </summary>
	public virtual void UpgradeStyleD()
	{
		Coins = PlayerPrefs.GetInt("Coins");
		GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarE PowerUP_LevelBar = (PowerUp_LevelBarE)GameObject.Find("ItemE_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarE));
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleD_PowerFastTimerLevel");
		if (PowerUpTargetName == 0)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerFastTimerLevel", 1);
				PopUpLevelPic();
				print("Now StyleD Level 1");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 1)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerFastTimerLevel", 2);
				PopUpLevelPic();
				print("Now StyleD Level 2");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 2)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerFastTimerLevel", 3);
				PopUpLevelPic();
				print("Now StyleD Level 3");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 3)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerFastTimerLevel", 4);
				PopUpLevelPic();
				print("Now StyleD Level 4");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 4)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleD_PowerFastTimerLevel", 5);
				PopUpLevelPic();
				print("Now StyleD Level 5");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
	}
	
	/// <summary>
	/// Same five-step, 200-coin flow as UpgradeStyleB, applied to the style E key.
	/// </summary>
	public virtual void UpgradeStyleE()
	{
		Coins = PlayerPrefs.GetInt("Coins");
		GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarE PowerUP_LevelBar = (PowerUp_LevelBarE)GameObject.Find("ItemE_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarE));
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleE_PowerFastTimerLevel");
		if (PowerUpTargetName == 0)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerFastTimerLevel", 1);
				PopUpLevelPic();
				print("Now StyleE Level 1");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 1)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerFastTimerLevel", 2);
				PopUpLevelPic();
				print("Now StyleE Level 2");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 2)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerFastTimerLevel", 3);
				PopUpLevelPic();
				print("Now StyleE Level 3");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 3)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerFastTimerLevel", 4);
				PopUpLevelPic();
				print("Now StyleE Level 4");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
		if (PowerUpTargetName == 4)
		{
			if (Coins >= 200)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleE_PowerFastTimerLevel", 5);
				PopUpLevelPic();
				print("Now StyleE Level 5");
				PowerUP_LevelBar.GoInstantiate();
				AudioUpgradeClick.LevelUpFCN();
			}
			else
			{
				if (Coins <= 200)
				{
					StartCoroutine_Auto(JumpToBuyCrystalPage());
				}
			}
		}
	}
	
	/// <summary>
	/// Applies the same one-branch-per-level pattern to the "PlayerStyleA_PowerSlowLevel" key, up
	/// to level 5. It has no scene lookups, popup, sound or store jump; when the coin check fails,
	/// nothing happens.
	/// </summary>
	public virtual void Sample()
	{
		Coins = PlayerPrefs.GetInt("Coins");
		// Read once before the branches, so a single call advances at most one level.
		PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel");
		if (PowerUpTargetName == 0)
		{
			if (Coins >= 100)
			{
				Coins -= 100;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 1);
				print("Now Level 1");
			}
		}
		if (PowerUpTargetName == 1)
		{
			if (Coins >= 100)
			{
				Coins -= 100;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 2);
				print("Now Level 2");
			}
		}
		if (PowerUpTargetName == 2)
		{
			if (Coins >= 100)
			{
				Coins -= 200;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 3);
				print("Now Level 3");
			}
		}
		if (PowerUpTargetName == 3)
		{
			if (Coins >= 100)
			{
				Coins -= 500;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 4);
				print("Now Level 4");
			}
		}
		if (PowerUpTargetName == 4)
		{
			if (Coins >= 100)
			{
				Coins -= 500;
				PlayerPrefs.SetInt("Coins", Coins);
				PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 5);
				print("Now Level 5 MAX");
			}
		}
	}
}
