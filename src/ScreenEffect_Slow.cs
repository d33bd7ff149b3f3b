/*
 * Pulses the alpha of this object's renderer material while the shared static InEffect flag is
 * true, and spins the object around its z axis on every physics step. FixedUpdate acts as a
 * scheduler: when no fade is running, it starts one of four coroutines, picked by FadeSwitch for
 * the direction and FadeOpacity for the variant. Each coroutine flips FadeSwitch when it finishes,
 * so the next step starts the opposite fade. RunningToggle stays set for the whole of a coroutine,
 * so only one fade runs at a time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScreenEffect_Slow : MonoBehaviour
{
	/// <summary>
	/// Static, so every instance reads and writes the same value, and Start on any instance resets
	/// it for all of them.
	/// </summary>
	[System.NonSerialized]
	public static bool InEffect;

	/// <summary>
	/// True while a fade coroutine runs; FixedUpdate starts nothing new until the coroutine clears
	/// it.
	/// </summary>
	public bool RunningToggle;
	/// <summary>
	/// 2 selects a fade out and 1 a fade in; any other value starts nothing in FixedUpdate.
	/// </summary>
	public int FadeSwitch;
	/// <summary>
	/// 1 starts FadeIn and 2 starts FadeOut from Start, before InEffect gates anything.
	/// </summary>
	public int ManualStartNum;
	public int RotatingSpeed;
	/// <summary>
	/// 0 picks the fades that peak at 0.2, and 1 picks the fades that peak at 0.15 with 0.3 s
	/// holds; any other value starts nothing.
	/// </summary>
	public int FadeOpacity;
	public bool ManualSetInEffect;
	
	public void Start ()
	{
		renderer.enabled = false;
		InEffect = false;
		if (ManualStartNum == 1) { StartCoroutine_Auto(FadeIn()); }
		if (ManualStartNum == 2) { StartCoroutine_Auto(FadeOut()); }
	}
	
	public void FixedUpdate ()
	{
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so RotatingSpeed is in
		// degrees per second.
		transform.Rotate(0, 0, RotatingSpeed * Time.deltaTime);
		
		if (FadeSwitch == 2 && RunningToggle == false && InEffect == true && FadeOpacity == 0) { renderer.enabled = true; StartCoroutine_Auto(FadeOut()); }
		if (FadeSwitch == 1 && RunningToggle == false && InEffect == true && FadeOpacity == 0) { renderer.enabled = true; StartCoroutine_Auto(FadeIn()); }
		
		if (FadeSwitch == 2 && RunningToggle == false && InEffect == true && FadeOpacity == 1) { renderer.enabled = true; StartCoroutine_Auto(FadeOut1()); }
		if (FadeSwitch == 1 && RunningToggle == false && InEffect == true && FadeOpacity == 1) { renderer.enabled = true; StartCoroutine_Auto(FadeIn1()); }
		
		// Hides the renderer whenever the effect is off; a fade that is already running keeps
		// changing the alpha while hidden.
		if (InEffect == false) { renderer.enabled = false; }
	}
	
	public IEnumerator FadeOut ()
	{
		RunningToggle = true;
		
		// Only the alpha changes, and r, g and b are copied from the current color. The steps are
		// 0.2, 0.15, 0.1, 0.05 and 0, with four 0.1 s pauses, about 0.4 s in all.
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.05f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0);
		
		// Hands over to FadeIn on the next physics step if InEffect is still true, which gives a
		// continuous pulse.
		FadeSwitch = 1;
		RunningToggle = false;
	}

	public IEnumerator FadeIn ()
	{
		RunningToggle = true;
		
		// Rises from 0.05 to 0.2 over three 0.1 s pauses, then sets FadeSwitch to 2 so FadeOut
		// follows.
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.05f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.2f);
		
		FadeSwitch = 2;
		RunningToggle = false;
	}
	
	public IEnumerator FadeOut1 ()
	{
		RunningToggle = true;

		// Same as FadeOut, but it starts at 0.15 and holds fully transparent for 0.3 s before
		// handing over, giving a fainter and slower pulse.
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.05f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		
		FadeSwitch = 1;
		RunningToggle = false;
	}

	public IEnumerator FadeIn1 ()
	{
		RunningToggle = true;
		
		// Starts from 0, climbs to 0.15, and holds 0.3 s at the peak before setting FadeSwitch to
		// 2.
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.05f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		
		FadeSwitch = 2;
		RunningToggle = false;
	}
}
