/*
 * Runs a shop button that raises the stored level of whichever player style is selected, keeping
 * all lasting state in PlayerPrefs rather than in the component. FixedUpdate rereads the selected
 * style and its level on every fixed step and swaps the button texture between LevelBuy and
 * LevelMax. A click goes through OnMouseUpAsButton to DoSomething, which calls one UpgradeStyle
 * method for PlayerStyle 1 to 5. That method either spends 200 coins and raises the level under a
 * per-style PowerSlowTimerLevel key by one, showing the level-up popup, or starts
 * JumpToBuyCrystalPage when coins are short. The public int fields are refilled from PlayerPrefs
 * before each use, so values set on them in the Inspector do not carry through these paths.
 */
#pragma warning disable 1591

using System;

[System.Serializable]
public class PowerUP_LevelBtnB : UnityEngine.MonoBehaviour
{

	/// <summary>
	/// Shown while the selected style is below its cap: levels 0 to 2 for style A, 0 to 4 for
	/// styles B to E, as tested in FixedUpdate.
	/// </summary>
	public UnityEngine.Texture2D LevelBuy;

	/// <summary>
	/// Shown once the selected style reaches its cap: level 3 for style A, level 5 for styles B to
	/// E.
	/// </summary>
	public UnityEngine.Texture2D LevelMax;

	public string TargetTag;

	/// <summary>
	/// Copy of the PlayerPrefs "Coins" value, reloaded at the start of each upgrade method and
	/// written back after every purchase. PlayerPrefs.GetInt returns 0 for a missing key, so a new
	/// player starts with 0 here.
	/// </summary>
	public int Coins;

	/// <summary>
	/// Holds the stored level of the style being upgraded, read once at the start of each upgrade
	/// method and not updated when that level is raised.
	/// </summary>
	public int PowerUpTargetName;

	/// <summary>
	/// Selected style, matched against 1 to 5 below and refreshed from PlayerPrefs in FixedUpdate
	/// and DoSomething. Any other value selects no branch, so the texture stays as it was and
	/// clicks do nothing.
	/// </summary>
	public int PlayerStyle;

	/// <summary>
	/// Per-style levels mirrored from PlayerPrefs on each fixed step; only the one matching
	/// PlayerStyle affects the texture.
	/// </summary>
	public int StyleALevel;

	public int StyleBLevel;

	public int StyleCLevel;

	public int StyleDLevel;

	public int StyleELevel;

	public PowerUP_LevelBtnB()
	{
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// Unity calls this when the mouse is released over the same collider it was pressed on, so the
	/// object needs a collider for clicks to reach DoSomething.
	/// </summary>
	public virtual void OnMouseUpAsButton()
	{
		DoSomething();
	}

	public virtual void FixedUpdate()
	{
		// Polling PlayerPrefs on every fixed step means a purchase made by any code shows on the
		// next step without this component being told. For example, style 1 at level 2 shows
		// LevelBuy; after an upgrade writes 3, the next step shows LevelMax.
		PlayerStyle = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyle");
		StyleALevel = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyleA_PowerSlowTimerLevel");
		StyleBLevel = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyleB_PowerSlowTimerLevel");
		StyleCLevel = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyleC_PowerSlowTimerLevel");
		StyleDLevel = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyleD_PowerSlowTimerLevel");
		StyleELevel = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyleE_PowerSlowTimerLevel");
		// A level outside the tested ranges, such as 4 for style 1 or 6 for style 2, matches
		// neither inner branch and leaves the last texture in place.
		if (PlayerStyle == 1)
		{
			// Style A caps at 3 here, in line with UpgradeStyleA, where a click at level 3 or 4
			// changes nothing.
			if (StyleALevel == 3)
			{
				this.renderer.material.mainTexture = LevelMax;
			}
			else
			{
				if (StyleALevel <= 2)
				{
					this.renderer.material.mainTexture = LevelBuy;
				}
			}
		}
		if (PlayerStyle == 2)
		{
			if (StyleBLevel == 5)
			{
				this.renderer.material.mainTexture = LevelMax;
			}
			else
			{
				if (StyleBLevel <= 4)
				{
					this.renderer.material.mainTexture = LevelBuy;
				}
			}
		}
		if (PlayerStyle == 3)
		{
			if (StyleCLevel == 5)
			{
				this.renderer.material.mainTexture = LevelMax;
			}
			else
			{
				if (StyleCLevel <= 4)
				{
					this.renderer.material.mainTexture = LevelBuy;
				}
			}
		}
		if (PlayerStyle == 4)
		{
			if (StyleDLevel == 5)
			{
				this.renderer.material.mainTexture = LevelMax;
			}
			else
			{
				if (StyleDLevel <= 4)
				{
					this.renderer.material.mainTexture = LevelBuy;
				}
			}
		}
		if (PlayerStyle == 5)
		{
			if (StyleELevel == 5)
			{
				this.renderer.material.mainTexture = LevelMax;
			}
			else
			{
				if (StyleELevel <= 4)
				{
					this.renderer.material.mainTexture = LevelBuy;
				}
			}
		}
	}

	public virtual void DoSomething()
	{
		// Rereading the selection on each click lets a style change made elsewhere take effect at
		// once. The checks below are separate ifs, but at most one matches because the upgrade
		// methods do not change PlayerStyle.
		PlayerStyle = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyle");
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

	public virtual void PopUpLevelPic()
	{
		// GameObject.Find returns only an active object with this exact name; if none is found the
		// result is null and the Play call throws.
		UnityEngine.GameObject levelUpPopup = UnityEngine.GameObject.Find("ItemB_PopUpLevelUp");
		levelUpPopup.animation.Play("PopAnimation");
	}

	public virtual System.Collections.IEnumerator JumpToBuyCrystalPage()
	{
		// Both lookups run on each call, so the camera object with its Action_InMenu_Seound
		// component and the crystal popup must be active in the scene, or the calls below throw
		// before the wait.
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)UnityEngine.GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		UnityEngine.GameObject PopUpCrystal = UnityEngine.GameObject.Find("OBJ_PopUpCrystal");
		UnityEngine.MonoBehaviour.print("Not Enough Coins for Upgrading");
		PopUpCrystal.animation.Play("PopAnimation");
		AudioUpgradeClick.NeedMoreCubesFCN();
		// Yielding on the nested coroutine makes this one resume only after
		// Wait.WaitForSecRealtime finishes. If this object is deactivated or destroyed during the
		// wait, Unity stops the coroutine and the two writes below never happen.
		yield return StartCoroutine(Wait.WaitForSecRealtime((float)1));
		// These writes come after the wait, so the popup and NeedMoreCubesFCN run first and the
		// value 4 is set only one second later.
		SceneCameraMovement.CameraPosition = 4;
		UnityEngine.PlayerPrefs.SetInt("StorePageNumber", (int)4);
		UnityEngine.MonoBehaviour.print("Jump to 4");
	}

	public virtual void UpgradeStyleA()
	{
		Coins = (int)UnityEngine.PlayerPrefs.GetInt("Coins");
		UnityEngine.GameObject PopUpCrystal = UnityEngine.GameObject.Find("OBJ_PopUpCrystal");
		// Finding these objects before any coin check means a missing object throws even on a
		// click that would not buy anything.
		PowerUp_LevelBarB PowerUp_levelBarB = (PowerUp_LevelBarB)UnityEngine.GameObject.Find("ItemB_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarB));
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)UnityEngine.GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		// The level is read once and never reassigned here, so after the level-0 block stores 1,
		// the level-1 block still sees 0 and is skipped. Each click therefore raises the level by
		// at most one. With 450 coins at level 0: 250 coins and level 1, then 50 and level 2, then
		// the third click goes to JumpToBuyCrystalPage because 50 is below 200.
		PowerUpTargetName = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyleA_PowerSlowTimerLevel");
		//StyleA Lv1
		if (PowerUpTargetName == 0 && Coins >= 200)
		{
			// Exactly 200 coins passes the >= test and leaves 0. The new coin total and new level
			// are written to PlayerPrefs before the popup and the LevelBarB and sound calls.
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleA_PowerSlowTimerLevel", (int)1);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleA Level 1");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
			
		}
		else
		{
			// At level 0 this else is reached only with fewer than 200 coins, so the check then
			// holds. At exactly 200 the purchase above has already run, and at any other level the
			// check fails and nothing happens.
			if (PowerUpTargetName == 0 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleA Lv2
		if (PowerUpTargetName == 1 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleA_PowerSlowTimerLevel", (int)2);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleA Level 2");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 1 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleA Lv3
		if (PowerUpTargetName == 2 && Coins >= 200)
		{
			// This is style A's last purchase. Once level 3 is stored, FixedUpdate shows LevelMax
			// and further clicks on style A change neither coins nor level.
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleA_PowerSlowTimerLevel", (int)3);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleA Level 3");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 2 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleA Lv4
		if (PowerUpTargetName == 3)
		{
		}
		//StyleA Lv5
		if (PowerUpTargetName == 4)
		{
		}
	}

	public virtual void UpgradeStyleB()
	{
		Coins = (int)UnityEngine.PlayerPrefs.GetInt("Coins");
		UnityEngine.GameObject PopUpCrystal = UnityEngine.GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarB PowerUp_levelBarB = (PowerUp_LevelBarB)UnityEngine.GameObject.Find("ItemB_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarB));
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)UnityEngine.GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		// Same one-step-per-click ladder as style A, but with five purchases of 200 each, so level
		// 0 to 5 costs 1000 coins over five clicks. At level 5 no block matches and a click does
		// nothing.
		PowerUpTargetName = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyleB_PowerSlowTimerLevel");
		//StyleB Lv1
		if (PowerUpTargetName == 0 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleB_PowerSlowTimerLevel", (int)1);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleB Level 1");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
			
		}
		else
		{
			// As in style A, this else is reached at a given level only with fewer than 200 coins,
			// so the shortfall path starts the crystal-page coroutine, and at most one block per
			// click can start it.
			if (PowerUpTargetName == 0 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleB Lv2
		if (PowerUpTargetName == 1 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleB_PowerSlowTimerLevel", (int)2);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleB Level 2");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 1 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleB Lv3
		if (PowerUpTargetName == 2 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleB_PowerSlowTimerLevel", (int)3);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleB Level 3");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 2 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleB Lv4
		if (PowerUpTargetName == 3 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleB_PowerSlowTimerLevel", (int)4);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleB Level 4");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 3 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleB Lv5
		if (PowerUpTargetName == 4 && Coins >= 200)
		{
			// Last purchase for style B. After it, the stored level is 5 and FixedUpdate switches
			// the button to LevelMax.
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleB_PowerSlowTimerLevel", (int)5);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleB Level 5");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 4 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
	}

	public virtual void UpgradeStyleC()
	{
		Coins = (int)UnityEngine.PlayerPrefs.GetInt("Coins");
		UnityEngine.GameObject PopUpCrystal = UnityEngine.GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarB PowerUp_levelBarB = (PowerUp_LevelBarB)UnityEngine.GameObject.Find("ItemB_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarB));
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)UnityEngine.GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		// Same five-step, 200-coin ladder as style B, using the style C key, which FixedUpdate
		// reads as StyleCLevel.
		PowerUpTargetName = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyleC_PowerSlowTimerLevel");
		//StyleC Lv1
		if (PowerUpTargetName == 0 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleC_PowerSlowTimerLevel", (int)1);
			
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleC Level 1");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
			
		}
		else
		{
			if (PowerUpTargetName == 0 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleC Lv2
		if (PowerUpTargetName == 1 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleC_PowerSlowTimerLevel", (int)2);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleC Level 2");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 1 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleC Lv3
		if (PowerUpTargetName == 2 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleC_PowerSlowTimerLevel", (int)3);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleC Level 3");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 2 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleC Lv4
		if (PowerUpTargetName == 3 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleC_PowerSlowTimerLevel", (int)4);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleC Level 4");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 3 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleC Lv5
		if (PowerUpTargetName == 4 && Coins >= 200)
		{
			// Final purchase for style C. A later click finds level 5, matches no block and leaves
			// coins untouched.
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleC_PowerSlowTimerLevel", (int)5);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleC Level 5");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 4 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
	}

	public virtual void UpgradeStyleD()
	{
		Coins = (int)UnityEngine.PlayerPrefs.GetInt("Coins");
		UnityEngine.GameObject PopUpCrystal = UnityEngine.GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarB PowerUp_levelBarB = (PowerUp_LevelBarB)UnityEngine.GameObject.Find("ItemB_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarB));
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)UnityEngine.GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		// Same ladder again, keyed on the style D level; only the key and the printed text differ
		// from styles B and C.
		PowerUpTargetName = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyleD_PowerSlowTimerLevel");
		//StyleD Lv1
		if (PowerUpTargetName == 0 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleD_PowerSlowTimerLevel", (int)1);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleD Level 1");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
			
		}
		else
		{
			if (PowerUpTargetName == 0 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleD Lv2
		if (PowerUpTargetName == 1 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleD_PowerSlowTimerLevel", (int)2);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleD Level 2");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 1 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleD Lv3
		if (PowerUpTargetName == 2 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleD_PowerSlowTimerLevel", (int)3);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleD Level 3");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 2 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleD Lv4
		if (PowerUpTargetName == 3 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleD_PowerSlowTimerLevel", (int)4);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleD Level 4");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 3 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleD Lv5
		if (PowerUpTargetName == 4 && Coins >= 200)
		{
			// Final purchase for style D, after which FixedUpdate shows LevelMax whenever
			// PlayerStyle is 4.
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleD_PowerSlowTimerLevel", (int)5);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleD Level 5");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 4 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
	}

	public virtual void UpgradeStyleE()
	{
		Coins = (int)UnityEngine.PlayerPrefs.GetInt("Coins");
		UnityEngine.GameObject PopUpCrystal = UnityEngine.GameObject.Find("OBJ_PopUpCrystal");
		PowerUp_LevelBarB PowerUp_levelBarB = (PowerUp_LevelBarB)UnityEngine.GameObject.Find("ItemB_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarB));
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)UnityEngine.GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		// Same ladder for style E. It is reached only when PlayerStyle is 5, and FixedUpdate
		// mirrors this key as StyleELevel.
		PowerUpTargetName = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyleE_PowerSlowTimerLevel");
		//StyleE Lv1
		if (PowerUpTargetName == 0 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleE_PowerSlowTimerLevel", (int)1);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleE Level 1");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
			
		}
		else
		{
			if (PowerUpTargetName == 0 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleE Lv2
		if (PowerUpTargetName == 1 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleE_PowerSlowTimerLevel", (int)2);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleE Level 2");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 1 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleE Lv3
		if (PowerUpTargetName == 2 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleE_PowerSlowTimerLevel", (int)3);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleE Level 3");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 2 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleE Lv4
		if (PowerUpTargetName == 3 && Coins >= 200)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleE_PowerSlowTimerLevel", (int)4);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleE Level 4");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 3 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
		//StyleE Lv5
		if (PowerUpTargetName == 4 && Coins >= 200)
		{
			// Final purchase for style E. At level 5 no block matches, so the coin balance is
			// never read against a sixth price.
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleE_PowerSlowTimerLevel", (int)5);
			PopUpLevelPic();
			UnityEngine.MonoBehaviour.print("Now StyleE Level 5");
			
			PowerUp_levelBarB.GoInstantiate();
			AudioUpgradeClick.LevelUpFCN();
		}
		else
		{
			if (PowerUpTargetName == 4 && Coins <= 200)
			{
				StartCoroutine(JumpToBuyCrystalPage());
			}
		}
	}

	public virtual void Sample()
	{
		Coins = (int)UnityEngine.PlayerPrefs.GetInt("Coins");
		// Reads and writes PlayerStyleA_PowerSlowLevel, a different key from the
		// PowerSlowTimerLevel keys that FixedUpdate and the upgrade methods use, so levels stored
		// here do not change the button texture. As above, the level is read once, so a call moves
		// it up by at most one step.
		PowerUpTargetName = (int)UnityEngine.PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel");
		//初始 level 0 ---> 1
		if (PowerUpTargetName == 0 && Coins >= 100)
		{
			Coins -= 100;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", (int)1);
			UnityEngine.MonoBehaviour.print("Now Level 1");
		}
		//Level 1 ---> 2
		if (PowerUpTargetName == 1 && Coins >= 100)
		{
			Coins -= 100;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", (int)2);
			UnityEngine.MonoBehaviour.print("Now Level 2");
		}
		//Level 2 ---> 3
		if (PowerUpTargetName == 2 && Coins >= 100)
		{
			Coins -= 200;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", (int)3);
			UnityEngine.MonoBehaviour.print("Now Level 3");
		}
		//Level 3 ---> 4
		if (PowerUpTargetName == 3 && Coins >= 100)
		{
			Coins -= 500;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", (int)4);
			UnityEngine.MonoBehaviour.print("Now Level 4");
		}
		//Level 4 ---> 5
		if (PowerUpTargetName == 4 && Coins >= 100)
		{
			Coins -= 500;
			UnityEngine.PlayerPrefs.SetInt("Coins", (int)Coins);
			UnityEngine.PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", (int)5);
			UnityEngine.MonoBehaviour.print("Now Level 5 MAX");
		}
	}
}
