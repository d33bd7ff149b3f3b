/*
 * Animates this object's local X scale between a narrow and a wide beam, following the static flag
 * ActionInGameInfoSetup.PlayerFocusSlowOn. Update checks the flag every frame and starts a shrink
 * or grow coroutine; each coroutine steps X by 0.2 with short waits, then sets Decreased or
 * Increased so that Update stops restarting it. The fields resizeRoutine and resizeShrinking
 * record the running ramp, so a reversal can stop it, and OnDisable clears that record. Y stays 1
 * and Z is LaserWidth at every step.
 */
using System;
using UnityEngine;

[Serializable]
public class LaserBeamScaler : MonoBehaviour
{
    /// <summary>
    /// LaserDecrease sets this when it finishes and LaserIncrease clears it; Update starts a shrink
    /// only while it is false.
    /// </summary>
    public bool Decreased;

    public bool Increased;

    /// <summary>
    /// This is read again at every step, so a change during a ramp takes effect at the next step.
    /// </summary>
    public float LaserWidth;

    /// <summary>
    /// This is null when no ramp is running, and each coroutine sets it back to null on its last
    /// step.
    /// </summary>
    private Coroutine resizeRoutine;

    /// <summary>
    /// This is true when resizeRoutine is LaserDecrease, and it matters only while resizeRoutine is
    /// not null.
    /// </summary>
    private bool resizeShrinking;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // A ramp is started only when none runs in that direction; a running ramp the other
        // way is stopped first, so one ramp at a time sets the scale.
        if (!ActionInGameInfoSetup.PlayerFocusSlowOn && !Increased && (resizeRoutine == null || resizeShrinking))
        {
            // A stopped ramp leaves the scale at its last step. The new ramp starts from its own
            // first value, so a shrink jumps to 1.8 even if the grow had only reached 0.6.
            if (resizeRoutine != null) StopCoroutine(resizeRoutine);
            resizeShrinking = false;
            resizeRoutine = StartCoroutine_Auto(LaserIncrease());
        }
        if (ActionInGameInfoSetup.PlayerFocusSlowOn && !Decreased && (resizeRoutine == null || !resizeShrinking))
        {
            if (resizeRoutine != null) StopCoroutine(resizeRoutine);
            resizeShrinking = true;
            resizeRoutine = StartCoroutine_Auto(LaserDecrease());
        }
    }

    public virtual void OnDisable()
    {
        // A ramp stopped here never reaches its final step, so neither flag changes; after
        // re-enabling, Update starts that ramp again from its first value.
        if (resizeRoutine != null)
        {
            StopCoroutine(resizeRoutine);
            resizeRoutine = null;
        }
    }

    public virtual System.Collections.IEnumerator LaserDecrease()
    {
        if (!Decreased)
        {
            transform.localScale = new Vector3(1.8f, 1, LaserWidth);
            // Each wait lasts at least one frame, so at 60 fps the eight waits take about eight
            // frames rather than 0.08 s.
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(1.6f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(1.4f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(1.2f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(1f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(0.8f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(0.6f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(0.4f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(0.2f, 1, LaserWidth);
            // The outer if makes a restart after completion do nothing until LaserIncrease clears
            // Decreased.
            Decreased = true;
            Increased = false;
            resizeRoutine = null;
        }
    }

    public virtual System.Collections.IEnumerator LaserIncrease()
    {
        if (!Increased)
        {
            transform.localScale = new Vector3(0.2f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(0.4f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(0.6f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(0.8f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(1f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(1.2f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(1.4f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(1.6f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            transform.localScale = new Vector3(1.8f, 1, LaserWidth);
            yield return new WaitForSeconds(0.01f);
            // The final step jumps from 1.8 to 3.6 with no wait, so the full width is twice the
            // last ramp value.
            transform.localScale = new Vector3(3.6f, 1, LaserWidth);
            Increased = true;
            Decreased = false;
            resizeRoutine = null;
        }
    }

    public virtual void Main()
    {
    }
}
