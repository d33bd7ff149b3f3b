using System;
using UnityEngine;

[Serializable]
public class LaserBeamScaler : MonoBehaviour
{
    public bool Decreased;

    public bool Increased;

    public float LaserWidth;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Exactly one of these two calls runs each frame. A coroutine is started every frame, but
        // its guard flag is set only after the final step. So while a ramp is still running, each
        // new frame starts another copy from its first value.
        if (!ActionInGameInfoSetup.PlayerFocusSlowOn) StartCoroutine_Auto(LaserIncrease());
        if (ActionInGameInfoSetup.PlayerFocusSlowOn) StartCoroutine_Auto(LaserDecrease());
    }

    /// <summary>
    /// Steps the x scale down from 1.8 to 0.2 in 0.2 steps, with 8 waits between them. Each wait
    /// lasts at least one frame, so the ramp takes about 8 frames.
    /// </summary>
    public virtual System.Collections.IEnumerator LaserDecrease()
    {
        if (!Decreased)
        {
            // The ramp starts at 1.8, not at the 3.6 that LaserIncrease ends on, so the first step
            // halves the x scale at once.
            transform.localScale = new Vector3(1.8f, 1, LaserWidth);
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
            // Both flags change together, so each direction runs at most once until the other
            // direction has finished.
            Decreased = true;
            Increased = false;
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
            // The last step doubles 1.8 to 3.6 with no wait in between.
            transform.localScale = new Vector3(3.6f, 1, LaserWidth);
            Increased = true;
            Decreased = false;
        }
    }

    public virtual void Main()
    {
    }
}
