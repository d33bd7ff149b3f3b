/*
 * Shows, hides and sets the alpha of this object's renderer, which starts hidden. Fades are
 * coroutines that must be run with StartCoroutine. They step only the alpha of the material colour
 * through timed waits from Wait.WaitForSecRealtime. Both fade-outs share FadeOutSteps: one then
 * hides the renderer, the other destroys the object.
 */
using UnityEngine;
using System.Collections;

public class InGameObjUIDisplay : MonoBehaviour {

public
void Start () 
{
	// Stays hidden until TextureOn or a fade-in enables it.
	renderer.enabled = false;
}

public
void Update () 
{
}

///// ON/OFF /////
public void TextureOn () { renderer.enabled = true; }
public void TextureOff () { renderer.enabled = false; }

///// OPACITY /////
public void Opacity0 () { 
float opacity = 0;
// Color is a struct, so it is copied, edited and assigned back; setting c.a alone would not reach
// the material.
Color c = renderer.material.color;
c.a = opacity;
renderer.material.color = c;
}
public void Opacity20 () { 
float opacity = 0.2f;
Color c = renderer.material.color;
c.a = opacity;
renderer.material.color = c;
}
public void Opacity50 () { 
float opacity = 0.5f;
Color c = renderer.material.color;
c.a = opacity;
renderer.material.color = c;
}

///// FADE IN/OUT /////
	public IEnumerator FadeInStyleA () {
		// Alpha 0 is replaced by 0.1 before the first yield, so 0 is never drawn; the visible
		// sequence is 0.1, 0.3, 0.5 across two 0.05 waits.
		float opacity = 0;
		Color c = renderer.material.color;
		c.a = opacity;
		renderer.material.color = c;
		renderer.enabled = true;

	//1
		float opacity_1 = 0.1f;
		Color c_1 = renderer.material.color;
		c_1.a = opacity_1;
		renderer.material.color = c_1;

		yield return StartCoroutine (Wait.WaitForSecRealtime(0.05f));
	//2
		float opacity_2 = 0.3f;
		Color c_2 = renderer.material.color;
		c_2.a = opacity_2;
		renderer.material.color = c_2;

		yield return StartCoroutine (Wait.WaitForSecRealtime(0.05f));
	//3
		float opacity_3 = 0.5f;
		Color c_3 = renderer.material.color;
		c_3.a = opacity_3;
		renderer.material.color = c_3;
	}

	/// <summary>
	/// Same as FadeInStyleA but stops one step earlier, leaving alpha at 0.3.
	/// </summary>
	public IEnumerator FadeInStyleB () {
		float opacity = 0;
		Color c = renderer.material.color;
		c.a = opacity;
		renderer.material.color = c;
		renderer.enabled = true;

	//1
		float opacity_1 = 0.1f;
		Color c_1 = renderer.material.color;
		c_1.a = opacity_1;
		renderer.material.color = c_1;

		yield return StartCoroutine (Wait.WaitForSecRealtime(0.05f));
	//2
		float opacity_2 = 0.3f;
		Color c_2 = renderer.material.color;
		c_2.a = opacity_2;
		renderer.material.color = c_2;
	}

	public IEnumerator FadeOutStyleA () {
		yield return StartCoroutine (FadeOutSteps());
		renderer.enabled = false;
	}

	public IEnumerator FadeOutStarStyle () {
		yield return StartCoroutine (FadeOutSteps());
		// The whole GameObject is removed, so nothing on it can be reused after this fade.
		Destroy(gameObject);
	}

	/// <summary>
	/// Ten steps from 0.5 down to 0.05 with no wait before the first; steps 1 to 5 wait 0.02 and
	/// steps 6 to 9 wait 0.01, about 0.14 in all. Alpha ends at 0.05, not 0, so callers hide or
	/// destroy afterwards.
	/// </summary>
	private IEnumerator FadeOutSteps () {
		renderer.enabled = true;
		float[] steps = { 0.5f, 0.45f, 0.4f, 0.35f, 0.3f, 0.25f, 0.2f, 0.15f, 0.1f, 0.05f };
		for (int i = 0; i < steps.Length; i++)
		{
			if (i > 0) yield return StartCoroutine (Wait.WaitForSecRealtime(i <= 5 ? 0.02f : 0.01f));
			Color c = renderer.material.color;
			c.a = steps[i];
			renderer.material.color = c;
		}
	}

}
