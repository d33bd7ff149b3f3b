/*
 * Shows the caption for the current tutorial step on this object's renderer, using one of four
 * language texture sets chosen by the code stored in PlayerPrefs under "Language". Start reads
 * that code once. Update then polls the static InGameCalibration.TutorialCode every frame and sets
 * the material's main texture to match. Step 3 instead plays a five-frame animation that
 * alternates direction; SwitchTGL holds the next direction and RunOnceTGL marks a running
 * animation, so only one plays at a time. FadeIn and FadeOut ramp the material's alpha in tenths,
 * and nothing in this class starts them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//    InGame顯示教學文字與動態渲染
[System.Serializable]
public class InGameTutorial_Text : MonoBehaviour
{
    public bool ENG;
    /// <summary>
    /// Update shows the ENG step textures _01, _02 and _04 through _13 for the TutorialCode with
    /// the same number, while step 3 is animated from the _03_n frames below.
    /// </summary>
    public Texture2D TutorialText_ENG_01;
    public Texture2D TutorialText_ENG_02;
    public Texture2D TutorialText_ENG_03;
    public Texture2D TutorialText_ENG_04;
    public Texture2D TutorialText_ENG_05;
    public Texture2D TutorialText_ENG_06;
    public Texture2D TutorialText_ENG_07;
    public Texture2D TutorialText_ENG_08;
    public Texture2D TutorialText_ENG_09;
    public Texture2D TutorialText_ENG_10;
    public Texture2D TutorialText_ENG_11;
    public Texture2D TutorialText_ENG_12;
    public Texture2D TutorialText_ENG_13;
    public bool ENG_Add;
    /// <summary>
    /// Five ENG frames for step 3. MoveDownFCN shows them from 1 to 5 and MoveUpFCN from 5 to 1,
    /// and each holds its last frame longer than the others.
    /// </summary>
    public Texture2D TutorialText_ENG_03_1;
    public Texture2D TutorialText_ENG_03_2;
    public Texture2D TutorialText_ENG_03_3;
    public Texture2D TutorialText_ENG_03_4;
    public Texture2D TutorialText_ENG_03_5;

    public bool JPN;
    /// <summary>
    /// Same layout as the ENG set, used when SysLANGUAGE is "JPN".
    /// </summary>
    public Texture2D TutorialText_JPN_01;
    public Texture2D TutorialText_JPN_02;
    public Texture2D TutorialText_JPN_03;
    public Texture2D TutorialText_JPN_04;
    public Texture2D TutorialText_JPN_05;
    public Texture2D TutorialText_JPN_06;
    public Texture2D TutorialText_JPN_07;
    public Texture2D TutorialText_JPN_08;
    public Texture2D TutorialText_JPN_09;
    public Texture2D TutorialText_JPN_10;
    public Texture2D TutorialText_JPN_11;
    public Texture2D TutorialText_JPN_12;
    public Texture2D TutorialText_JPN_13;
    public bool JPN_Add;
    /// <summary>
    /// JPN step-3 frames, played in the same order and with the same timing as the ENG ones.
    /// </summary>
    public Texture2D TutorialText_JPN_03_1;
    public Texture2D TutorialText_JPN_03_2;
    public Texture2D TutorialText_JPN_03_3;
    public Texture2D TutorialText_JPN_03_4;
    public Texture2D TutorialText_JPN_03_5;

    public bool CHS;
    /// <summary>
    /// Same layout as the ENG set, used when SysLANGUAGE is "CHS".
    /// </summary>
    public Texture2D TutorialText_CHS_01;
    public Texture2D TutorialText_CHS_02;
    public Texture2D TutorialText_CHS_03;
    public Texture2D TutorialText_CHS_04;
    public Texture2D TutorialText_CHS_05;
    public Texture2D TutorialText_CHS_06;
    public Texture2D TutorialText_CHS_07;
    public Texture2D TutorialText_CHS_08;
    public Texture2D TutorialText_CHS_09;
    public Texture2D TutorialText_CHS_10;
    public Texture2D TutorialText_CHS_11;
    public Texture2D TutorialText_CHS_12;
    public Texture2D TutorialText_CHS_13;
    public bool CHS_Add;
    /// <summary>
    /// CHS step-3 frames, played in the same order and with the same timing as the ENG ones.
    /// </summary>
    public Texture2D TutorialText_CHS_03_1;
    public Texture2D TutorialText_CHS_03_2;
    public Texture2D TutorialText_CHS_03_3;
    public Texture2D TutorialText_CHS_03_4;
    public Texture2D TutorialText_CHS_03_5;

    public bool CHT;
    /// <summary>
    /// Same layout as the ENG set, used when SysLANGUAGE is "CHT".
    /// </summary>
    public Texture2D TutorialText_CHT_01;
    public Texture2D TutorialText_CHT_02;
    public Texture2D TutorialText_CHT_03;
    public Texture2D TutorialText_CHT_04;
    public Texture2D TutorialText_CHT_05;
    public Texture2D TutorialText_CHT_06;
    public Texture2D TutorialText_CHT_07;
    public Texture2D TutorialText_CHT_08;
    public Texture2D TutorialText_CHT_09;
    public Texture2D TutorialText_CHT_10;
    public Texture2D TutorialText_CHT_11;
    public Texture2D TutorialText_CHT_12;
    public Texture2D TutorialText_CHT_13;
    public bool CHT_Add;
    /// <summary>
    /// CHT step-3 frames, played in the same order and with the same timing as the ENG ones.
    /// </summary>
    public Texture2D TutorialText_CHT_03_1;
    public Texture2D TutorialText_CHT_03_2;
    public Texture2D TutorialText_CHT_03_3;
    public Texture2D TutorialText_CHT_03_4;
    public Texture2D TutorialText_CHT_03_5;

    /// <summary>
    /// Direction of the next step-3 animation: true starts MoveDownFCN and false starts MoveUpFCN.
    /// Each animation flips it when it ends, so back-to-back runs alternate down, up, down. It is
    /// shared by all four languages and keeps its value when the tutorial leaves step 3.
    /// </summary>
    public bool SwitchTGL;
    /// <summary>
    /// True while a step-3 animation coroutine is running. Update starts a new one only while this
    /// is false, which stops the per-frame poll from stacking coroutines that would fight over the
    /// texture.
    /// </summary>
    public bool RunOnceTGL;
    /// <summary>
    /// Language code that picks the texture set. Only "ENG", "JPN", "CHS" and "CHT" are matched.
    /// With any other value Update assigns nothing, and both animation coroutines return without
    /// touching the texture or the toggles.
    /// </summary>
    public string SysLANGUAGE;
    /// <summary>
    /// Runs once before the first Update. Nothing here reads PlayerPrefs again, so a later change
    /// to the stored language does not reach this component through it. The toggles are reset so
    /// the first step-3 animation plays downward and none counts as running.
    /// </summary>
    virtual public void Start()
    {
        // If the key is missing or holds some other code, none of the language branches below will
        // match.
        SysLANGUAGE = PlayerPrefs.GetString("Language");

        SwitchTGL = true;
        RunOnceTGL = false;
    }

    /// <summary>
    /// Runs every frame and reassigns the texture for the current step, so the display follows
    /// TutorialCode without being told that it changed. The tests are separate ifs, but at most one
    /// language and one code can match in a frame. A TutorialCode outside 1 to 13 matches nothing,
    /// and the last texture assigned stays on screen.
    /// </summary>
    virtual public void Update()
    {
        if (SysLANGUAGE == "ENG") {
            // Step 1 also sets Time.timeScale back to 1 on every frame while it is the current
            // step. This overrides any pause or slowed scale set elsewhere for as long as step 1
            // lasts.
            if (InGameCalibration.TutorialCode == 1) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_01; Time.timeScale = 1f; }
            if (InGameCalibration.TutorialCode == 2) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_02; }
            // Example while the code stays 3: one frame starts MoveDownFCN, which ends with both
            // toggles false. The next frame starts MoveUpFCN, which ends with SwitchTGL true, and
            // the cycle repeats until the code changes.
            if (InGameCalibration.TutorialCode == 3)
            {
                // StartCoroutine runs MoveDownFCN at once up to its first wait, and RunOnceTGL is
                // set before that wait. So the test on the next line already sees true, and no
                // second coroutine starts in this frame or in later ones.
                if ((SwitchTGL == true) && (RunOnceTGL == false)) { StartCoroutine(MoveDownFCN()); }
                // This branch is reached only after a downward animation has finished and set
                // SwitchTGL to false.
                if ((SwitchTGL == false) && (RunOnceTGL == false)) { StartCoroutine(MoveUpFCN()); }
            }
            // Codes 4 to 13 map one to one onto the textures _04 to _13 of this language.
            if (InGameCalibration.TutorialCode == 4) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_04; }
            if (InGameCalibration.TutorialCode == 5) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_05; }
            if (InGameCalibration.TutorialCode == 6) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_06; }
            if (InGameCalibration.TutorialCode == 7) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_07; }
            if (InGameCalibration.TutorialCode == 8) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_08; }
            if (InGameCalibration.TutorialCode == 9) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_09; }
            if (InGameCalibration.TutorialCode == 10) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_10; }
            if (InGameCalibration.TutorialCode == 11) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_11; }
            if (InGameCalibration.TutorialCode == 12) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_12; }
            if (InGameCalibration.TutorialCode == 13) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_13; }
        }
        // Same mapping as the ENG branch with the JPN set, including the timeScale reset on step 1
        // and the shared step-3 toggles.
        if (SysLANGUAGE == "JPN") {
            if (InGameCalibration.TutorialCode == 1) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_01; Time.timeScale = 1f; }
            if (InGameCalibration.TutorialCode == 2) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_02; }
            if (InGameCalibration.TutorialCode == 3)
            {
                if ((SwitchTGL == true) && (RunOnceTGL == false)) { StartCoroutine(MoveDownFCN()); }
                if ((SwitchTGL == false) && (RunOnceTGL == false)) { StartCoroutine(MoveUpFCN()); }
            }
            if (InGameCalibration.TutorialCode == 4) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_04; }
            if (InGameCalibration.TutorialCode == 5) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_05; }
            if (InGameCalibration.TutorialCode == 6) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_06; }
            if (InGameCalibration.TutorialCode == 7) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_07; }
            if (InGameCalibration.TutorialCode == 8) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_08; }
            if (InGameCalibration.TutorialCode == 9) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_09; }
            if (InGameCalibration.TutorialCode == 10) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_10; }
            if (InGameCalibration.TutorialCode == 11) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_11; }
            if (InGameCalibration.TutorialCode == 12) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_12; }
            if (InGameCalibration.TutorialCode == 13) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_13; }
        }
        // Same mapping as the ENG branch with the CHS set, including the timeScale reset on step 1
        // and the shared step-3 toggles.
        if (SysLANGUAGE == "CHS")
        {
            if (InGameCalibration.TutorialCode == 1) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_01; Time.timeScale = 1f; }
            if (InGameCalibration.TutorialCode == 2) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_02; }
            if (InGameCalibration.TutorialCode == 3)
            {
                if ((SwitchTGL == true) && (RunOnceTGL == false)) { StartCoroutine(MoveDownFCN()); }
                if ((SwitchTGL == false) && (RunOnceTGL == false)) { StartCoroutine(MoveUpFCN()); }
            }
            if (InGameCalibration.TutorialCode == 4) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_04; }
            if (InGameCalibration.TutorialCode == 5) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_05; }
            if (InGameCalibration.TutorialCode == 6) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_06; }
            if (InGameCalibration.TutorialCode == 7) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_07; }
            if (InGameCalibration.TutorialCode == 8) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_08; }
            if (InGameCalibration.TutorialCode == 9) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_09; }
            if (InGameCalibration.TutorialCode == 10) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_10; }
            if (InGameCalibration.TutorialCode == 11) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_11; }
            if (InGameCalibration.TutorialCode == 12) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_12; }
            if (InGameCalibration.TutorialCode == 13) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_13; }
        }
        // Same mapping as the ENG branch with the CHT set, including the timeScale reset on step 1
        // and the shared step-3 toggles.
        if (SysLANGUAGE == "CHT") {
            if (InGameCalibration.TutorialCode == 1) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_01; Time.timeScale = 1f; }
            if (InGameCalibration.TutorialCode == 2) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_02; }
            if (InGameCalibration.TutorialCode == 3)
            {
                if ((SwitchTGL == true) && (RunOnceTGL == false)) { StartCoroutine(MoveDownFCN()); }
                if ((SwitchTGL == false) && (RunOnceTGL == false)) { StartCoroutine(MoveUpFCN()); }
            }
            if (InGameCalibration.TutorialCode == 4) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_04; }
            if (InGameCalibration.TutorialCode == 5) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_05; }
            if (InGameCalibration.TutorialCode == 6) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_06; }
            if (InGameCalibration.TutorialCode == 7) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_07; }
            if (InGameCalibration.TutorialCode == 8) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_08; }
            if (InGameCalibration.TutorialCode == 9) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_09; }
            if (InGameCalibration.TutorialCode == 10) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_10; }
            if (InGameCalibration.TutorialCode == 11) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_11; }
            if (InGameCalibration.TutorialCode == 12) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_12; }
            if (InGameCalibration.TutorialCode == 13) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_13; }
        }
    }

    /// <summary>
    /// Shows _03_1 to _03_5 in order. Each of the first four gets a 0.05 wait through
    /// Wait.WaitForSecRealtime and the last is held for 1.2, so a full run waits 4 × 0.05 + 1.2 =
    /// 1.4. Every step rechecks TutorialCode. If the tutorial leaves step 3 partway through, the
    /// remaining frames and waits are skipped and do not overwrite the texture Update now sets, but
    /// the toggles are still reset at the end.
    /// </summary>
    public virtual IEnumerator MoveDownFCN()
    {
        if (SysLANGUAGE == "ENG")
        {
            // Set before the first yield so that Update, which started this coroutine
            // synchronously, sees a running animation when it runs its next test.
            RunOnceTGL = true;
            // The frame is assigned before its wait, so it stays on screen for the length of that
            // wait.
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_03_1; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_03_2; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_03_3; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_03_4; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            // The last frame is held 1.2, much longer than the 0.05 steps, so the end pose stays
            // up before MoveUpFCN reverses it.
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_03_5; yield return StartCoroutine(Wait.WaitForSecRealtime(1.2f)); }
            // Cleared only after the last wait, or at once if every remaining step was skipped.
            // Until then Update cannot start another animation, even if the code leaves 3 and
            // comes back.
            RunOnceTGL = false;
            // False sends the next code-3 frame in Update to the MoveUpFCN branch.
            SwitchTGL = false;
        }
        // Same sequence with the JPN frames; the language branches differ only in the texture set
        // they use.
        if (SysLANGUAGE == "JPN")
        {
            RunOnceTGL = true;
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_03_1; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_03_2; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_03_3; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_03_4; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_03_5; yield return StartCoroutine(Wait.WaitForSecRealtime(1.2f)); }
            RunOnceTGL = false;
            SwitchTGL = false;
        }
        // Same sequence with the CHS frames.
        if (SysLANGUAGE == "CHS")
        {
            RunOnceTGL = true;
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_03_1; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_03_2; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_03_3; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_03_4; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_03_5; yield return StartCoroutine(Wait.WaitForSecRealtime(1.2f)); }
            RunOnceTGL = false;
            SwitchTGL = false;
        }
        // Same sequence with the CHT frames.
        if (SysLANGUAGE == "CHT") {
            RunOnceTGL = true;
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_03_1; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_03_2; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_03_3; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_03_4; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_03_5; yield return StartCoroutine(Wait.WaitForSecRealtime(1.2f)); }
            RunOnceTGL = false;
            SwitchTGL = false;
        }
    }

    /// <summary>
    /// Mirror of MoveDownFCN: shows _03_5 back to _03_1 with the same 0.05 waits and a 1.2 hold on
    /// _03_1, then sets SwitchTGL back to true so the next run goes down again. It starts with the
    /// frame MoveDownFCN held last, so the reversal begins from what is already on screen. It uses
    /// the same per-step TutorialCode checks and the same RunOnceTGL guard.
    /// </summary>
    public virtual IEnumerator MoveUpFCN()
    {
        if (SysLANGUAGE == "ENG")
        {
            // Set before the first yield for the same reason as in MoveDownFCN: Update's test on
            // later frames must already see a running animation.
            RunOnceTGL = true;
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_03_5; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_03_4; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_03_3; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_03_2; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            // The hold on _03_1 gives the starting pose the same 1.2 pause the end pose gets in
            // MoveDownFCN.
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_ENG_03_1; yield return StartCoroutine(Wait.WaitForSecRealtime(1.2f)); }
            RunOnceTGL = false;
            // Setting true closes the loop: if the code is still 3, the next Update starts
            // MoveDownFCN again. Each half-swing takes 1.4 of waiting plus the frame before the
            // next start.
            SwitchTGL = true;
        }

        // Same sequence with the JPN frames.
        if (SysLANGUAGE == "JPN")
        {
            RunOnceTGL = true;
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_03_5; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_03_4; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_03_3; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_03_2; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_JPN_03_1; yield return StartCoroutine(Wait.WaitForSecRealtime(1.2f)); }
            RunOnceTGL = false;
            SwitchTGL = true;
        }
        // Same sequence with the CHS frames.
        if (SysLANGUAGE == "CHS")
        {
            RunOnceTGL = true;
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_03_5; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_03_4; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_03_3; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_03_2; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHS_03_1; yield return StartCoroutine(Wait.WaitForSecRealtime(1.2f)); }
            RunOnceTGL = false;
            SwitchTGL = true;
        }
        // Same sequence with the CHT frames.
        if (SysLANGUAGE == "CHT") {
            RunOnceTGL = true;
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_03_5; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_03_4; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_03_3; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_03_2; yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); }
            if (InGameCalibration.TutorialCode == 3) { GetComponent<Renderer>().material.mainTexture = TutorialText_CHT_03_1; yield return StartCoroutine(Wait.WaitForSecRealtime(1.2f)); }
            RunOnceTGL = false;
            SwitchTGL = true;
        }
    }

    /// <summary>
    /// Raises the material's alpha from 0.1 to 1 in steps of 0.1, with a 0.01 wait between steps,
    /// nine waits in all. Red, green and blue are copied from the current color each time, so only
    /// alpha changes. Renderer.enabled is left as it is, so a renderer turned off by FadeOut stays
    /// hidden unless something enables it.
    /// </summary>
    virtual public IEnumerator FadeIn()
    {
        // Renderer.material gives this renderer its own material instance. The alpha change
        // therefore affects only this object, not other users of the same material asset.
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.1f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.2f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.3f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.4f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.5f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.6f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.7f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.8f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.9f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        // Ends at full opacity with no wait after the last step.
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 1f);
    }

    /// <summary>
    /// Sets alpha to 1 first, then steps from 0.9 down to 0.1 with a 0.01 wait after each of the
    /// ten values, and then disables the renderer. Alpha is left at 0.1, not 0. The object
    /// disappears because the renderer is switched off, and turning it back on without FadeIn shows
    /// the text at alpha 0.1.
    /// </summary>
    virtual public IEnumerator FadeOut()
    {
        // Starting from 1 makes the ramp begin at full opacity whatever the alpha was before, for
        // example after a FadeIn that was stopped partway.
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 1f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.9f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.8f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.7f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.6f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.5f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.4f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.3f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.2f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, 0.1f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        // Disabling the renderer hides the object completely, which is why the ramp never reaches
        // alpha 0.
        GetComponent<Renderer>().enabled = false;
    }
}
