/*
 * Shows a restore-completed message once a purchase restore has finished. FixedUpdate polls the
 * saved RemoveAD value and the static InStore_IAP_Restore.RestoreCheck flag. When both are set and
 * no message is running, RestoreCompleteMessage plays a sound through the main camera's
 * Action_InMenu_Seound and fades the renderer in. It then waits on Wait.WaitForSecRealtime(4f) and
 * starts the fade-out. RunOnceTGL blocks a second message while one runs, and clearing
 * RestoreCheck stops the poll from firing again.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class PopUpMessage_IAP_Restore : MonoBehaviour
{
    public Texture2D ENG_RestoreCompleted;
    public Texture2D JPN_RestoreCompleted;
    public Texture2D CHS_RestoreCompleted;
    public Texture2D CHT_RestoreCompleted;
    /// <summary>
    /// True from the start of RestoreCompleteMessage until its final reset.
    /// </summary>
    public bool RunOnceTGL;
    /// <summary>
    /// Last value read from PlayerPrefs key RemoveAD; 1 is the only value that lets the message
    /// start.
    /// </summary>
    public int RemoveAD;

    public void Start()
    {
        this.GetComponent<Renderer>().enabled = false;
        // The renderer starts hidden; in this class only PopUpMessage_IAP_Loading_FCN turns it on.
        RunOnceTGL = false;
    }

    public void FixedUpdate()
    {
        // Read on every physics step; GetInt returns 0 when the key is absent, so with no saved
        // value no message appears.
        RemoveAD = PlayerPrefs.GetInt("RemoveAD");
        // RemoveAD stays 1 after a restore, so RestoreCheck is what ends the repeat: without its
        // reset below, the message would start again as soon as RunOnceTGL clears.
        if (!RunOnceTGL && RemoveAD == 1 && InStore_IAP_Restore.RestoreCheck) StartCoroutine(RestoreCompleteMessage());
    }

    public IEnumerator RestoreCompleteMessage()
    {   
        // Set first so that FixedUpdate calls during the waits below cannot start a second copy.
        RunOnceTGL = true;

        // Needs an object named Action Main Camera carrying Action_InMenu_Seound; if either is
        // missing, the call throws and the coroutine stops with RunOnceTGL still true, which
        // blocks later messages.
        Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
        AudioUpgradeClick.LevelUpFCN();

        // Not awaited, so the fade-in's nine 0.01 pauses run inside the following 4f wait.
        StartCoroutine(PopUpMessage_IAP_Loading_FCN());
        yield return StartCoroutine(Wait.WaitForSecRealtime(4f));
        // Also not awaited, so the flags below are cleared while the fade-out is still stepping.
        StartCoroutine(PopUpMessage_IAP_Loading_Disable_FCN());

        InStore_IAP_Restore.RestoreCheck = false;
        RunOnceTGL = false;
    }

    public IEnumerator PopUpMessage_IAP_Loading_FCN()
    {
        // Ten alpha steps from 0.1 to 1.0, rereading the material colour each time so only alpha
        // changes.
        this.GetComponent<Renderer>().enabled = true;
        Color AA = this.GetComponent<Renderer>().material.color;
        AA.a = 0.1f;
        this.GetComponent<Renderer>().material.color = AA;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color BB = this.GetComponent<Renderer>().material.color;
        BB.a = 0.2f;
        this.GetComponent<Renderer>().material.color = BB;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color CC = this.GetComponent<Renderer>().material.color;
        CC.a = 0.3f;
        this.GetComponent<Renderer>().material.color = CC;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color DD = this.GetComponent<Renderer>().material.color;
        DD.a = 0.4f;
        this.GetComponent<Renderer>().material.color = DD;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color EE = this.GetComponent<Renderer>().material.color;
        EE.a = 0.5f;
        this.GetComponent<Renderer>().material.color = EE;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color FF = this.GetComponent<Renderer>().material.color;
        FF.a = 0.6f;
        this.GetComponent<Renderer>().material.color = FF;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color GG = this.GetComponent<Renderer>().material.color;
        GG.a = 0.7f;
        this.GetComponent<Renderer>().material.color = GG;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color HH = this.GetComponent<Renderer>().material.color;
        HH.a = 0.8f;
        this.GetComponent<Renderer>().material.color = HH;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color II = this.GetComponent<Renderer>().material.color;
        II.a = 0.9f;
        this.GetComponent<Renderer>().material.color = II;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color JJ = this.GetComponent<Renderer>().material.color;
        JJ.a = 1.0f;
        this.GetComponent<Renderer>().material.color = JJ;
    }

    public IEnumerator PopUpMessage_IAP_Loading_Disable_FCN()
    {
        // Reverse steps from 1.0 to 0.1, after which the renderer is hidden instead of reaching
        // alpha 0.
        Color AA = this.GetComponent<Renderer>().material.color;
        AA.a = 1.0f;
        this.GetComponent<Renderer>().material.color = AA;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color BB = this.GetComponent<Renderer>().material.color;
        BB.a = 0.9f;
        this.GetComponent<Renderer>().material.color = BB;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color CC = this.GetComponent<Renderer>().material.color;
        CC.a = 0.8f;
        this.GetComponent<Renderer>().material.color = CC;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color DD = this.GetComponent<Renderer>().material.color;
        DD.a = 0.7f;
        this.GetComponent<Renderer>().material.color = DD;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color EE = this.GetComponent<Renderer>().material.color;
        EE.a = 0.6f;
        this.GetComponent<Renderer>().material.color = EE;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color FF = this.GetComponent<Renderer>().material.color;
        FF.a = 0.5f;
        this.GetComponent<Renderer>().material.color = FF;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color GG = this.GetComponent<Renderer>().material.color;
        GG.a = 0.4f;
        this.GetComponent<Renderer>().material.color = GG;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color HH = this.GetComponent<Renderer>().material.color;
        HH.a = 0.3f;
        this.GetComponent<Renderer>().material.color = HH;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color II = this.GetComponent<Renderer>().material.color;
        II.a = 0.2f;
        this.GetComponent<Renderer>().material.color = II;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        Color JJ = this.GetComponent<Renderer>().material.color;
        JJ.a = 0.1f;
        this.GetComponent<Renderer>().material.color = JJ;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

        this.GetComponent<Renderer>().enabled = false;
    }
}
