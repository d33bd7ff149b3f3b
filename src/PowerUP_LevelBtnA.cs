/*
 * Drives a shop button that upgrades the selected player style's slow power-up level, keeping
 * coins and levels in PlayerPrefs. Each physics step FixedUpdate re-reads the selected style (1 to
 * 5) and all five stored levels, then swaps the button texture between LevelBuy and LevelMax. A
 * click goes through OnMouseUpAsButton to DoSomething, which dispatches to one of UpgradeStyleA
 * through UpgradeStyleE. Each of these spends 200 coins to raise that style's level by one, then
 * plays the level-up popup, calls GoInstantiate on the level bar and plays a sound. When coins are
 * short, the JumpToBuyCrystalPage coroutine shows the crystal popup and, after a wait, moves the
 * menu camera to store page 4. The texture logic and the upgrade logic communicate through the
 * PlayerPrefs keys, not through fields.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PowerUP_LevelBtnA : MonoBehaviour
{
    /// <summary>
    /// Texture shown while the selected style can still be upgraded, that is, while its stored
    /// level is below that style's cap (3 for style A, 5 for styles B to E).
    /// </summary>
    public Texture2D LevelBuy;
    /// <summary>
    /// Texture shown once the selected style's stored level equals its cap.
    /// </summary>
    public Texture2D LevelMax;
    public string TargetTag;
    /// <summary>
    /// Working copy of the PlayerPrefs "Coins" value. Each upgrade method reloads it before
    /// comparing, so changes made elsewhere to the stored balance are picked up on the next click.
    /// </summary>
    public int Coins = 0;
    /// <summary>
    /// Despite its name, this holds the stored level of the style being upgraded. It is read fresh
    /// at the start of each upgrade method and used to pick exactly one branch.
    /// </summary>
    public int PowerUpTargetName = 0;
    /// <summary>
    /// Selected style, where 1 to 5 map to A to E; any other value makes both FixedUpdate and
    /// DoSomething do nothing.
    /// </summary>
    public int PlayerStyle = 0;
    /// <summary>
    /// Per-style level caches, overwritten from PlayerPrefs every FixedUpdate; only FixedUpdate
    /// reads them.
    /// </summary>
    public int StyleASlowLevel = 0;
    public int StyleBSlowLevel = 0;
    public int StyleCSlowLevel = 0;
    public int StyleDSlowLevel = 0;
    public int StyleESlowLevel = 0;

    public virtual void Start()
    {
    }

    /// <summary>
    /// Unity calls this when the mouse button is released over the same collider it was pressed on,
    /// so the object needs a collider for clicks to register.
    /// </summary>
    public virtual void OnMouseUpAsButton()
    {
        DoSomething();
    }

    /// <summary>
    /// Polls PlayerPrefs every physics step rather than reacting to events, so a purchase made in
    /// an upgrade method shows up on the button within one fixed step. Missing keys read as 0
    /// through GetInt's default, which selects LevelBuy.
    /// </summary>
    public virtual void FixedUpdate()
    {
        PlayerStyle = PlayerPrefs.GetInt("PlayerStyle");
        StyleASlowLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel");
        StyleBSlowLevel = PlayerPrefs.GetInt("PlayerStyleB_PowerSlowLevel");
        StyleCSlowLevel = PlayerPrefs.GetInt("PlayerStyleC_PowerSlowLevel");
        StyleDSlowLevel = PlayerPrefs.GetInt("PlayerStyleD_PowerSlowLevel");
        StyleESlowLevel = PlayerPrefs.GetInt("PlayerStyleE_PowerSlowLevel");
        // For style A the cap is 3: level 3 shows LevelMax, level 2 or below shows LevelBuy, and a
        // value above 3 leaves the current texture as it was. For example, a stored level of 2
        // gives LevelBuy.
        if (PlayerStyle == 1)
        {
            if (StyleASlowLevel == 3)
                renderer.material.mainTexture = LevelMax;
            else if (StyleASlowLevel <= 2)
                renderer.material.mainTexture = LevelBuy;
        }

        // Styles B through E share a cap of 5: exactly 5 shows LevelMax, 4 or below shows
        // LevelBuy, and a value above 5 keeps the previous texture.
        if (PlayerStyle == 2)
        {
            if (StyleBSlowLevel == 5)
                renderer.material.mainTexture = LevelMax;
            else if (StyleBSlowLevel <= 4)
                renderer.material.mainTexture = LevelBuy;
        }

        if (PlayerStyle == 3)
        {
            if (StyleCSlowLevel == 5)
                renderer.material.mainTexture = LevelMax;
            else if (StyleCSlowLevel <= 4)
                renderer.material.mainTexture = LevelBuy;
        }

        if (PlayerStyle == 4)
        {
            if (StyleDSlowLevel == 5)
                renderer.material.mainTexture = LevelMax;
            else if (StyleDSlowLevel <= 4)
                renderer.material.mainTexture = LevelBuy;
        }

        if (PlayerStyle == 5)
        {
            if (StyleESlowLevel == 5)
                renderer.material.mainTexture = LevelMax;
            else if (StyleESlowLevel <= 4)
                renderer.material.mainTexture = LevelBuy;
        }
    }

    /// <summary>
    /// Reads the style straight from PlayerPrefs instead of using the field, so a click reflects
    /// the stored selection even if it changed after the last FixedUpdate. The ifs are separate but
    /// test one value, so at most one upgrade method runs per click.
    /// </summary>
    public virtual void DoSomething()
    {
        PlayerStyle = PlayerPrefs.GetInt("PlayerStyle");
        if (PlayerStyle == 1)
            UpgradeStyleA();
        if (PlayerStyle == 2)
            UpgradeStyleB();
        if (PlayerStyle == 3)
            UpgradeStyleC();
        if (PlayerStyle == 4)
            UpgradeStyleD();
        if (PlayerStyle == 5)
            UpgradeStyleE();
    }

    /// <summary>
    /// Plays the PopAnimation clip on the object named ItemA_PopUpLevelUp. GameObject.Find returns
    /// null when no active object has that name, so that object and its Animation component must be
    /// present whenever an upgrade succeeds.
    /// </summary>
    public virtual void PopUpLevelPic()
    {
        var g = GameObject.Find("ItemA_PopUpLevelUp");
        g.animation.Play("PopAnimation");
    }

    /// <summary>
    /// Coroutine started only from the not-enough-coins branches. It shows the crystal popup and
    /// plays the need-more sound at once, then waits on the nested Wait.WaitForSecRealtime(1f)
    /// coroutine before switching pages, so the popup appears before the camera moves.
    /// </summary>
    public virtual IEnumerator JumpToBuyCrystalPage()
    {
        var AudioUpgradeClick = (Action_InMenu_Seound) GameObject
                                    .Find("Action Main Camera")
                                    .GetComponent(typeof (Action_InMenu_Seound))
            ;
        var PopUpCrystal = GameObject.Find("OBJ_PopUpCrystal");
        print("Not Enough Coins for Upgrading");
        PopUpCrystal.animation.Play("PopAnimation");
        AudioUpgradeClick.NeedMoreCubesFCN();
        yield return
            StartCoroutine(Wait.WaitForSecRealtime(1f));
        // Moves the menu camera through the static SceneCameraMovement.CameraPosition and stores
        // the same page number under StorePageNumber, so the live camera and later reads of the
        // key agree on page 4.
        SceneCameraMovement.CameraPosition = 4;
        PlayerPrefs.SetInt("StorePageNumber", 4);
        print("Jump to 4");
    }

    /// <summary>
    /// Upgrades style A, whose cap is 3. Both lookups run before the level check, so
    /// ItemA_PopUpLevelUp and Action Main Camera must exist with their components even when the
    /// click ends up doing nothing. The level is read once and never re-read, so although the ifs
    /// are not chained, only the block matching the starting level runs and one click raises the
    /// level by at most one.
    /// </summary>
    public virtual void UpgradeStyleA()
    {
        Coins = PlayerPrefs.GetInt("Coins");
        var peopup = GameObject.Find("OBJ_PopUpCrystal");
        var start_instantiate =
            (PowerUp_LevelBarA)
            GameObject
                .Find("ItemA_PopUpLevelUp")
                .GetComponent(typeof (PowerUp_LevelBarA));
        var Sound =
            (Action_InMenu_Seound)
            GameObject
                .Find("Action Main Camera")
                .GetComponent(typeof (Action_InMenu_Seound));
        PowerUpTargetName =
            PlayerPrefs.GetInt(
                "PlayerStyleA_PowerSlowLevel");
        // Worked example: level 0 with 250 coins takes this branch and stores 50 coins and level
        // 1. With exactly 200 the >= test wins and the balance becomes 0. The <= 200 branch is
        // reached only below 200; for example, 150 coins leaves both keys unchanged and starts the
        // crystal page coroutine.
        if (PowerUpTargetName == 0)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                // Balance and level are stored before any feedback call, so the purchase is
                // recorded even if a later call such as PopUpLevelPic throws.
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleA_PowerSlowLevel",
                    1);
                // Style A plays the popup before the log, bar and sound calls, while the other
                // styles play it last. All of these calls run in the same frame.
                PopUpLevelPic();
                print("Now StyleA Level 1");
                // GoInstantiate is called on the PowerUp_LevelBarA component found on the same
                // object that PopUpLevelPic animates.
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 1)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleA_PowerSlowLevel",
                    2);
                PopUpLevelPic();
                print("Now StyleA Level 2");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 2)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleA_PowerSlowLevel",
                    3);
                PopUpLevelPic();
                print("Now StyleA Level 3");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        // At level 3, which FixedUpdate treats as style A's cap, and at level 4, these blocks are
        // empty, so a click spends nothing and changes nothing. A level of 5 or more matches no
        // block at all.
        if (PowerUpTargetName == 3)
        {
        }

        if (PowerUpTargetName == 4)
        {
        }
    }

    /// <summary>
    /// Upgrades style B with five 200-coin steps from level 0 to 5. It mirrors UpgradeStyleA,
    /// except that the popup plays after the sound and the ladder has two more steps. A stored
    /// level of 5 or more matches no block, so clicks at the cap do nothing.
    /// </summary>
    public virtual void UpgradeStyleB()
    {
        Coins = PlayerPrefs.GetInt("Coins");
        var peopup = GameObject.Find("OBJ_PopUpCrystal");
        var start_instantiate =
            (PowerUp_LevelBarA)
            GameObject
                .Find("ItemA_PopUpLevelUp")
                .GetComponent(typeof (PowerUp_LevelBarA));
        var Sound =
            (Action_InMenu_Seound)
            GameObject
                .Find("Action Main Camera")
                .GetComponent(typeof (Action_InMenu_Seound));
        PowerUpTargetName =
            PlayerPrefs.GetInt(
                "PlayerStyleB_PowerSlowLevel");
        if (PowerUpTargetName == 0)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleB_PowerSlowLevel",
                    1);
                print("Now StyleB Level 1");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 1)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleB_PowerSlowLevel",
                    2);
                print("Now StyleB Level 2");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 2)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleB_PowerSlowLevel",
                    3);
                print("Now StyleB Level 3");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 3)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleB_PowerSlowLevel",
                    4);
                print("Now StyleB Level 4");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        // Last paid step: level 4 with, say, 400 coins becomes level 5 with 200 coins, and the
        // next FixedUpdate switches the button to LevelMax.
        if (PowerUpTargetName == 4)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleB_PowerSlowLevel",
                    5);
                print("Now StyleB Level 5");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }
    }

    /// <summary>
    /// Same five-step, 200-coin ladder as UpgradeStyleB, applied to the PlayerStyleC_PowerSlowLevel
    /// key; only the key and the log text differ.
    /// </summary>
    public virtual void UpgradeStyleC()
    {
        Coins = PlayerPrefs.GetInt("Coins");
        var peopup = GameObject.Find("OBJ_PopUpCrystal");
        var start_instantiate =
            (PowerUp_LevelBarA)
            GameObject
                .Find("ItemA_PopUpLevelUp")
                .GetComponent(typeof (PowerUp_LevelBarA));
        var Sound =
            (Action_InMenu_Seound)
            GameObject
                .Find("Action Main Camera")
                .GetComponent(typeof (Action_InMenu_Seound));
        PowerUpTargetName =
            PlayerPrefs.GetInt(
                "PlayerStyleC_PowerSlowLevel");
        if (PowerUpTargetName == 0)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleC_PowerSlowLevel",
                    1);
                print("Now StyleC Level 1");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 1)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleC_PowerSlowLevel",
                    2);
                print("Now StyleC Level 2");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 2)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleC_PowerSlowLevel",
                    3);
                print("Now StyleC Level 3");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 3)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleC_PowerSlowLevel",
                    4);
                print("Now StyleC Level 4");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 4)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleC_PowerSlowLevel",
                    5);
                print("Now StyleC Level 5");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }
    }

    /// <summary>
    /// Same ladder for style D, reading and writing PlayerStyleD_PowerSlowLevel.
    /// </summary>
    public virtual void UpgradeStyleD()
    {
        Coins = PlayerPrefs.GetInt("Coins");
        var peopup = GameObject.Find("OBJ_PopUpCrystal");
        var start_instantiate =
            (PowerUp_LevelBarA)
            GameObject
                .Find("ItemA_PopUpLevelUp")
                .GetComponent(typeof (PowerUp_LevelBarA));
        var Sound =
            (Action_InMenu_Seound)
            GameObject
                .Find("Action Main Camera")
                .GetComponent(typeof (Action_InMenu_Seound));
        PowerUpTargetName =
            PlayerPrefs.GetInt(
                "PlayerStyleD_PowerSlowLevel");
        if (PowerUpTargetName == 0)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleD_PowerSlowLevel",
                    1);
                print("Now StyleD Level 1");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 1)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleD_PowerSlowLevel",
                    2);
                print("Now StyleD Level 2");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 2)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleD_PowerSlowLevel",
                    3);
                print("Now StyleD Level 3");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 3)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleD_PowerSlowLevel",
                    4);
                print("Now StyleD Level 4");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 4)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleD_PowerSlowLevel",
                    5);
                print("Now StyleD Level 5");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }
    }

    /// <summary>
    /// Same ladder for style E, reading and writing PlayerStyleE_PowerSlowLevel.
    /// </summary>
    public virtual void UpgradeStyleE()
    {
        Coins = PlayerPrefs.GetInt("Coins");
        var peopup = GameObject.Find("OBJ_PopUpCrystal");
        var start_instantiate =
            (PowerUp_LevelBarA)
            GameObject
                .Find("ItemA_PopUpLevelUp")
                .GetComponent(typeof (PowerUp_LevelBarA));
        var Sound =
            (Action_InMenu_Seound)
            GameObject
                .Find("Action Main Camera")
                .GetComponent(typeof (Action_InMenu_Seound));
        PowerUpTargetName =
            PlayerPrefs.GetInt(
                "PlayerStyleE_PowerSlowLevel");
        if (PowerUpTargetName == 0)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleE_PowerSlowLevel",
                    1);
                print("Now StyleE Level 1");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 1)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleE_PowerSlowLevel",
                    2);
                print("Now StyleE Level 2");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 2)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleE_PowerSlowLevel",
                    3);
                print("Now StyleE Level 3");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 3)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleE_PowerSlowLevel",
                    4);
                print("Now StyleE Level 4");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }

        if (PowerUpTargetName == 4)
        {
            if (Coins >= 200)
            {
                Coins -= 200;
                PlayerPrefs.SetInt("Coins", Coins);
                PlayerPrefs.SetInt(
                    "PlayerStyleE_PowerSlowLevel",
                    5);
                print("Now StyleE Level 5");
                start_instantiate.GoInstantiate();
                Sound.LevelUpFCN();
                PopUpLevelPic();
            }
            else if (Coins <= 200)
            {
                StartCoroutine(
                    JumpToBuyCrystalPage());
            }
        }
    }

    /// <summary>
    /// Works only on the style A key and uses its own price list: 100 coins for levels 1 and 2, 200
    /// for level 3, and 500 for levels 4 and 5. Every branch requires holding at least 100 coins.
    /// It plays no popup, sound or bar update and never opens the crystal page.
    /// </summary>
    public virtual void Sample()
    {
        Coins = PlayerPrefs.GetInt("Coins");
        PowerUpTargetName =
            PlayerPrefs.GetInt(
                "PlayerStyleA_PowerSlowLevel");
        // Coins is updated inside each branch but PowerUpTargetName is not, so the later ifs still
        // compare against the starting level and only one step is taken per call. For example,
        // level 0 with 300 coins ends at level 1 with 200 coins.
        if (PowerUpTargetName == 0 && Coins >= 100)
        {
            Coins -= 100;
            PlayerPrefs.SetInt("Coins", Coins);
            PlayerPrefs.SetInt(
                "PlayerStyleA_PowerSlowLevel", 1);
            print("Now Level 1");
        }

        if (PowerUpTargetName == 1 && Coins >= 100)
        {
            Coins -= 100;
            PlayerPrefs.SetInt("Coins", Coins);
            PlayerPrefs.SetInt(
                "PlayerStyleA_PowerSlowLevel", 2);
            print("Now Level 2");
        }

        if (PowerUpTargetName == 2 && Coins >= 100)
        {
            Coins -= 200;
            PlayerPrefs.SetInt("Coins", Coins);
            PlayerPrefs.SetInt(
                "PlayerStyleA_PowerSlowLevel", 3);
            print("Now Level 3");
        }

        if (PowerUpTargetName == 3 && Coins >= 100)
        {
            Coins -= 500;
            PlayerPrefs.SetInt("Coins", Coins);
            PlayerPrefs.SetInt(
                "PlayerStyleA_PowerSlowLevel", 4);
            print("Now Level 4");
        }

        if (PowerUpTargetName == 4 && Coins >= 100)
        {
            Coins -= 500;
            PlayerPrefs.SetInt("Coins", Coins);
            PlayerPrefs.SetInt(
                "PlayerStyleA_PowerSlowLevel", 5);
            print("Now Level 5 MAX");
        }
    }
}
