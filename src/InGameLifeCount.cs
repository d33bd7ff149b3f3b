/*
 * Sets the number of lives at the start of a round and runs the game-over sequence, and keeps one
 * interstitial ad loader object ready in the scene. Start resets the static flags, picks the lives
 * from saved preferences and CubeMotor.GameMode, and then, after a short wait, requests a new
 * loader when none is present. GameOverAction freezes the player, hides the controls, then plays
 * spark, sound, door and vibration effects on fixed delays. It shows an ad on every fourth death,
 * resets the player and fades the menu buttons back in. The ad methods find each other's objects
 * only by scene name, so those names must stay in step.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class InGameLifeCount : MonoBehaviour
{
    /// <summary>
    /// Shared by every instance through the static field; Start overwrites it each time a scene
    /// with this component loads.
    /// </summary>
    [NonSerialized]
    public static int LifeCount;

    public GameObject RemoveOBJ_Pause;

    public GameObject RemoveOBJ_Calibration;

    public GameObject RemoveOBJ_TimerBanner;

    /// <summary>
    /// Copy of the death count saved in PlayerPrefs, so the count survives scene reloads and
    /// restarts of the app.
    /// </summary>
    [NonSerialized]
    public static int PlayerDeathCounter;

    public GameObject FallingBall;

    public GameObject ScriptCalling;

    /// <summary>
    /// Reset to false in Start and set to true when GameOverAction begins, so other code can tell
    /// that the round has ended.
    /// </summary>
    [NonSerialized]
    public static bool GameOverTag;

    public GameObject RequestAdMobInterstitial;

    public GameObject DisplayAdMobInterstitial;

    /// <summary>
    /// Set only when the game-over path actually shows an interstitial; Start clears it for the
    /// next round.
    /// </summary>
    [NonSerialized]
    public static bool GameOverAdOnNoPause;

    public int RemoveAD;

    public int PlayerStyle;

    public int AdMobRepeatCount;

    public int VibrationTGL;

    public int PlayerWatchAdsBonus;

    /// <summary>
    /// Runs as a coroutine, so the ad request below happens half a second after the scene starts
    /// rather than in the same frame.
    /// </summary>
    public virtual IEnumerator Start()
    {
        GameOverTag = false;
        GameOverAdOnNoPause = false;
        PlayerStyle = PlayerPrefs.GetInt("PlayerStyle");
        PlayerWatchAdsBonus = PlayerPrefs.GetInt("PlayerWatchAdsBonus");
        // Later checks override earlier ones: PlayerStyle 2 in GameMode 1 gives 5 lives, GameMode
        // 2 gives 1 life whatever the style, and the watched-ad bonus lifts any mode except 2 to
        // 5.
        LifeCount = 3;
        if (PlayerStyle == 2 || CubeMotor.GameMode == 0)
        {
            LifeCount = 5;
        }
        if (CubeMotor.GameMode == 2)
        {
            LifeCount = 1;
        }
        if (PlayerWatchAdsBonus == 1 && CubeMotor.GameMode != 2)
        {
            LifeCount = 5;
            // The bonus is spent by clearing the preference, so it applies to one round only.
            PlayerPrefs.SetInt("PlayerWatchAdsBonus", 0);
        }
        // The reference is kept after the Destroy below; Unity destroys the object at the end of
        // the frame, and after that the reference tests false, so a new loader is requested.
        GameObject AdMobInterstitialObject = GameObject.Find("LoadingAdMobInterstitial");
        int AdMobReady = PlayerPrefs.GetInt("AdMobReady");
        if (AdMobReady == 0 && AdMobInterstitialObject)
        {
            print("NO INTERNET Remove AdMob Interstitial");
            Destroy(AdMobInterstitialObject);
        }
        // After this wait, a loader that is missing or was just destroyed (AdMobReady 0) leads to
        // a fresh request.
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
        if (!AdMobInterstitialObject)
        {
            RequestAdMobInterstitialFCN();
        }
    }

    public virtual void Update()
    {
    }

    public virtual void RequestAdMobInterstitialFCN()
    {
        print("iOS Loading AdMobInterstitial");
        // Spawned at this object's position and renamed so that Start and
        // DisplayAdMobInterstitialFCN can find it with GameObject.Find.
        GameObject AdMobInterstitialObject = (GameObject)Instantiate(RequestAdMobInterstitial, transform.position, transform.rotation);
        AdMobInterstitialObject.name = "LoadingAdMobInterstitial";
    }

    public virtual void DisplayAdMobInterstitialFCN()
    {
        print("iOS Showing AdMobInterstitial & Removing Interstitial");
        GameObject ShowingAdMobInterstitial = (GameObject)Instantiate(DisplayAdMobInterstitial, transform.position, transform.rotation);
        ShowingAdMobInterstitial.name = "ShowingAdMobInterstitial";
        // The loader is removed after the display object is created, so the next Start requests a
        // new one.
        GameObject AdMobInterstitialObject = GameObject.Find("LoadingAdMobInterstitial");
        if (AdMobInterstitialObject)
        {
            Destroy(AdMobInterstitialObject);
        }
    }

    public virtual IEnumerator GameOverAction()
    {
        // Reads, increments and stores the saved count, for example from 3 to 4, before anything
        // else, so a death is counted even if the sequence stops partway.
        PlayerDeathCounter = PlayerPrefs.GetInt("PlayerDeathCountForAdMobInterstitial");
        PlayerDeathCounter++;
        PlayerPrefs.SetInt("PlayerDeathCountForAdMobInterstitial", PlayerDeathCounter);
        print(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Player DEAD and TRY ", PlayerDeathCounter), " Times"));
        GameOverTag = true;
        CubeMotor.CanMove = false;
        print("GAME OVER and RESET");
        // Started without waiting, so the ball animation runs alongside the rest of this sequence.
        StartCoroutine_Auto(BallFallingAnimation());
        // Both arrow controls must exist in the scene, because their results are used without a
        // null check.
        Btn960_Left UIOffA = (Btn960_Left)FindObjectOfType(typeof(Btn960_Left));
        UIOffA.UIOff();
        Btn960_Right UIOffB = (Btn960_Right)FindObjectOfType(typeof(Btn960_Right));
        UIOffB.UIOff();
        print("Disable BTN");
        // The references are kept because GameObject.Find does not return inactive objects, so
        // these buttons could not be found again to re-enable them.
        GameObject DisableObjA = GameObject.Find("OBJ_UIBtn_BackToMenu");
        GameObject DisableObjB = GameObject.Find("OBJ_UIBtn_Restart");
        GameObject DisableObjC = GameObject.Find("OBJ_UIBtn_NextLevel");
        if (DisableObjA)
        {
            DisableObjA.active = false;
        }
        if (DisableObjB)
        {
            DisableObjB.active = false;
        }
        if (DisableObjC)
        {
            DisableObjC.active = false;
        }
        CubeMotor.ShowTimeMsg = false;
        InGameFinishedDisplayPlayerCoins.ShowGUI = false;
        InGameInstantiateCollideSparkGameOver GameOverSpark = (InGameInstantiateCollideSparkGameOver)GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollideSparkGameOver));
        GameOverSpark.Spark();
        // Gives the spark time to show before the door sounds and the close animation start.
        yield return new WaitForSeconds(0.75f);
        Action_InGameSound AudioPlay01 = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
        StartCoroutine_Auto(AudioPlay01.SoundGameOverCloseDoor01());
        Action_InGameSound AudioPlay02 = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
        StartCoroutine_Auto(AudioPlay02.SoundGameOverCloseDoor02());
        GameObject InGameFailBlock = GameObject.Find("InGameBlock");
        InGameFailBlock.animation.Play("Close");
        StartCoroutine_Auto(VibrateDeviceFCN());
        // After this second delay the door has closed, and only then are the ad and the reset
        // handled.
        yield return new WaitForSeconds(1f);
        int RemoveAD = PlayerPrefs.GetInt("RemoveAD");
        int AdMobReady = PlayerPrefs.GetInt("AdMobReady");
        // With the count at 4 or more, it goes back to 0 whether or not an ad is shown; the ad
        // also needs RemoveAD 0 and AdMobReady 1 in PlayerPrefs.
        if (PlayerDeathCounter >= 4)
        {
            print("RESET Death Count to 0");
            PlayerPrefs.SetInt("PlayerDeathCountForAdMobInterstitial", 0);
            if (RemoveAD == 0 && AdMobReady == 1)
            {
                print("Calling AdMobInterstitial");
                DisplayAdMobInterstitialFCN();
                GameOverAdOnNoPause = true;
            }
        }
        print("Enable BTN");
        // The player is put back in place before the buttons reappear, so a restart starts from a
        // reset position and a reset rigidbody.
        CubeMotor PositionReset = (CubeMotor)GameObject.Find("Action Main Character").GetComponent(typeof(CubeMotor));
        PositionReset.PositionResetFCN();
        PositionReset.RigidbodyResetFCN();
        if (DisableObjA)
        {
            DisableObjA.active = true;
        }
        if (DisableObjB)
        {
            DisableObjB.active = true;
        }
        if (DisableObjC)
        {
            DisableObjC.active = true;
        }
        // Found again by name, which works now because the objects were re-enabled just above.
        GameObject TrunOnBtnReseart = GameObject.Find("OBJ_UIBtn_Restart");
        StartCoroutine_Auto(((InGamePause_A)TrunOnBtnReseart.GetComponent(typeof(InGamePause_A))).BtnOnFadeIn());
        GameObject TrunOnBtnBack = GameObject.Find("OBJ_UIBtn_BackToMenu");
        StartCoroutine_Auto(((InGamePause_C)TrunOnBtnBack.GetComponent(typeof(InGamePause_C))).BtnOnFadeIn());
        GameObject TrunOnBtnNext = GameObject.Find("OBJ_UIBtn_NextLevel");
        StartCoroutine_Auto(((InGamePause_B)TrunOnBtnNext.GetComponent(typeof(InGamePause_B))).BtnOnFadeIn());
        GameObject ShowTitleA = GameObject.Find("OBJ_UI_PauseTitleA");
        StartCoroutine_Auto(((InGameFinishedTitleA)ShowTitleA.GetComponent(typeof(InGameFinishedTitleA))).BtnOnFadeIn());
        ((SceneObjectFollowCamera)ShowTitleA.GetComponent(typeof(SceneObjectFollowCamera))).GameOverPositionFix();
        GameObject ShowTitleB = GameObject.Find("OBJ_UI_PauseTitleB");
        StartCoroutine_Auto(((InGameFinishedTitleB)ShowTitleB.GetComponent(typeof(InGameFinishedTitleB))).BtnOnFadeIn());
        ((SceneObjectFollowCamera)ShowTitleB.GetComponent(typeof(SceneObjectFollowCamera))).GameOverPositionFix();
    }

    /// <summary>
    /// The static CubeMotor.VibrateTGL acts as a lock, so overlapping calls vibrate only once per
    /// 0.75 seconds, and only when the saved Vibration setting is 1.
    /// </summary>
    public virtual IEnumerator VibrateDeviceFCN()
    {
        VibrationTGL = PlayerPrefs.GetInt("Vibration");
        if (!CubeMotor.VibrateTGL && VibrationTGL == 1)
        {
            CubeMotor.VibrateTGL = true;
            Handheld.Vibrate();
            yield return StartCoroutine(Wait.WaitForSecRealtime(0.75f));
            CubeMotor.VibrateTGL = false;
        }
    }

    public virtual IEnumerator BallFallingAnimation()
    {
        int CharacterStylePlayerPrefs = PlayerPrefs.GetInt("PlayerStyle");
        yield return new WaitForSeconds(0.2f);
        // PlayerStyle 5 plays no fall animation, but the ball is still destroyed 0.8 seconds after
        // the start.
        if (CharacterStylePlayerPrefs != 5)
        {
            // FallingBallDirection 1 to 7 picks the matching clip; any other value plays nothing.
            if (InGameCalibration.FallingBallDirection == 1)
            {
                FallingBall.animation.Play("Direction01");
            }
            if (InGameCalibration.FallingBallDirection == 2)
            {
                FallingBall.animation.Play("Direction02");
            }
            if (InGameCalibration.FallingBallDirection == 3)
            {
                FallingBall.animation.Play("Direction03");
            }
            if (InGameCalibration.FallingBallDirection == 4)
            {
                FallingBall.animation.Play("Direction04");
            }
            if (InGameCalibration.FallingBallDirection == 5)
            {
                FallingBall.animation.Play("Direction05");
            }
            if (InGameCalibration.FallingBallDirection == 6)
            {
                FallingBall.animation.Play("Direction06");
            }
            if (InGameCalibration.FallingBallDirection == 7)
            {
                FallingBall.animation.Play("Direction07");
            }
        }
        yield return new WaitForSeconds(0.6f);
        // Removes the ball for the rest of the scene, so its reference is empty after the first
        // game over.
        Destroy(FallingBall);
    }

    public virtual void Main()
    {
    }
}
