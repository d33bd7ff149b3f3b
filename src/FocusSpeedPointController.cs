/*
 * Drives a 0 to 36 gauge drawn on this object's GUITexture and turns the left in-game button off
 * or on to match it. Update polls the static PowerOn flag and PowerUpSlowNum count. Guarded by
 * Interval, it starts at most one timed coroutine at a time. While PowerOn is set, the count drops
 * by one every 0.333 seconds, and reaching zero runs DisableBtn. The wait while PowerOn is clear
 * changes nothing, so within this class only FullFadeIn raises the count. DisableBtn and Shock arm
 * RecoverMode, and Update re-enables the button once the count is 1 or more.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FocusSpeedPointController : MonoBehaviour
{
    /// <summary>
    /// Set while a NumIncrease or NumDecrease wait is running; Update starts neither coroutine
    /// until it clears, so the gauge moves at most one step per wait.
    /// </summary>
    public bool Interval;
    /// <summary>
    /// Armed when DisableBtn or Shock empties the gauge; Update clears it after turning the button
    /// back on, so recovery runs once per emptying.
    /// </summary>
    public bool RecoverMode;
    
    /// <summary>
    /// Static, so it is shared by every instance and readable from other classes; true makes Update
    /// drain the gauge, false lets it idle.
    /// </summary>
    [System.NonSerialized]
    public static bool PowerOn;
    
    /// <summary>
    /// Gauge count shared by every instance of this class and separate from SpeedPointController's
    /// field of the same name. UISwitch draws only 0 to 36; the other values used here (-1 from
    /// DisableBtn, -3 from Shock, 99 during FullFadeIn) leave the current texture on screen.
    /// </summary>
    [System.NonSerialized]
    public static int PowerUpSlowNum;
    /// <summary>
    /// Gauge frames: UISwitch shows SpeedPointNN when PowerUpSlowNum equals NN, and SpeedPoint00
    /// doubles as the empty frame that DisableBtn and Shock set directly.
    /// </summary>
    public Texture2D SpeedPoint00;
    public Texture2D SpeedPoint01;
    public Texture2D SpeedPoint02;
    public Texture2D SpeedPoint03;
    public Texture2D SpeedPoint04;
    public Texture2D SpeedPoint05;
    public Texture2D SpeedPoint06;
    public Texture2D SpeedPoint07;
    public Texture2D SpeedPoint08;
    public Texture2D SpeedPoint09;
    public Texture2D SpeedPoint10;
    public Texture2D SpeedPoint11;
    public Texture2D SpeedPoint12;
    public Texture2D SpeedPoint13;
    public Texture2D SpeedPoint14;
    public Texture2D SpeedPoint15;
    public Texture2D SpeedPoint16;
    public Texture2D SpeedPoint17;
    public Texture2D SpeedPoint18;
    public Texture2D SpeedPoint19;
    public Texture2D SpeedPoint20;
    public Texture2D SpeedPoint21;
    public Texture2D SpeedPoint22;
    public Texture2D SpeedPoint23;
    public Texture2D SpeedPoint24;
    public Texture2D SpeedPoint25;
    public Texture2D SpeedPoint26;
    public Texture2D SpeedPoint27;
    public Texture2D SpeedPoint28;
    public Texture2D SpeedPoint29;
    public Texture2D SpeedPoint30;
    public Texture2D SpeedPoint31;
    public Texture2D SpeedPoint32;
    public Texture2D SpeedPoint33;
    public Texture2D SpeedPoint34;
    public Texture2D SpeedPoint35;
    public Texture2D SpeedPoint36;
    /// <summary>
    /// Frames FullFadeIn plays in order before the gauge settles on SpeedPoint36.
    /// </summary>
    public Texture2D FadeIn01;
    public Texture2D FadeIn02;
    public Texture2D FadeIn03;
    public Texture2D FadeIn04;
    public Texture2D FadeIn05;
    public Texture2D FadeIn06;
    public Texture2D FadeIn07;
    public Texture2D FadeIn08;
    public Texture2D FadeIn09;
    /// <summary>
    /// Seconds each NumIncrease wait lasts; it only paces how often Update re-checks while PowerOn
    /// is clear. Being a WaitForSeconds, it runs on scaled time and is stretched or shrunk by
    /// Time.timeScale.
    /// </summary>
    public float FocusSlowPointRecoverScale;

    public virtual void Start()
    {
        // DisableBtn below sets RecoverMode again, so the gauge starts at -1 with the button
        // disabled and recovery armed.
        RecoverMode = false;
        GetComponent<GUITexture>().texture = SpeedPoint00;
        DisableBtn();
    }

    public virtual void Update()
    {
        // StartCoroutine runs a coroutine up to its first yield at once, so Interval is already
        // true before the next check; this keeps an increase and a decrease from both starting in
        // one frame.
        if (!PowerOn && !Interval)
            StartCoroutine(NumIncrease());
        
        if (PowerOn && !Interval)
            StartCoroutine(NumDecrease());
        
        // Checked after the tick so a count raised this frame is seen at once; besides re-enabling
        // the button it resets Btn960_Left.BtnTrigger.
        if (RecoverMode && PowerUpSlowNum >= 1)
        {
            GameObject.Find("InGameBtn_Left").GetComponent<Btn960_Left>().enabled = true;
            BtnGui_Left.BtnTOG = 1;
            Btn960_Left.BtnTrigger = false;
            
            RecoverMode = false;
        }
        
        // Runs last so the texture reflects any count change made earlier in this frame.
        UISwitch();
    }

    /// <summary>
    /// Sets the count to 99 first, so UISwitch, which ignores values above 36, does not overwrite
    /// the fade frames. Each of the nine frames holds for 0.03 seconds through
    /// Wait.WaitForSecRealtime, about 0.27 seconds in all, and then the count becomes 36, the full
    /// frame. Since 99 is at least 1, an armed RecoverMode fires on the next Update, before the
    /// fade ends.
    /// </summary>
    public virtual IEnumerator FullFadeIn()
    {
        PowerUpSlowNum = 99;

        GetComponent<GUITexture>().texture = FadeIn01;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
        GetComponent<GUITexture>().texture = FadeIn02;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
        GetComponent<GUITexture>().texture = FadeIn03;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
        GetComponent<GUITexture>().texture = FadeIn04;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
        GetComponent<GUITexture>().texture = FadeIn05;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
        GetComponent<GUITexture>().texture = FadeIn06;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
        GetComponent<GUITexture>().texture = FadeIn07;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
        GetComponent<GUITexture>().texture = FadeIn08;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
        GetComponent<GUITexture>().texture = FadeIn09;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));

        PowerUpSlowNum = 36;
    }

    /// <summary>
    /// Holds Interval for FocusSlowPointRecoverScale seconds without touching PowerUpSlowNum, so
    /// while PowerOn is clear Update only waits in steps of that length.
    /// </summary>
    public virtual IEnumerator NumIncrease()
    {
        Interval = true;
        yield return new WaitForSeconds(FocusSlowPointRecoverScale);
        Interval = false;
    }

    /// <summary>
    /// One drain step: the count falls by one but not below zero, and on reaching zero DisableBtn
    /// sets it to -1 and clears PowerOn, ending the drain. Example: from 2, steps 0.333 seconds
    /// apart give 1, then 0, which empties the gauge. A negative count is left unchanged and does
    /// not call DisableBtn.
    /// </summary>
    public virtual IEnumerator NumDecrease()
    {
        Interval = true;
        
        if (PowerUpSlowNum > 0)
            PowerUpSlowNum--;
        
        if (PowerUpSlowNum == 0)
            DisableBtn();
        yield return new WaitForSeconds(0.333f);
        Interval = false;
    }

    /// <summary>
    /// Applies the same button, camera, background-fade and rotation shutdown as DisableBtn but
    /// leaves the count, texture and RecoverMode alone. After one second of scaled time it turns
    /// the button back on with BtnTOG 1. Unlike the Update recovery, it does not reset
    /// Btn960_Left.BtnTrigger.
    /// </summary>
    public virtual IEnumerator DisableBtnTimer()
    {
        GameObject.Find("InGameBtn_Left").GetComponent<Btn960_Left>().enabled = false;
        BtnGui_Left.BtnTOG = 3;
        BackgroundFadeBlack.FadeIn = false;
        InGameCameraMovement.CamMoving = 5;
        PowerOn = false;
        RotateMe.rSpeed = 100;
        yield return new WaitForSeconds(1f);
        GameObject.Find("InGameBtn_Left").GetComponent<Btn960_Left>().enabled = true;
        BtnGui_Left.BtnTOG = 1;
    }

    /// <summary>
    /// Empties the gauge. The value -1 is outside UISwitch's range, so SpeedPoint00 is set here
    /// directly and stays until the count reaches a drawn value. Clearing PowerOn stops the drain,
    /// and RecoverMode arms the re-enable in Update.
    /// </summary>
    public virtual void DisableBtn()
    {
        PowerUpSlowNum = -1;
        GetComponent<GUITexture>().texture = SpeedPoint00;
        // GameObject.Find returns only active objects, so InGameBtn_Left must be active or
        // GetComponent is called on null and throws.
        GameObject.Find("InGameBtn_Left").GetComponent<Btn960_Left>().enabled = false;
        BtnGui_Left.BtnTOG = 3;
        BackgroundFadeBlack.FadeIn = false;
        InGameCameraMovement.CamMoving = 5;
        PowerOn = false;
        RotateMe.rSpeed = 100;
        
        RecoverMode = true;
    }

    /// <summary>
    /// Same shutdown as DisableBtn but leaves the count at -3; within this class the count stays
    /// there until FullFadeIn sets a new value.
    /// </summary>
    public virtual void Shock()
    {
        PowerUpSlowNum = -3;
        GetComponent<GUITexture>().texture = SpeedPoint00;
        GameObject.Find("InGameBtn_Left").GetComponent<Btn960_Left>().enabled = false;
        BtnGui_Left.BtnTOG = 3;
        BackgroundFadeBlack.FadeIn = false;
        InGameCameraMovement.CamMoving = 5;
        PowerOn = false;
        RotateMe.rSpeed = 100;
        RecoverMode = true;
    }

    /// <summary>
    /// Shows or hides only the gauge texture; the count, timers and button handling keep running
    /// while it is hidden.
    /// </summary>
    public virtual void UIOn()
    {
        GetComponent<GUITexture>().enabled = true;
    }

    public virtual void UIOff()
    {
        GetComponent<GUITexture>().enabled = false;
    }

    public virtual void OnGUI()
    {
    }

    /// <summary>
    /// Maps the count to a frame with one check per value from 0 to 36. Any other value matches
    /// none and keeps the current texture, which is what preserves the textures DisableBtn, Shock
    /// and FullFadeIn set themselves.
    /// </summary>
    public virtual void UISwitch()
    {
        if (PowerUpSlowNum == 0)
            GetComponent<GUITexture>().texture = SpeedPoint00;
        if (PowerUpSlowNum == 1)
            GetComponent<GUITexture>().texture = SpeedPoint01;
        if (PowerUpSlowNum == 2)
            GetComponent<GUITexture>().texture = SpeedPoint02;
        if (PowerUpSlowNum == 3)
            GetComponent<GUITexture>().texture = SpeedPoint03;
        if (PowerUpSlowNum == 4)
            GetComponent<GUITexture>().texture = SpeedPoint04;
        if (PowerUpSlowNum == 5)
            GetComponent<GUITexture>().texture = SpeedPoint05;
        if (PowerUpSlowNum == 6)
            GetComponent<GUITexture>().texture = SpeedPoint06;
        if (PowerUpSlowNum == 7)
            GetComponent<GUITexture>().texture = SpeedPoint07;
        if (PowerUpSlowNum == 8)
            GetComponent<GUITexture>().texture = SpeedPoint08;
        if (PowerUpSlowNum == 9)
            GetComponent<GUITexture>().texture = SpeedPoint09;
        if (PowerUpSlowNum == 10)
            GetComponent<GUITexture>().texture = SpeedPoint10;
        if (PowerUpSlowNum == 11)
            GetComponent<GUITexture>().texture = SpeedPoint11;
        if (PowerUpSlowNum == 12)
            GetComponent<GUITexture>().texture = SpeedPoint12;
        if (PowerUpSlowNum == 13)
            GetComponent<GUITexture>().texture = SpeedPoint13;
        if (PowerUpSlowNum == 14)
            GetComponent<GUITexture>().texture = SpeedPoint14;
        if (PowerUpSlowNum == 15)
            GetComponent<GUITexture>().texture = SpeedPoint15;
        if (PowerUpSlowNum == 16)
            GetComponent<GUITexture>().texture = SpeedPoint16;
        if (PowerUpSlowNum == 17)
            GetComponent<GUITexture>().texture = SpeedPoint17;
        if (PowerUpSlowNum == 18)
            GetComponent<GUITexture>().texture = SpeedPoint18;
        if (PowerUpSlowNum == 19)
            GetComponent<GUITexture>().texture = SpeedPoint19;
        if (PowerUpSlowNum == 20)
            GetComponent<GUITexture>().texture = SpeedPoint20;
        if (PowerUpSlowNum == 21)
            GetComponent<GUITexture>().texture = SpeedPoint21;
        if (PowerUpSlowNum == 22)
            GetComponent<GUITexture>().texture = SpeedPoint22;
        if (PowerUpSlowNum == 23)
            GetComponent<GUITexture>().texture = SpeedPoint23;
        if (PowerUpSlowNum == 24)
            GetComponent<GUITexture>().texture = SpeedPoint24;
        if (PowerUpSlowNum == 25)
            GetComponent<GUITexture>().texture = SpeedPoint25;
        if (PowerUpSlowNum == 26)
            GetComponent<GUITexture>().texture = SpeedPoint26;
        if (PowerUpSlowNum == 27)
            GetComponent<GUITexture>().texture = SpeedPoint27;
        if (PowerUpSlowNum == 28)
            GetComponent<GUITexture>().texture = SpeedPoint28;
        if (PowerUpSlowNum == 29)
            GetComponent<GUITexture>().texture = SpeedPoint29;
        if (PowerUpSlowNum == 30)
            GetComponent<GUITexture>().texture = SpeedPoint30;
        if (PowerUpSlowNum == 31)
            GetComponent<GUITexture>().texture = SpeedPoint31;
        if (PowerUpSlowNum == 32)
            GetComponent<GUITexture>().texture = SpeedPoint32;
        if (PowerUpSlowNum == 33)
            GetComponent<GUITexture>().texture = SpeedPoint33;
        if (PowerUpSlowNum == 34)
            GetComponent<GUITexture>().texture = SpeedPoint34;
        if (PowerUpSlowNum == 35)
            GetComponent<GUITexture>().texture = SpeedPoint35;
        if (PowerUpSlowNum == 36)
            GetComponent<GUITexture>().texture = SpeedPoint36;
    }

    public virtual void Main()
    {
    }
}
