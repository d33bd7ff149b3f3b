/*
 * Shows a looping three-frame animation on this object's renderer and fades that renderer in and
 * out. Start launches FadeIn and sets TimerCode to 1. Update then checks TimerCode every frame and
 * starts the matching Show coroutine. That coroutine swaps the material texture, waits 0.5 through
 * the Wait helper coroutine and moves TimerCode on in the cycle 1→2→3→1. CodeRunning is the shared
 * lock that stops Update from starting a second step while one is still waiting. FadeOut ends the
 * sequence: it hides the renderer, sets ActionInGameInfoSetup.SYSEndingLoading and destroys the
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class InGameLoadingProgress : MonoBehaviour
{
	public Texture2D LoadingProgress01;
	public Texture2D LoadingProgress02;
	public Texture2D LoadingProgress03;
	/// <summary>
	/// Selects the next frame, 1, 2 or 3; any other value makes Update start nothing, so the
	/// current texture stays on screen.
	/// </summary>
	public int TimerCode;
	/// <summary>
	/// True from a Show coroutine's texture swap until its wait ends; it is cleared only after
	/// TimerCode has advanced, so Update sees the new step and a free lock together.
	/// </summary>
	public bool CodeRunning;
	public void Start()
	{
		// StartCoroutine runs FadeIn at once up to its first wait, so the renderer is already
		// enabled at alpha 0.1 before the fields below are set.
		StartCoroutine(FadeIn());
		CodeRunning = false;
		TimerCode = 1;
	}

	public IEnumerator ShowFirstPicture()
	{
		// Repeats the check Update makes, so starting this directly while another step is pending
		// does nothing.
		if (!CodeRunning)
		{
			CodeRunning = true;
			renderer.material.mainTexture = LoadingProgress01;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
			TimerCode = 2;
			CodeRunning = false;
		}
	}

	public IEnumerator ShowSecondPicture()
	{
		if (!CodeRunning)
		{
			CodeRunning = true;
			renderer.material.mainTexture = LoadingProgress02;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
			TimerCode = 3;
			CodeRunning = false;
		}
	}

	public IEnumerator ShowThirdPicture()
	{
		if (!CodeRunning)
		{
			CodeRunning = true;
			renderer.material.mainTexture = LoadingProgress03;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
			TimerCode = 1;
			CodeRunning = false;
		}
	}

	public void Update()
	{
		if (TimerCode == 1 && !CodeRunning) StartCoroutine(ShowFirstPicture());
		if (TimerCode == 2 && !CodeRunning) StartCoroutine(ShowSecondPicture());
		if (TimerCode == 3 && !CodeRunning) StartCoroutine(ShowThirdPicture());
	}

	/// <summary>
	/// Fades the GUITexture alpha from 0 toward 0.5 while t grows by 5 × deltaTime per frame, about
	/// 0.2 s. Alpha is written before t advances, so the last value stays below 0.5: at 60 fps t
	/// steps by about 0.083 and the final write is near Lerp(0, 0.5, 0.917) ≈ 0.46.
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
		// The renderer is enabled first so the fade is visible; alpha then rises in ten steps from
		// 0.1 to 1.0, with a 0.01 wait between steps.
		renderer.enabled = true;
		// Color is a struct, so alpha is changed on a copy that must be written back; re-reading
		// the material color at each step keeps its RGB channels.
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
		// Steps alpha down through 0.8, 0.6, 0.4 and 0.2 with a 0.01 wait between steps, then
		// hides the renderer.
		Color color = renderer.material.color;
		color.a = 0.8f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.6f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.4f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		color = renderer.material.color;
		color.a = 0.2f;
		renderer.material.color = color;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		renderer.enabled = false;
		// Set after the renderer is hidden and just before Destroy, which removes the object at
		// the end of the frame.
		ActionInGameInfoSetup.SYSEndingLoading = true;
		UnityEngine.Object.Destroy(gameObject);
	}
}
