/*
 * Fades the renderer of its object in and out by stepping the alpha of its material color, and
 * also has a separate frame-driven fade for a guiTexture. Start hides the renderer at alpha 0.
 * FadeIn then shows it and raises the alpha in ten steps to 1, and FadeOut lowers it in ten steps
 * and hides it again. Both stepped fades must be started with StartCoroutine, because each pause
 * inside them is also started with StartCoroutine on this behaviour.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGamePauseBackground : MonoBehaviour {
	
	public void Start (){
		
		// The object starts hidden and at alpha 0, so nothing is drawn until FadeIn enables the
		// renderer.
		renderer.enabled = false;
		float newAlpha = 0;
		// Color is a struct, so this is a copy. Changing its alpha has no effect until it is
		// assigned back to the material.
		Color newColor = renderer.material.color;
		
		newColor.a = newAlpha;
		renderer.material.color = newColor;

	}
	
	public void Update () {
	}

	/// <summary>
	/// Lerps the guiTexture alpha from 0 toward 0.5, with t growing by Time.deltaTime times 5, so
	/// the fade lasts about 0.2 seconds of scaled time. At 60 fps t grows by about 0.083 per frame,
	/// and the last alpha set is at t≈0.917, about 0.46, so 0.5 itself is not reached.
	/// Time.deltaTime follows Time.timeScale, so the loop only ends while the time scale is above
	/// 0.
	/// </summary>
	public IEnumerator FadeInO () {
		float speed = 5.0f;
		float t = 0.0f;
		
		while(t < 1.0f) {
			float newAlpha = Mathf.Lerp(0.0f,0.5f,t);
			Color newColor = guiTexture.color;
			
			newColor.a = newAlpha;
			guiTexture.color = newColor;
			
			yield return null;
			
			t += Time.deltaTime * speed;
		}
	}

    /// <summary>
    /// Enables the renderer and sets the alpha to 0.1, 0.2 and so on up to 1.0. It yields on
    /// Wait.WaitForSecRealtime(0.01f) after every value but the last, giving nine pauses for ten
    /// values. Each step rereads the material color, so only the alpha changes.
    /// </summary>
    public IEnumerator FadeIn () {

    renderer.enabled = true;
    float newAlpha = 0.1f;
    Color newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.2f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.3f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.4f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.5f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.6f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.7f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.8f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.9f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 1.0f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    }

    /// <summary>
    /// Steps the alpha from 1.0 down to 0.1 and pauses after each of the ten values, then turns the
    /// renderer off. The material keeps alpha 0.1, so hiding depends on renderer.enabled. FadeIn
    /// sets the alpha itself before its first pause.
    /// </summary>
    public IEnumerator FadeOut () {

    float newAlpha = 1.0f;
    Color newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.9f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.8f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.7f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.6f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.5f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.4f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.3f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.2f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    newAlpha = 0.1f;
    newColor = renderer.material.color;

    newColor.a = newAlpha ;
    renderer.material.color = newColor;
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

    // Disabling here ends the fade-out; without it the object would stay drawn at alpha 0.1.
    renderer.enabled = false;
    }
}
