using UnityEngine;
using System.Collections;

/// <summary>
/// Full-screen overlay in the form of ScreenEffect_Slow: while its class's static InEffect flag
/// is set the renderer is shown and its alpha pulses between 0 and 0.2 in 0.05 steps, one step
/// every 0.1 real-time seconds; it is hidden when the flag clears.
/// </summary>
[System.Serializable]
public abstract class ScreenEffectA_Overlay : MonoBehaviour
{
	/// <summary>True while a fade coroutine runs, so fades never overlap.</summary>
	public bool RunningToggle;
	/// <summary>1 means the next fade goes up, 2 means down.</summary>
	public int FadeSwitch = 1;

	protected abstract bool Effect { get; set; }

	public void Start ()
	{
		renderer.enabled = false;
		Effect = false;
	}

	public void Update ()
	{
		if (RunningToggle == false && Effect == true) { renderer.enabled = true; StartCoroutine_Auto(Fade()); }
		if (Effect == false) { renderer.enabled = false; }
	}

	public IEnumerator Fade ()
	{
		RunningToggle = true;
		bool up = FadeSwitch == 1;
		for (int step = 0; step <= 4; step++)
		{
			renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0.05f * (up ? step : 4 - step));
			if (step < 4) { yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f)); }
		}
		FadeSwitch = up ? 2 : 1;
		RunningToggle = false;
		Faded(up);
	}

	protected virtual void Faded (bool up) { }
}
