/*
 * Fades a title object's renderer material in when it starts, and provides other fade coroutines
 * for outside callers. FadeIn raises alpha in ten 0.1 steps. FadeOut lowers alpha from 1.0 to 0.1,
 * sets three static flags at the midpoint, then hides and destroys the object. FadeOutAndLoadLevel
 * and FadeOutRestart are identical frame-driven fades from 0 toward 1, and FadeInO runs a similar
 * fade on the GUITexture up to 0.5. Each stepped fade waits 0.01 between steps through the Wait
 * helper coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class InGameLoadingTitle : MonoBehaviour
{
	/// <summary>
	/// StartCoroutine runs FadeIn at once up to its first wait, so the title shows at alpha 0.1 in
	/// the first frame.
	/// </summary>
	public void Start() => StartCoroutine(FadeIn());
	public void Update()
	{}

	/// <summary>
	/// Alpha moves from 0 toward 0.5 while t grows by 5 × deltaTime per frame, about 0.2 s. Because
	/// t advances after each write, the last alpha written stays under 0.5.
	/// </summary>
	public IEnumerator FadeInO()
	{
		float speed = 5f;
		float t = 0;
		while (t < 1f)
		{
			Color color = guiTexture.color;
			color.a = Mathf.Lerp(0, 0.5f, t);
			guiTexture.color = color;
			yield return null;
			t += Time.deltaTime * speed;
		}
	}

	public IEnumerator FadeIn()
	{
		renderer.enabled = true;
		// Alpha is set on a copy because Color is a struct; re-reading the material color at each
		// step keeps its RGB.
		Color color = renderer.material.color;
		color.a = 0.1f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.2f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.3f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.4f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.5f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.6f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.7f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.8f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.9f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 1f;
		renderer.material.color = color;
	}

	public IEnumerator FadeOut()
	{
		// Starts at full alpha whatever the current value is, so a FadeOut started before FadeIn
		// finishes jumps to 1.0 and then descends.
		Color color = renderer.material.color;
		color.a = 1f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.9f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.8f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.7f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.6f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.5f;
		renderer.material.color = color;
		// These flags are raised mid-fade, at alpha 0.5, so any code that reads them reacts while
		// the title is still fading; moving them up or down changes that timing.
		CubeMotor.ShowTimeMsg = true;
		BtnItemPotion_Slow.TextOn = true;
		BtnItemPotion_Speed.TextOn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.4f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.3f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.2f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.1f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		// The renderer is hidden before Destroy, which takes effect at the end of the frame.
		renderer.enabled = false;
		UnityEngine.Object.Destroy(gameObject);
	}

	/// <summary>
	/// Enables the renderer and raises alpha from 0 toward 1 over about 0.2 s at speed 5. It loads
	/// no level and does not destroy the object, so the renderer stays on with its last alpha just
	/// under 1.
	/// </summary>
	public IEnumerator FadeOutAndLoadLevel()
	{
		renderer.enabled = true;
		float speed = 5f;
		float t = 0;
		while (t < 1f)
		{
			Color color = renderer.material.color;
			color.a = Mathf.Lerp(0, 1f, t);
			renderer.material.color = color;
			yield return null;
			t += Time.deltaTime * speed;
		}
	}

	/// <summary>
	/// Same fade as FadeOutAndLoadLevel, line for line; a change to one does not carry over to the
	/// other.
	/// </summary>
	public IEnumerator FadeOutRestart()
	{
		renderer.enabled = true;
		float speed = 5f;
		float t = 0;
		while (t < 1f)
		{
			Color color = renderer.material.color;
			color.a = Mathf.Lerp(0, 1f, t);
			renderer.material.color = color;
			yield return null;
			t += Time.deltaTime * speed;
		}
	}
}
