/*
 * An in-game button reacts to a click on its tagged collider while the game is paused, finished or
 * over. Depending on state and the saved "RemoveAD" value, it shows a one-time pop-up, jumps to
 * the store scene, spawns a purchase prefab, or loads the next level. Update does the raycast and
 * the touch-delay gate, then hands off to DoSomething. Most of the work is resetting static flags
 * on other game classes before starting InGameBackgroundFadeInOut's fade-and-load coroutine. The
 * renderer starts hidden until BtnOn or BtnOnFadeIn shows it.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class StoreButton : MonoBehaviour
{
    /// <summary>
    /// Set once this instance has triggered the pop-up, so later clicks on the same button skip
    /// that branch.
    /// </summary>
    public bool PopMessageAlready;
    public string TargetPageNumberName;
    [NonSerialized]
    public static string NextLevel;
    public Texture2D BtnTextureStore;
    public Texture2D BtnTextureNoAds_ENG;
    public Texture2D BtnTextureNoAds_JPN;
    public Texture2D BtnTextureNext;
    public string TargetObjTag;
    public bool showMsg;
    /// <summary>
    /// Cached "RemoveAD" pref: 1 picks the store texture and store branch, 0 picks the purchase
    /// branch, and any other value matches neither.
    /// </summary>
    public int RemoveAD;
    public string OptionPopMesssageNamePrefs;
    public GameObject IAP_Prefab_Object;
    /// <summary>
    /// Turned on when the purchase prefab is spawned; it starts the PlayerPrefs polling in
    /// FixedUpdate and is not cleared again here.
    /// </summary>
    public bool IAP_RefreshBTNTGL;
    public int RefreshBTN;

    public virtual void Start()
    {
        IAP_RefreshBTNTGL = false;
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes the purchase
        // branch.
        RemoveAD = PlayerPrefs.GetInt("RemoveAD");
        GetComponent<Renderer>().enabled = false;
        OptionPopMesssageNamePrefs = PlayerPrefs.GetString(ActionInGameInfoSetup.OptionPopMesssageNamePrefs);
        // Only a value of 1 swaps the texture; otherwise the material keeps the texture it already
        // had.
        if (RemoveAD == 1)
            GetComponent<Renderer>().material.mainTexture = BtnTextureStore;
    }

    public virtual void FixedUpdate()
    {
        // Polls every physics step after a purchase prefab appears; refreshing RemoveAD here lets
        // the next click take the store branch instead of spawning another prefab.
        if (IAP_RefreshBTNTGL)
        {
            RemoveAD = PlayerPrefs.GetInt("RemoveAD");
            RefreshBTN = PlayerPrefs.GetInt("RefreshBTN");
            if (RefreshBTN == 1)
            {
                GetComponent<Renderer>().material.mainTexture = BtnTextureStore;
            }
        }
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit = new RaycastHit();
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Only the first collider within 100 units counts, so another collider in front of the
            // button blocks the click.
            if (Physics.Raycast(ray, out hit, 100.0f))
            {
                GameObject hitGameObject = hit.collider.gameObject;
                if (hitGameObject.tag == TargetObjTag)
                {
                    // The shared TouchDelayBtn flag debounces clicks. The delay coroutine runs on
                    // this component, and it starts even when the state check below then rejects
                    // the click.
                    if (!ActionInGameInfoSetup.TouchDelayBtn)
                    {
                        var InGameInfo = (ActionInGameInfoSetup)FindObjectOfType(typeof(ActionInGameInfoSetup));
                        StartCoroutine(InGameInfo.TouchDelayFCN());
                        // Clicks during normal play do nothing; only paused, finished or game-over
                        // states reach DoSomething.
                        if (InGameBtn_Pause.GamePaused || InGameFinishedTrigger.GameFinished || InGameLifeCount.GameOverTag)
                        {
                            // Needs an object named "Main Camera" carrying Action_InGameSound.
                            var SE_sound = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
                            SE_sound.SoundClick();
                            DoSomething();
                        }

                    }
                }
            }
        }
    }

    public virtual void BtnOn()
    {
        GetComponent<Renderer>().enabled = true;
    }

    /// <summary>
    /// Steps alpha from 0 to 1 in 0.1 increments with ten 0.03 s waits, about 0.3 s of scaled time.
    /// Alpha is zeroed before the renderer is enabled so the button does not flash at full opacity.
    /// </summary>
    public virtual IEnumerator BtnOnFadeIn()
    {
        var c1 = GetComponent<Renderer>().material.color;
        c1.a = 0;
        GetComponent<Renderer>().material.color = c1;
        GetComponent<Renderer>().enabled = true;
        yield return new WaitForSeconds(0.03f);

        var c2 = GetComponent<Renderer>().material.color;
        c2.a = 0.1f;
        GetComponent<Renderer>().material.color = c2;
        yield return new WaitForSeconds(0.03f);

        var c3 = GetComponent<Renderer>().material.color;
        c3.a = 0.2f;
        GetComponent<Renderer>().material.color = c3;
        yield return new WaitForSeconds(0.03f);

        var c4 = GetComponent<Renderer>().material.color;
        c4.a = 0.3f;
        GetComponent<Renderer>().material.color = c4;
        yield return new WaitForSeconds(0.03f);

        var c5 = GetComponent<Renderer>().material.color;
        c5.a = 0.4f;
        GetComponent<Renderer>().material.color = c5;
        yield return new WaitForSeconds(0.03f);

        var c6 = GetComponent<Renderer>().material.color;
        c6.a = 0.5f;
        GetComponent<Renderer>().material.color = c6;
        yield return new WaitForSeconds(0.03f);

        var c7 = GetComponent<Renderer>().material.color;
        c7.a = 0.6f;
        GetComponent<Renderer>().material.color = c7;
        yield return new WaitForSeconds(0.03f);

        var c8 = GetComponent<Renderer>().material.color;
        c8.a = 0.7f;
        GetComponent<Renderer>().material.color = c8;
        yield return new WaitForSeconds(0.03f);

        var c9 = GetComponent<Renderer>().material.color;
        c9.a = 0.8f;
        GetComponent<Renderer>().material.color = c9;
        yield return new WaitForSeconds(0.03f);

        var c10 = GetComponent<Renderer>().material.color;
        c10.a = 0.9f;
        GetComponent<Renderer>().material.color = c10;
        yield return new WaitForSeconds(0.03f);

        var c11 = GetComponent<Renderer>().material.color;
        c11.a = 1f;
        GetComponent<Renderer>().material.color = c11;
    }

    public virtual void NextLevelTexture()
    {
        GetComponent<Renderer>().material.mainTexture = BtnTextureNext;
    }

    public virtual void BtnOff()
    {
        GetComponent<Renderer>().enabled = false;
    }

    /// <summary>
    /// The four branches are separate ifs checked in order, so their order matters: the pop-up
    /// branch runs before the finish branch re-reads MessageOn. The store and purchase branches
    /// exclude each other through RemoveAD 1 versus 0.
    /// </summary>
    public virtual void DoSomething()
    {
        if (InGameFinishedTrigger.GameFinished && ActionInGameInfoSetup.PopMessage && OptionPopMesssageNamePrefs == string.Empty && !PopMessageAlready)
        {
            print("POP UP MESSAGE");
            PopMessageAlready = true;
            // Writing a value under the pref key means a later Start reads a non-empty string, so
            // the pop-up is not offered again; within this instance PopMessageAlready does that
            // job, as the cached field is not re-read.
            PlayerPrefs.SetString(ActionInGameInfoSetup.OptionPopMesssageNamePrefs, "LevelPlayed");
            InGameFinishedDisplayPlayerCoins.ShowGUI = false;
            InGameFinishedDisplayBeatTime.LvTimeMsg = false;
            InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
            InGameFinishedDisplayNewCoins.ShowGUI = false;
            var TriggerPopMSG = (PopUpMessage)FindObjectOfType(typeof(PopUpMessage));
            TriggerPopMSG.PopUpMessageFCN();
        }

        if (!InGameFinishedTrigger.GameFinished && !ActionInGameInfoSetup.MessageOn && RemoveAD == 1)
        {
            print("GAME OVER and GO TO STORE");

            //Shop Number must set here too
            PlayerPrefs.SetInt("JumpFromGame", 1);
            // Both prefs are written before the scene load begins.
            PlayerPrefs.SetInt(TargetPageNumberName, 1);
            InGameFinishedDisplayStageNumber.CodeOn = false;
            InGameFinishedDisplayPlayerCoins.ShowGUI = false;
            InGameFinishedDisplayStarA_FX.Enlarge = false;
            InGameFinishedDisplayStarB_FX.Enlarge = false;
            InGameFinishedDisplayStarC_FX.Enlarge = false;
            InGameMenu.GamePaused = false;
            InGameBtn_Pause.GamePaused = false;
            InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
            InGameFinishedDisplayBeatTime.LvTimeMsg = false;
            InGameBtn_Pause.LockPaused = false;
            InGameFinishedTrigger.GameFinished = false;
            CubeMotor.CanMove = false;
            // Lives go back to 3 here, which the finish branch does not do.
            InGameLifeCount.LifeCount = 3;
            CubeMotor.ShowTimeMsg = false;
            BtnCalibrate.ResetDelay = true;
            // A time scale of 0 would stall WaitForSeconds-based coroutines, so normal speed is
            // restored before the fade starts.
            Time.timeScale = 1;
            // The static destination must be set before the coroutine starts, since the fade reads
            // it from there.
            InGameBackgroundFadeInOut.NextLevel = "Menu_Store";
            var FadeInOutPara = (InGameBackgroundFadeInOut)FindObjectOfType(typeof(InGameBackgroundFadeInOut));
            // The coroutine is started on this component, so it keeps running only while this
            // object stays active.
            StartCoroutine(FadeInOutPara.FadeOutAndLoadLevel());
        }

        if (!InGameFinishedTrigger.GameFinished && !ActionInGameInfoSetup.MessageOn && RemoveAD == 0)
        {
            print("BUY REMOVE ADS");
            // Spawned at the button's own position and rotation; apart from the touch delay,
            // repeated clicks can spawn more copies until RemoveAD changes.
            var IAP = (GameObject)Instantiate(IAP_Prefab_Object, transform.position, transform.rotation);
            IAP_RefreshBTNTGL = true;
        }

        if (InGameFinishedTrigger.GameFinished && !ActionInGameInfoSetup.MessageOn)
        {
            print("LOADING NEXT LEVEL" + ActionInGameInfoSetup.SYSNextLevel);
            if (InGameFinishedTrigger.HitGoal)
            {
                // Lower times are better and 0 means no record yet. For example, with a stored
                // 42.5 and a new 38.1 the new time is saved; with a new 45 the old record stays.
                if (ActionInGameInfoSetup.LevelLastTimeRecord == 0 || ActionInGameInfoSetup.LevelLastTimeRecord > InGameFinishedDisplayRecordTime.NewTimeRecord)
                {
                    //NEW RECORD OK : Save NEW TIME RECORD to PlayerPrefs
                    print("NEW RECORD OK : Save NEW TIME RECORD to PlayerPrefs");
                    ActionInGameInfoSetup.LevelLastTimeRecord = InGameFinishedDisplayRecordTime.NewTimeRecord;
                    // Needs an object named "Action Game Information" carrying
                    // ActionInGameInfoSetup.
                    var InGameInfo = (ActionInGameInfoSetup)GameObject.Find("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup));
                    InGameInfo.Save_RecordTime();
                }
            }

            InGameFinishedDisplayStageNumber.CodeOn = false;
            InGameFinishedDisplayStarA_FX.Enlarge = false;
            InGameFinishedDisplayStarB_FX.Enlarge = false;
            InGameFinishedDisplayStarC_FX.Enlarge = false;
            InGameMenu.GamePaused = false;
            InGameBtn_Pause.GamePaused = false;
            InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
            InGameFinishedDisplayBeatTime.LvTimeMsg = false;
            InGameBtn_Pause.LockPaused = false;
            InGameFinishedTrigger.GameFinished = false;
            BtnCalibrate.ResetDelay = true;
            InGameFinishedDisplayPlayerCoins.ShowGUI = false;
            InGameFinishedDisplayNewCoins.ShowGUI = false;
            // Unlike the store branch, this branch clears GameOverTag but leaves LifeCount and the
            // CubeMotor flags alone.
            InGameLifeCount.GameOverTag = false;
            Time.timeScale = 1;
            InGameBackgroundFadeInOut.NextLevel = ActionInGameInfoSetup.SYSNextLevel;
            var FadeInOutPara = (InGameBackgroundFadeInOut)FindObjectOfType(typeof(InGameBackgroundFadeInOut));
            StartCoroutine(FadeInOutPara.FadeOutAndLoadLevel());
        }
    }

    public virtual void OnGUI()
    {
        // Fixed screen rectangle with a literal label, shown only while showMsg is set.
        if (showMsg)
            GUI.Label(new Rect(15, 70, 200, 100), "To Store");
    }

    /// <summary>
    /// Fades the GUITexture, not the Renderer. t rises by deltaTime/duration, so with a duration of
    /// 0.5 at 60 fps it takes about 30 frames. The first pass always runs at t = 0, and the last
    /// alpha set can stop just short of endLevel.
    /// </summary>
    public virtual IEnumerator BtnFadeIn(float startLevel, float endLevel, float duration)
    {
        GetComponent<GUITexture>().enabled = true;

        float speed = 1.0f / duration;
        for (var t = 0.0f; t < 1.0f; t += Time.deltaTime * speed)
        {
            var alpha = Mathf.Lerp(startLevel, endLevel, t);
            var color = GetComponent<GUITexture>().color;
            color.a = alpha;
            GetComponent<GUITexture>().color = color;
            yield return null;
        }
    }

    /// <summary>
    /// Does the same resets and load as DoSomething's finish branch, but with no state check and no
    /// record save.
    /// </summary>
    public virtual void GoToNextLevel()
    {
        print("Going to next Level > " + ActionInGameInfoSetup.SYSNextLevel);
        InGameFinishedDisplayStageNumber.CodeOn = false;
        InGameFinishedDisplayStarA_FX.Enlarge = false;
        InGameFinishedDisplayStarB_FX.Enlarge = false;
        InGameFinishedDisplayStarC_FX.Enlarge = false;
        InGameMenu.GamePaused = false;
        InGameBtn_Pause.GamePaused = false;
        InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
        InGameFinishedDisplayBeatTime.LvTimeMsg = false;
        InGameBtn_Pause.LockPaused = false;
        InGameFinishedTrigger.GameFinished = false;
        BtnCalibrate.ResetDelay = true;
        InGameFinishedDisplayPlayerCoins.ShowGUI = false;
        InGameFinishedDisplayNewCoins.ShowGUI = false;
        InGameLifeCount.GameOverTag = false;
        Time.timeScale = 1;
        InGameBackgroundFadeInOut.NextLevel = ActionInGameInfoSetup.SYSNextLevel;
        var FadeInOutPara = (InGameBackgroundFadeInOut)FindObjectOfType(typeof(InGameBackgroundFadeInOut));
        StartCoroutine(FadeInOutPara.FadeOutAndLoadLevel());
    }
}
