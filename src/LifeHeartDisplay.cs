/*
 * Shows a heart texture for the lives left and runs its own game-over sequence when its life count
 * reaches zero. Its LifeCount and GameOverTag are statics separate from those of InGameLifeCount.
 * Update polls them every frame, swaps in the texture for 1, 2 or 3 lives, and starts a pulse at
 * one life. At zero lives GameOverBlock runs once, and its CloseAllUI coroutine removes the
 * in-game UI and then fades in the fail text and the pause buttons.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LifeHeartDisplay : MonoBehaviour
{
    [NonSerialized]
    public static bool GameOverTag;

    /// <summary>
    /// Begins at 30, so no texture branch matches and the heart keeps its current texture until the
    /// count falls to 3 or below.
    /// </summary>
    [NonSerialized]
    public static int LifeCount = 30;

    /// <summary>
    /// True while a pulse is running, so that Update does not start overlapping HeartBounce
    /// coroutines.
    /// </summary>
    public bool HeartBounceDelay;

    /// <summary>
    /// A static switch shared by all instances that allows the pulse at one life.
    /// </summary>
    [NonSerialized]
    public static bool HeartBounceTag = true;

    public Texture2D Life1;

    public Texture2D Life2;

    public Texture2D Life3;

    public GameObject RemoveOBJ_Pause;

    public GameObject RemoveOBJ_Calibration;

    public GameObject RemoveOBJ_SkillSlowGUI;

    public GameObject RemoveOBJ_SkillFastGUI;

    public GameObject RemoveOBJ_TimerBanner;

    public GameObject ScriptCalling;

    public virtual void Start()
    {
        // Only a screen height of exactly 320 gets this base scale, which matches the scale the
        // 320 pulse returns to.
        if (Screen.height == 320)
        {
            transform.localScale = new Vector3(-0.4f, -0.6f, 0f);
        }
    }

    public virtual void Update()
    {
        // GameOverTag is set inside GameOverBlock, so the sequence fires once even though Update
        // keeps seeing a count of zero or less.
        if (LifeCount <= 0 && !GameOverTag)
        {
            GameOverBlock();
        }
        if (LifeCount == 1)
        {
            guiTexture.texture = Life1;
        }
        if (LifeCount == 2)
        {
            guiTexture.texture = Life2;
        }
        if (LifeCount == 3)
        {
            guiTexture.texture = Life3;
        }
        // Once the count reaches 1, a new pulse starts as soon as the last one clears
        // HeartBounceDelay, so the heart keeps pulsing.
        if (HeartBounceTag && !HeartBounceDelay && LifeCount == 1)
        {
            StartCoroutine_Auto(HeartBounce());
        }
    }

    public virtual IEnumerator HeartBounce()
    {
        HeartBounceDelay = true;
        // Only heights of 320 and 640 animate; at any other height the coroutine clears the flag
        // at once and Update starts it again the next frame.
        if (Screen.height == 320)
        {
            transform.localScale = new Vector3(-0.42f, -0.7f, 0f);
            yield return new WaitForSeconds(0.06f);
            transform.localScale = new Vector3(-0.45f, -0.75f, 0f);
            yield return new WaitForSeconds(0.06f);
            transform.localScale = new Vector3(-0.35f, -0.55f, 0f);
            yield return new WaitForSeconds(0.06f);
            transform.localScale = new Vector3(-0.4f, -0.6f, 0f);
            yield return new WaitForSeconds(0.2f);
        }
        if (Screen.height == 640)
        {
            transform.localScale = new Vector3(0.02f, 0.02f, 0f);
            yield return new WaitForSeconds(0.06f);
            transform.localScale = new Vector3(0.03f, 0.03f, 0f);
            yield return new WaitForSeconds(0.06f);
            transform.localScale = new Vector3(-0.09f, -0.09f, 0f);
            yield return new WaitForSeconds(0.06f);
            transform.localScale = new Vector3(0f, 0f, 0f);
            yield return new WaitForSeconds(0.2f);
        }
        HeartBounceDelay = false;
    }

    public virtual void GameOverBlock()
    {
        transform.position = new Vector3(-40f, 0.168f, 6f);
        ((CubeMotor)ScriptCalling.GetComponent(typeof(CubeMotor))).PositionResetFCN();
        GameOverTag = true;
        CubeMotor.CanMove = false;
        GameObject InGameFailBlock = GameObject.Find("InGameBlock");
        InGameFailBlock.animation.Play("Close");
        StartCoroutine_Auto(CloseAllUI());
    }

    /// <summary>
    /// Everything happens in order: controls off, listed objects destroyed, heart hidden, then
    /// after 1.5 seconds the fail screen fades in.
    /// </summary>
    public virtual IEnumerator CloseAllUI()
    {
        Btn960_Left UIOffA = (Btn960_Left)FindObjectOfType(typeof(Btn960_Left));
        UIOffA.UIOff();
        Btn960_Right UIOffB = (Btn960_Right)FindObjectOfType(typeof(Btn960_Right));
        UIOffB.UIOff();
        Destroy(RemoveOBJ_Pause);
        Destroy(RemoveOBJ_Calibration);
        Destroy(RemoveOBJ_SkillSlowGUI);
        Destroy(RemoveOBJ_SkillFastGUI);
        Destroy(RemoveOBJ_TimerBanner);
        guiTexture.enabled = false;
        CubeMotor.ShowTimeMsg = false;
        yield return new WaitForSeconds(1.5f);
        // These objects are looked up by exact name and used without null checks, so each must
        // exist and be active.
        GameObject objaS = GameObject.Find("InGameFailText_Eng");
        InGameFail InGameFailJS = objaS.GetComponent(typeof(InGameFail)) as InGameFail;
        StartCoroutine_Auto(InGameFailJS.Fade(0f, 1f, 2f));
        GameObject objaX = GameObject.Find("InGamePauseBtn01");
        InGamePause_A objaScriptA = objaX.GetComponent(typeof(InGamePause_A)) as InGamePause_A;
        GameObject objaY = GameObject.Find("InGamePauseBtn02");
        InGamePause_B objaScriptB = objaY.GetComponent(typeof(InGamePause_B)) as InGamePause_B;
        GameObject objaZ = GameObject.Find("InGamePauseBtn03");
        InGamePause_C objaScriptC = objaZ.GetComponent(typeof(InGamePause_C)) as InGamePause_C;
        StartCoroutine_Auto(objaScriptA.BtnFadeIn(0f, 1f, 2f));
        StartCoroutine_Auto(objaScriptB.BtnFadeIn(0f, 1f, 2f));
        StartCoroutine_Auto(objaScriptC.BtnFadeIn(0f, 1f, 2f));
    }

    public virtual void Main()
    {
    }
}
