/*
 * A shop button that raises a "fast" power level for whichever of five player styles is stored in
 * PlayerPrefs, paying in coins that are also kept in PlayerPrefs. A click runs DoSomething, which
 * reads "PlayerStyle" and hands off to one of five upgrade methods. Each upgrade method reads the
 * coin count and current level, and either saves both, plays a pop-up, spawns an effect and a
 * sound, or starts a coroutine that sends the camera to the crystal store page. FixedUpdate reads
 * the same keys on every physics step to swap the button texture, so a purchase shows up on the
 * next step. PlayerPrefs is the only state the methods share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity attaches this to a clickable object with a collider and renderer. Every level and coin
/// value is read again from PlayerPrefs when it is used, so the int fields below are scratch
/// copies, not the source of truth.
/// </summary>
[Serializable]
public class PowerUP_LevelBtnD : MonoBehaviour
{
    /// <summary>
    /// Texture shown while the current style's level is below its cap.
    /// </summary>
    public Texture2D LevelBuy;
    /// <summary>
    /// Texture shown when the current style's level equals its cap: 3 for style A, 5 for styles B
    /// to E.
    /// </summary>
    public Texture2D LevelMax;
    public String TargetTag;
    /// <summary>
    /// Cached from the "Coins" key at the start of each upgrade method, then written back after a
    /// deduction.
    /// </summary>
    public int Coins;
    /// <summary>
    /// Holds the current fast-power level for the style being upgraded, read before the level
    /// chain. It is read once and not changed inside that chain, so at most one level branch runs
    /// per call even though the ifs are not chained with else.
    /// </summary>
    public int PowerUpTargetName;
    /// <summary>
    /// 1 to 5 select styles A to E. PlayerPrefs.GetInt gives 0 for a missing key, and 0 matches no
    /// branch, so nothing is upgraded or retextured.
    /// </summary>
    public int PlayerStyle;
    /// <summary>
    /// Copies of the five per-style level keys, refreshed on every FixedUpdate for the texture
    /// choice.
    /// </summary>
    public int StyleAFastLevel;
    public int StyleBFastLevel;
    public int StyleCFastLevel;
    public int StyleDFastLevel;
    public int StyleEFastLevel;

	// Use this for initialization
	public virtual void  Start (){
	}
	
	/// <summary>
	/// Unity calls this only when the mouse is released over the same collider it was pressed on,
	/// so a drag off the button does not buy.
	/// </summary>
	public virtual void  OnMouseUpAsButton (){
        DoSomething();
	}
	
	/// <summary>
	/// Runs on every physics step rather than once, so the texture follows any change to the level
	/// keys, including the ones this script writes. Reading all five keys each step costs five
	/// PlayerPrefs lookups even though only one style's value is used.
	/// </summary>
	public virtual void  FixedUpdate (){
        
        PlayerStyle = PlayerPrefs.GetInt("PlayerStyle");
        StyleAFastLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerFastLevel");
        StyleBFastLevel = PlayerPrefs.GetInt("PlayerStyleB_PowerFastLevel");
        StyleCFastLevel = PlayerPrefs.GetInt("PlayerStyleC_PowerFastLevel");
        StyleDFastLevel = PlayerPrefs.GetInt("PlayerStyleD_PowerFastLevel");
        StyleEFastLevel = PlayerPrefs.GetInt("PlayerStyleE_PowerFastLevel");

        // Style A caps at 3. A level above 3 or below 0 still matches the <= 2 test only if it is
        // at most 2, so for example 4 leaves whatever texture was set last.
        if(PlayerStyle == 1)
        {
            if(StyleAFastLevel == 3){renderer.material.mainTexture = LevelMax;}
            else if(StyleAFastLevel <= 2){renderer.material.mainTexture = LevelBuy;}
        }
        // Styles B to E cap at 5. For example, level 4 shows LevelBuy, and after one more purchase
        // level 5 shows LevelMax.
        if(PlayerStyle == 2)
        {
            if (StyleBFastLevel == 5) { renderer.material.mainTexture = LevelMax; }
            else if (StyleBFastLevel <= 4) { renderer.material.mainTexture = LevelBuy; }
        }
        if (PlayerStyle == 3)
        {
            if (StyleCFastLevel == 5) { renderer.material.mainTexture = LevelMax; }
            else if (StyleCFastLevel <= 4) { renderer.material.mainTexture = LevelBuy; }
        }
        if (PlayerStyle == 4)
        {
            if (StyleDFastLevel == 5) { renderer.material.mainTexture = LevelMax; }
            else if (StyleDFastLevel <= 4) { renderer.material.mainTexture = LevelBuy; }
        }
        if (PlayerStyle == 5)
        {
            if (StyleEFastLevel == 5) { renderer.material.mainTexture = LevelMax; }
            else if (StyleEFastLevel <= 4) { renderer.material.mainTexture = LevelBuy; }
        }
      
        }

    /// <summary>
    /// Reads "PlayerStyle" afresh rather than using the field from FixedUpdate, so a click right
    /// after a style change uses the new style.
    /// </summary>
    public virtual void DoSomething()
    {
       PlayerStyle = PlayerPrefs.GetInt("PlayerStyle");
        if (PlayerStyle == 1) { UpgradeStyleA(); }
        if (PlayerStyle == 2) { UpgradeStyleB(); }
        if (PlayerStyle == 3) { UpgradeStyleC(); }
        if (PlayerStyle == 4) { UpgradeStyleD(); }
        if (PlayerStyle == 5) { UpgradeStyleE(); }
    }

    /// <summary>
    /// Needs a scene object named "ItemD_PopUpLevelUp" with a legacy Animation component holding a
    /// clip named "PopAnimation". If Find returns null, the next line throws.
    /// </summary>
    public virtual void PopUpLevelPic()
    {
        GameObject PopUpLevel = GameObject.Find("ItemD_PopUpLevelUp");
        PopUpLevel.animation.Play("PopAnimation");

    }


    /// <summary>
    /// Coroutine run when coins are short. It shows the crystal pop-up and plays the "need more"
    /// sound right away, then waits one second of real time so the pop-up is seen before the view
    /// changes. Wait.WaitForSecRealtime is given 1.0f, which keeps the delay apart from
    /// Time.timeScale if that helper waits in real time as its name reads.
    /// </summary>
    public virtual IEnumerator JumpToBuyCrystalPage()
    {
        // Finds "Action Main Camera" and its sound component by name each time. Both it and
        // "OBJ_PopUpCrystal" must exist or these calls throw.
        Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
        GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");

        print(("Not Enough Coins for Upgrading"));
        PopUpCrystal.animation.Play("PopAnimation");
        AudioUpgradeClick.NeedMoreCubesFCN();

        yield return StartCoroutine(Wait.WaitForSecRealtime (1.0f));
         
        // The camera position and the stored store page are both set to 4, so the static camera
        // state and the saved page agree after the jump.
        SceneCameraMovement.CameraPosition = 4;
        PlayerPrefs.SetInt("StorePageNumber", 4);
        print("Jump to 4");
    }

    /// <summary>
    /// Style A has three paid steps, 0→1→2→3, at 200 coins each, so going from 0 to the cap costs
    /// 600. At levels 3 and 4 the branches are empty, so a click at the cap does nothing, with no
    /// pop-up or sound.
    /// </summary>
    public virtual void UpgradeStyleA()
    {
        // All three scene lookups happen before the level is known, so a missing object throws
        // even when the style is already at its cap.
        Coins = PlayerPrefs.GetInt("Coins");
        GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
        PowerUp_LevelBarD CallInstan = (PowerUp_LevelBarD)GameObject.Find("ItemD_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarD));
        Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
        PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleA_PowerFastLevel");
        // Order inside a purchase: save coins, save the new level, play the pop-up, log, spawn
        // through PowerUp_LevelBarD, then play the level-up sound. Example: Coins 350 at level 0
        // gives Coins 150 and level 1. Exactly 200 buys, because the >= test is checked first. The
        // else branch is reached only below 200, for example 150 starts JumpToBuyCrystalPage.
        if (PowerUpTargetName == 0) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleA_PowerFastLevel", 1); PopUpLevelPic(); print("Now StyleA Level 1"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 1) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleA_PowerFastLevel", 2); PopUpLevelPic(); print("Now StyleA Level 2"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 2) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleA_PowerFastLevel", 3); PopUpLevelPic(); print("Now StyleA Level 3"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 3) { }
        if (PowerUpTargetName == 4) { }

    }

    /// <summary>
    /// Styles B to E share one pattern: five steps, 0→5, at 200 coins each, so 1000 coins from 0 to
    /// the cap. Only the PlayerPrefs key and the log text differ.
    /// </summary>
    public virtual void UpgradeStyleB()
    {
        Coins = PlayerPrefs.GetInt("Coins");
        GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
        PowerUp_LevelBarD CallInstan = (PowerUp_LevelBarD)GameObject.Find("ItemD_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarD));
        Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
        PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleB_PowerFastLevel");
        // A level of 5 or higher, or below 0, matches no branch, so clicks at the cap do nothing.
        // This matches FixedUpdate showing LevelMax at 5.
        if (PowerUpTargetName == 0) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleB_PowerFastLevel", 1); PopUpLevelPic(); print("Now StyleB Level 1"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 1) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleB_PowerFastLevel", 2); PopUpLevelPic(); print("Now StyleB Level 2"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 2) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleB_PowerFastLevel", 3); PopUpLevelPic(); print("Now StyleB Level 3"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 3) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleB_PowerFastLevel", 4); PopUpLevelPic(); print("Now StyleB Level 4"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 4) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleB_PowerFastLevel", 5); PopUpLevelPic(); print("Now StyleB Level 5"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
    }

    /// <summary>
    /// Same flow as UpgradeStyleB, using the "PlayerStyleC_PowerFastLevel" key.
    /// </summary>
    public virtual void UpgradeStyleC()
    {
        Coins = PlayerPrefs.GetInt("Coins");
        GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
        PowerUp_LevelBarD CallInstan = (PowerUp_LevelBarD)GameObject.Find("ItemD_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarD));
        Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
        PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleC_PowerFastLevel");
        if (PowerUpTargetName == 0) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleC_PowerFastLevel", 1); PopUpLevelPic(); print("Now StyleC Level 1"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 1) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleC_PowerFastLevel", 2); PopUpLevelPic(); print("Now StyleC Level 2"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 2) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleC_PowerFastLevel", 3); PopUpLevelPic(); print("Now StyleC Level 3"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 3) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleC_PowerFastLevel", 4); PopUpLevelPic(); print("Now StyleC Level 4"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 4) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleC_PowerFastLevel", 5); PopUpLevelPic(); print("Now StyleC Level 5"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }

    }

    /// <summary>
    /// Same flow as UpgradeStyleB, using the "PlayerStyleD_PowerFastLevel" key.
    /// </summary>
    public virtual void UpgradeStyleD()
    {
        Coins = PlayerPrefs.GetInt("Coins");
        GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
        PowerUp_LevelBarD CallInstan = (PowerUp_LevelBarD)GameObject.Find("ItemD_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarD));
        Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
        PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleD_PowerFastLevel");
        if (PowerUpTargetName == 0) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleD_PowerFastLevel", 1); PopUpLevelPic(); print("Now StyleD Level 1"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 1) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleD_PowerFastLevel", 2); PopUpLevelPic(); print("Now StyleD Level 2"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 2) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleD_PowerFastLevel", 3); PopUpLevelPic(); print("Now StyleD Level 3"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 3) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleD_PowerFastLevel", 4); PopUpLevelPic(); print("Now StyleD Level 4"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 4) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleD_PowerFastLevel", 5); PopUpLevelPic(); print("Now StyleD Level 5"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }

    }

    /// <summary>
    /// Same flow as UpgradeStyleB, using the "PlayerStyleE_PowerFastLevel" key.
    /// </summary>
    public virtual void UpgradeStyleE()
    {
        Coins = PlayerPrefs.GetInt("Coins");
        GameObject PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
        PowerUp_LevelBarD CallInstan = (PowerUp_LevelBarD)GameObject.Find("ItemD_PopUpLevelUp").GetComponent(typeof(PowerUp_LevelBarD));
        Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
        PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleE_PowerFastLevel");
        if (PowerUpTargetName == 0) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleE_PowerFastLevel", 1); PopUpLevelPic(); print("Now StyleE Level 1"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 1) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleE_PowerFastLevel", 2); PopUpLevelPic(); print("Now StyleE Level 2"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 2) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleE_PowerFastLevel", 3); PopUpLevelPic(); print("Now StyleE Level 3"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 3) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleE_PowerFastLevel", 4); PopUpLevelPic(); print("Now StyleE Level 4"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }
        if (PowerUpTargetName == 4) { if (Coins >= 200) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleE_PowerFastLevel", 5); PopUpLevelPic(); print("Now StyleE Level 5"); CallInstan.GoInstantiate(); AudioUpgradeClick.LevelUpFCN(); } else if (Coins <= 200) { StartCoroutine_Auto(JumpToBuyCrystalPage()); } }

    }


    /// <summary>
    /// Works on style A's "PowerSlowLevel" key rather than a fast key. Nothing in this class calls
    /// it. On success it only saves coins and the level and logs. When coins are short nothing
    /// happens at all: there is no pop-up, sound or store jump.
    /// </summary>
    public virtual void Sample()
    {
        Coins = PlayerPrefs.GetInt("Coins");

        PowerUpTargetName = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel");
        // Every step is allowed once Coins >= 100, but the amount taken rises per step: 100, 100,
        // 200, 500, 500. For example, Coins 300 at level 3 passes the check and becomes -200 after
        // the 500 deduction.
        if (PowerUpTargetName == 0) { if (Coins >= 100) { Coins -= 100; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 1); print("Now Level 1"); } }
        if (PowerUpTargetName == 1) { if (Coins >= 100) { Coins -= 100; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 2); print("Now Level 2"); } }
        if (PowerUpTargetName == 2) { if (Coins >= 100) { Coins -= 200; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 3); print("Now Level 3"); } }
        if (PowerUpTargetName == 3) { if (Coins >= 100) { Coins -= 500; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 4); print("Now Level 4"); } }
        if (PowerUpTargetName == 4) { if (Coins >= 100) { Coins -= 500; PlayerPrefs.SetInt("Coins", Coins); PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 5); print("Now Level 5 MAX"); } }




    }


    /// <summary>
    /// Returns at once and has no effect. Unity does not call a method named Main on a
    /// MonoBehaviour by itself.
    /// </summary>
    public virtual void Main()
    {
        return;
    }

}
