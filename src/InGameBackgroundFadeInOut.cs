/*
 * Drives a full-screen cover whose alpha is stepped by coroutines, first to hide the in-game
 * loading screen and later to cover the scene before loading a level or reloading the current one.
 * Start keeps the cover opaque for the loading time, starts the fades of the loading title, the
 * loading progress and the calibration components, and then uncovers the scene. The fade
 * coroutines all set alpha through SetAlpha, in tenths, pausing through the Wait helper between
 * steps. FadeOutAndLoadLevel reads the static NextLevel, so that must be set before it runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGameBackgroundFadeInOut : MonoBehaviour
{
    [System.NonSerialized]
    public static System.String NextLevel;

    #pragma warning disable 1998
    /// <summary>
    /// Runs once when the component starts; the cover is forced opaque first, so nothing behind it
    /// shows during the loading wait.
    /// </summary>
    public virtual IEnumerator Start()
    {
		renderer.enabled = true;
		SetAlpha(1f);

		yield return StartCoroutine(Wait.WaitForSecRealtime(ActionInGameInfoSetup.SYSLevelLoadingTime));
		InGameLoadingTitle FadeOutLoadingTitle = (InGameLoadingTitle)FindObjectOfType(typeof(InGameLoadingTitle));
        // These three coroutines are started without being yielded, so they run alongside the
        // cover's own fade below.
        StartCoroutine(FadeOutLoadingTitle.FadeOut());

        InGameLoadingProgress FadeOutLoadingProgress = (InGameLoadingProgress)FindObjectOfType(typeof(InGameLoadingProgress));
        StartCoroutine(FadeOutLoadingProgress.FadeOut());

        InGameCalibration FadeInCalibrationMode = (InGameCalibration)FindObjectOfType(typeof(InGameCalibration));
        StartCoroutine(FadeInCalibrationMode.FadeInAndActive());

		// Goes from 0.9 to 0.1 in 0.01 steps and never sets alpha 0; the cover is hidden by
		// disabling the renderer afterwards.
		SetAlpha(0.9f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.8f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.7f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.6f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.5f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.4f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.3f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.2f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.1f);
	  	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		renderer.enabled = false;
		
    }


    public virtual void Update()
	{

	}

    
	/// <summary>
	/// Unlike the other fades, this one works on guiTexture and runs on scaled frame time, so with
	/// Time.timeScale at 0 the loop never advances.
	/// </summary>
	public virtual IEnumerator FadeInO(){ //StartCoroutine(～) で呼び出す フェードインさせる
		float speed = 5f;
		float t = 0;
		while (t<1f){
			Color color = guiTexture.color;
			// The alpha only rises to half opacity; at t = 0.4 it is Lerp(0, 0.5, 0.4) = 0.2.
			color.a = Mathf.Lerp (0f, 0.5f, t);
			guiTexture.color = color;
			yield return null;
			// At 60 frames per second t grows by about 0.083 per frame, so the loop ends after
			// about 12 frames (about 0.2 s); the last alpha set is just under 0.5.
			t += Time.deltaTime * speed;
		}
	}


    public virtual IEnumerator FadeIn() //フェードイン
    {
		// The renderer has to be enabled first, since Start and FadeOut leave it disabled.
		renderer.enabled = true;
		SetAlpha(0.1f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.2f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.3f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.4f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.5f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.6f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.7f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.8f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.9f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(1.0f);
    }


    public virtual IEnumerator FadeOut() //フェードアウト
    {
		// Unlike the other fades, this one does not enable the renderer before stepping the alpha.
		SetAlpha(1f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.9f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.8f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.7f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.6f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.5f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.4f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.3f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.2f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.1f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		renderer.enabled = false;
    }
    
    
    /// <summary>
    /// Same ramp as FadeIn, but with 0.015 pauses, and it ends by loading NextLevel.
    /// </summary>
    public virtual IEnumerator FadeOutAndLoadLevel() // フェードアウトの後、シーンを切り替え
    {
		renderer.enabled = true;
		SetAlpha(0.1f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.2f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.3f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.4f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.5f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.6f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.7f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.8f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.9f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(1.0f);
		// AudioListener.volume is a global setting, so it stays at zero after the load unless
		// other code raises it again.
		AudioListener.volume = 0;
		Application.LoadLevel(NextLevel);
    }

    
    public virtual IEnumerator FadeOutRestart()
    {
		renderer.enabled = true;
		SetAlpha(0.1f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.2f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.3f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.4f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.5f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.6f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.7f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.8f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(0.9f);
      	yield return StartCoroutine(Wait.WaitForSecRealtime(0.015f));
		SetAlpha(1.0f);
		// Reloads the current scene by index, which restarts the level from its start.
		Application.LoadLevel(Application.loadedLevel);
		
    }

    private void SetAlpha(float alpha)
    {
		// Color is a struct, so the whole value is read, its alpha is changed, and it is written
		// back; setting .a directly on the property would not compile.
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
    }

             #pragma warning restore 1998
}
