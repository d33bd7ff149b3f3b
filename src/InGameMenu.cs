/*
 * Fades a GUI overlay in and out. FadeIn switches on the MenuBk GUITexture, then raises this
 * object's own GUITexture alpha from 0.1 to 0.5 in 0.05 steps, with a 0.01 wait between steps
 * through the Wait helper. FadeOut runs the same nine values in reverse and switches MenuBk off at
 * the end. Start only changes the scale for one screen height, and the two public static fields
 * hold one value each, shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class InGameMenu : MonoBehaviour
{
	/// <summary>
	/// Must be assigned in the inspector; FadeIn and FadeOut switch it on and off but change the
	/// alpha of this object's guiTexture only.
	/// </summary>
	public GUITexture MenuBk;
	/// <summary>
	/// Unity does not serialize static fields, and each holds a single value shared across all
	/// instances.
	/// </summary>
	[NonSerialized]
	public static float GoMeValue;
	[NonSerialized]
	public static bool GamePaused;
	public void Start()
	{
		// The scale is applied only when the screen height is exactly 320 pixels, and its negative
		// x and y also mirror both axes; at any other height the scale set in the scene is kept.
		if (Screen.height == 320) transform.localScale = new Vector3(-1, -1.6f, 0);
	}

	public void Update()
	{}

	/// <summary>
	/// Frame-driven fade toward 0.5 at speed 5, about 0.2 s; unlike FadeIn it does not enable
	/// MenuBk.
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
		// MenuBk is switched on before the first step; alpha then climbs 0.1, 0.15 … 0.5, which is
		// nine writes with eight 0.01 waits.
		MenuBk.enabled = true;
		Color color = guiTexture.color;
		color.a = 0.1f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.15f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.2f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.25f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.3f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.35f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.4f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.45f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.5f;
		guiTexture.color = color;
	}

	public IEnumerator FadeOut()
	{
		Color color = guiTexture.color;
		color.a = 0.5f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.45f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.4f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.35f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.3f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.25f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.2f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.15f;
		guiTexture.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = guiTexture.color;
		color.a = 0.1f;
		guiTexture.color = color;
		// MenuBk is switched off only after the last step at 0.1, so it stays visible for the
		// whole fade; this object's own guiTexture stays enabled at alpha 0.1.
		MenuBk.enabled = false;
	}
}
