/*
 * Plays a four-image countdown on the object's GUI texture, then fades it out and switches off the
 * calibration UI. Start hides the texture and launches GoCalibrate, which shows CD03, CD02, CD01
 * and CD00 in turn. Each image grows in three quick scale steps, then drops to zero scale for a
 * pause. After the last image it starts FadeOut without waiting for it and calls UIOff on the
 * InGameCalibration component of the object named "Calibration".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CalibrationCountDown : MonoBehaviour
{
	[System.NonSerialized]
	public static bool Calibration;

	[System.NonSerialized]
	public static bool Centered;

	public Texture2D CD03;
	public Texture2D CD02;
	public Texture2D CD01;

	public Texture2D CD00;

	public float NewAngle;

	/// <summary>
	/// This is the fade's length in seconds, not a rate, because FadeOut divides the elapsed time
	/// by it.
	/// </summary>
	public float fadeSpeed = 1.0f;

	public float fadeTimer = 0.0f;

	public virtual void Start()
	{
		// The texture is hidden here, but GoCalibrate turns it back on in its first step.
		guiTexture.enabled = false;
		StartCoroutine(this.GoCalibrate());
	}

	// Update is called once per frame
	public virtual void Update()
	{
	}

	public virtual void StopFunction()
	{
	}

	public virtual IEnumerator GoCalibrate()
	{
		this.guiTexture.enabled = true;
		guiTexture.texture = CD03;
		// Each image grows through scales .03, .05 and .07 with a 0.03-second wait after each,
		// about 0.09 seconds in all, before it drops to zero.
		transform.localScale = new Vector3(.03f, .03f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(.05f, .05f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(.07f, .07f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(0f, 0f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(1));
		guiTexture.texture = CD02;
		transform.localScale = new Vector3(.03f, .03f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(.05f, .05f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(.07f, .07f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(0f, 0f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(1));
		guiTexture.texture = CD01;
		transform.localScale = new Vector3(.03f, .03f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(.05f, .05f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(.07f, .07f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(0f, 0f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(1));
		guiTexture.texture = CD00;
		transform.localScale = new Vector3(.03f, .03f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(.05f, .05f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(.07f, .07f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.03f));
		transform.localScale = new Vector3(0f, 0f, 0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(.3f));
		// FadeOut is not yielded on, so UIOff below runs in the same frame that the fade begins.
		StartCoroutine(this.FadeOut());
		GameObject objA = GameObject.Find("Calibration");
		InGameCalibration objAScript = objA.GetComponent(typeof(InGameCalibration)) as InGameCalibration;
		objAScript.UIOff();
	}

	public virtual IEnumerator FadeOut()
	{
		fadeTimer = 0.0f;
		// With fadeSpeed 1 and 0.5 seconds elapsed, alpha is 0.5; a fadeSpeed of zero or less
		// skips the loop and leaves alpha as it was.
		while (fadeTimer < fadeSpeed)
		{
			float a;
			a = Mathf.Lerp(1.0f, 0.0f, fadeTimer / fadeSpeed);
			Color c;
			c = guiTexture.color;
			c.a = a;
			guiTexture.color = c;
			yield return null;
			// The timer advances after the yield and uses scaled frame time, so the first frame
			// draws at full alpha.
			fadeTimer += Time.deltaTime;
		}
	}
}
