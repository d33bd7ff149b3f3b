/*
 * Makes this object pulse by growing or shrinking its X and Y scale. Enlarge picks the direction,
 * and the UpScale and DownScale coroutines flip it after waiting through
 * Wait.WaitForSecRealtime(0.7f).
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class UIPopUpDownBtn : MonoBehaviour
{
    public bool Enlarge;

    public UIPopUpDownBtn()
    {
        // Starts in the growing phase.
        Enlarge = true;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Enlarge)
        {
            // Scaling by deltaTime gives 0.1 scale units per second; Z is left unchanged.
            transform.localScale = transform.localScale + new Vector3(0.1f * Time.deltaTime, 0.1f * Time.deltaTime, 0);
            StartCoroutine(UpScale());
        }
        if (!Enlarge)
        {
            transform.localScale = transform.localScale + new Vector3(-0.1f * Time.deltaTime, -0.1f * Time.deltaTime, 0);
            StartCoroutine(DownScale());
        }
    }

    public virtual IEnumerator UpScale()
    {
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.7f));
        Enlarge = false;
    }

    public virtual IEnumerator DownScale()
    {
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.7f));
        Enlarge = true;
    }

    public virtual void Main()
    {
    }
}
