/*
 * Fades a screen mask in and out by stepping the alpha of its renderer's material colour in 0.1
 * steps, with one 0.01-second wait coroutine after most steps. Each fade-in first moves the mask
 * to its own fixed height (0.5, 5, 2 or 15), enables the renderer and raises alpha from 0. The
 * matching fade-out lowers alpha to 0, disables the renderer and parks the mask at y = -2, or y =
 * 0 for the premium variant. Fade-outs start from hard-coded values rather than the current alpha,
 * so each should follow its own fade-in, run through StartCoroutine.
 */
using UnityEngine;
using System.Collections;

public class FadeInOutLanguageMask : MonoBehaviour
{
	public static string NextLevel;
	public bool DelayScreen;
	public float DelayScreenTimer;

	public void Update () 
	{
	}

	// Use this for initialization
	public void Start ()
	{
		// Keeps the mask invisible until a fade-in enables the renderer again.
		SetMaskAlpha(0);
		renderer.enabled=false;
	}

	/// <summary>
	/// Color is a struct, so the colour is copied, only its alpha is changed, and the copy is
	/// written back. Assigning to renderer.material.color.a directly would not compile.
	/// </summary>
	void SetMaskAlpha(float alpha)
	{
		Color maskColor = renderer.material.color;
		maskColor.a = alpha;
		renderer.material.color = maskColor;
	}

	/// <summary>
	/// Same copy-modify-assign pattern for the position struct. Only y changes, and x and z stay
	/// where the mask was placed.
	/// </summary>
	void SetMaskHeight(float height)
	{
		Vector3 maskPosition = transform.position;
		maskPosition.y = height;
		transform.position = maskPosition;
	}
	
	/// <summary>
	/// Sets nine alphas from 0 to 0.8, each followed by a wait, so the fade takes at least nine
	/// waits. It ends at 0.8, leaving the mask partly see-through.
	/// </summary>
	public IEnumerator FadeInMask()
	{
		SetMaskHeight(0.5f);
		renderer.enabled=true;
		SetMaskAlpha(0);
        // Yielding the nested coroutine resumes this one only after that coroutine finishes, so
        // the alpha steps run in order.
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.1f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.2f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.4f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.5f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.6f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.7f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.8f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
	}
	
	/// <summary>
	/// Mirrors FadeInMask: nine steps from 0.8 down to 0, each followed by a wait. The mask is
	/// hidden and moved only after the last wait.
	/// </summary>
	public IEnumerator FadeOutMask()
	{
		SetMaskAlpha(0.8f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.7f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.6f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.5f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.4f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.3f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.2f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.1f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		renderer.enabled=false;
		SetMaskHeight(-2);
	}

	/// <summary>
	/// Eleven steps from 0 to 1, each followed by a wait, leaving the mask fully opaque at height
	/// 5.
	/// </summary>
	public IEnumerator FadeInMaskAllBlack()
	{
		SetMaskHeight(5);
        renderer.enabled = true;
        SetMaskAlpha(0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.1f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.2f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.3f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.4f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.5f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.6f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.7f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.8f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.9f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(1f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
	}

	/// <summary>
	/// Starts at 0.9, one step below the opaque end of FadeInMaskAllBlack. It takes ten steps down
	/// to 0 before hiding.
	/// </summary>
	public IEnumerator FadeOutMaskAllBlack()
	{
        SetMaskAlpha(0.9f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.8f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.7f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
        SetMaskAlpha(0.6f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.5f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.4f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.3f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.2f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.1f);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		renderer.enabled=false;
		SetMaskHeight(-2);
	}

	/// <summary>
	/// Five steps from 0 to 0.4. Waits come only between steps, so the coroutine ends as soon as
	/// 0.4 is set.
	/// </summary>
	public IEnumerator IAP_FadeInMask()
	{
		SetMaskHeight(2);
		renderer.enabled=true;
		SetMaskAlpha(0);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.4f);
	}
	
	/// <summary>
	/// After 0.1 there is no wait: alpha 0, hiding and the move to -2 all happen in one frame.
	/// </summary>
	public IEnumerator IAP_FadeOutMask()
	{
		SetMaskAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0);
		renderer.enabled=false;
		SetMaskHeight(-2);
	}

		/// <summary>
		/// Same 0 to 0.4 ramp as IAP_FadeInMask, but at height 15.
		/// </summary>
		public IEnumerator IAP_Premium_FadeInMask()
	{
		SetMaskHeight(15);
		renderer.enabled=true;
		SetMaskAlpha(0);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.4f);
	}
	
	public IEnumerator IAP_Premium_FadeOutMask()
	{
		SetMaskAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetMaskAlpha(0);
		renderer.enabled=false;
		// Unlike the other fade-outs, this one parks the mask at height 0 instead of -2.
		SetMaskHeight(0);
	}


}
