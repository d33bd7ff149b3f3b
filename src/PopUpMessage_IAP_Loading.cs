/*
 * Drives a looping loading indicator on this object's renderer and fades it in and out. Update
 * starts one of three frame coroutines according to the shared TimerCode. Each one swaps the
 * material texture, pauses on Wait.WaitForSecRealtime(0.5f) and moves TimerCode 1→2→3→1.
 * CodeRunning lets only one frame coroutine run at a time. MassageCode picks either the
 * three-texture cycle (1) or one fixed texture (2). PopUpMessage_IAP_Loading_FCN shows the
 * renderer and raises its alpha, while PopUpMessage_IAP_Loading_Disable_FCN lowers the alpha,
 * resets the shared state and hides the renderer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PopUpMessage_IAP_Loading : MonoBehaviour
{
    /// <summary>
    /// Textures 01 to 03 form the animated cycle, and 04 is shown on every step while MassageCode
    /// is 2.
    /// </summary>
    public Texture2D LoadingProgress01;
    public Texture2D LoadingProgress02;
    public Texture2D LoadingProgress03;
    public Texture2D LoadingProgress04;
    [System.NonSerialized]
    static public int TimerCode;
    [System.NonSerialized]
    static public bool CodeRunning;
    [System.NonSerialized]
    static public int MassageCode;

    public void Start()
    {
        // Starts hidden and resets the statics, which otherwise keep whatever an earlier instance
        // left in them.
        this.GetComponent<Renderer>().enabled = false;
        CodeRunning = false;
        MassageCode = 1;
        TimerCode = 1;
    }

    public IEnumerator ShowLoadingFrame01()
    {
        if (!CodeRunning)
        {
            // Set before the yield because StartCoroutine runs this body up to its first yield at
            // once, so the remaining checks in the same Update already see true.
            CodeRunning = true;
            if (MassageCode == 1) this.GetComponent<Renderer>().material.mainTexture = LoadingProgress01;
            if (MassageCode == 2) this.GetComponent<Renderer>().material.mainTexture = LoadingProgress04;
            yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
            // Hands over to frame 02: TimerCode 1 shows 01, then 2 shows 02, 3 shows 03, and back
            // to 1.
            TimerCode = 2;
            CodeRunning = false;
        }
    }

    public IEnumerator ShowLoadingFrame02()
    {
        if (!CodeRunning)
        {
            CodeRunning = true;
            if (MassageCode == 1) this.GetComponent<Renderer>().material.mainTexture = LoadingProgress02;
            if (MassageCode == 2) this.GetComponent<Renderer>().material.mainTexture = LoadingProgress04;
            yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
            TimerCode = 3;
            CodeRunning = false;
        }
    }

    public IEnumerator ShowLoadingFrame03()
    {
        if (!CodeRunning)
        {
            CodeRunning = true;
            if (MassageCode == 1) this.GetComponent<Renderer>().material.mainTexture = LoadingProgress03;
            if (MassageCode == 2) this.GetComponent<Renderer>().material.mainTexture = LoadingProgress04;
            yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
            TimerCode = 1;
            CodeRunning = false;
        }
    }

    public void Update()
    {
        // Runs even while the renderer is disabled, so the texture keeps cycling unseen and a
        // fade-in shows whichever frame is current.
        if (TimerCode == 1 && !CodeRunning) StartCoroutine(ShowLoadingFrame01());
        if (TimerCode == 2 && !CodeRunning) StartCoroutine(ShowLoadingFrame02());
        if (TimerCode == 3 && !CodeRunning) StartCoroutine(ShowLoadingFrame03());
    }

    public IEnumerator PopUpMessage_IAP_Loading_FCN()
    {
        // Fades in over ten steps, alpha 0.1 up to 1.0 with a 0.01 pause between them; each step
        // rereads the material colour, so only alpha changes and RGB is kept.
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
        // Mirrors the fade-in from 1.0 down to 0.1 and ends with one more pause; the renderer is
        // hidden at 0.1 rather than faded to zero.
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

        // Restores the values Start set, back to the three-texture cycle with the guard cleared so
        // Update can start a frame coroutine again; TimerCode is left as it is.
        MassageCode = 1;
        CodeRunning = false;
        this.GetComponent<Renderer>().enabled = false;
    }
}
