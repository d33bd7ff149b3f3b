/*
 * Plays a burst effect for a result star. While the static Enlarge flag is set, Update shows the
 * texture and grows its scale, and DelayDestroy hides it again about 0.3 seconds later. FadeOut
 * and Fade change the texture's alpha over a few frames.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGameFinishedDisplayStarA_FX : MonoBehaviour
{
	/// <summary>
	/// Static, so one assignment starts the effect on every instance.
	/// </summary>
	public static bool Enlarge;
	/// <summary>
	/// Once this is true ResetScale does nothing, so only an instance's first enlargement starts
	/// from -0.3.
	/// </summary>
	public bool OneTimeOnly;
	
	public void Start ()
	{
		guiTexture.enabled = false;
		transform.localScale = new Vector3((-0.3f), (-0.3f), (0));
		
		if(Screen.height == (320))
		{
			transform.localScale = new Vector3((-0.5f), (-0.8f), (0));
		}
	}
	
	public void Update ()
	{
		if (Enlarge == true) {
			ResetScale();
			guiTexture.enabled = true;
			// Scale grows by 5 units per second; over the 0.3-second window that adds about 1.5,
			// e.g. from -0.3 to roughly 1.2.
			transform.localScale = transform.localScale + new Vector3((5 * Time.deltaTime), (5 * Time.deltaTime), (0));
			// A new DelayDestroy starts on every frame while Enlarge is true; the earliest one to
			// finish ends the growth, and the later ones clear the flag and hide the texture
			// again.
			StartCoroutine(DelayDestroy());	
        }
	}
	
	public void ResetScale ()
	{
        if (OneTimeOnly == false) {
        	transform.localScale = new Vector3((-0.3f), (-0.3f), (0));
			OneTimeOnly = true;
        }
	}
	
	public IEnumerator DelayDestroy ()
	{
		yield return StartCoroutine(Wait.WaitForSecRealtime((0.3f)));
		
		Enlarge = false;
		guiTexture.enabled = false;
	}
	
	public IEnumerator Fade (float startLevel, float endLevel, float duration)
	{
		guiTexture.enabled = true;
		
		float speed = 8f;
		
		float t = 0;
		// t rises by 8 × deltaTime each frame, so the fade lasts about an eighth of a second of
		// frame time.
		while (t < 1f) {
			Color fadeColor = guiTexture.color;
			fadeColor.a = Mathf.Lerp(startLevel, endLevel, t);
			guiTexture.color = fadeColor;
			yield return null;
			t += Time.deltaTime * speed;
		}
    }
	
    public IEnumerator FadeOut ()
    {
        float speed = 5f;
        
        float t = 0;
        // Alpha moves from 0.3 toward 0 over about 0.2 seconds at speed 5; unlike Fade, this does
        // not enable the texture.
        while (t < 1f) {
            Color fadeColor = guiTexture.color;
            fadeColor.a = Mathf.Lerp((0.3f), 0, t);
            guiTexture.color = fadeColor;
            yield return null;
            t += Time.deltaTime * speed;
        }
    }
    
    public void UIOn ()
    {
		guiTexture.enabled = true;
    }
    
    public void UIOff ()
    {
		guiTexture.enabled = false;
    }
}
