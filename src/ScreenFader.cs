/*
 * Fades a full-screen GUITexture overlay in when a scene starts and out before a level loads.
 * Start steps alpha down from 0.5 to 0.1 in 0.05 steps, turns CubeMotor.ShowTimeMsg on partway
 * through, then hides the overlay. FadeIn lerps alpha from 0.5 to 0 instead. The two fade-out
 * coroutines lerp alpha from 0 to 1 and then load NextLevel or reload the current level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScreenFader : MonoBehaviour {

	[System.NonSerialized]
	public static string NextLevel;
	
	/// <summary>
	/// When true, Start holds the first 0.5 alpha step for DelayScreenTimer seconds instead of
	/// 0.01.
	/// </summary>
	public 		bool			DelayScreen;
	public		float			DelayScreenTimer;
	
	public void Awake() {
	}
	
	public IEnumerator Start () {
		// Stays off until the fade has reached alpha 0.3.
		CubeMotor.ShowTimeMsg = false;
		guiTexture.enabled = true;
		
		Color col;
		
		if(!DelayScreen)
		{
			col = guiTexture.color;		col.a = 0.5f;		guiTexture.color = col;
			// Each step waits on a real-time helper rather than a frame count.
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.45f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.4f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.35f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.3f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			CubeMotor.ShowTimeMsg = true;
			col = guiTexture.color;		col.a = 0.25f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.2f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.15f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.1f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		}
		
		if(DelayScreen)
		{
			col = guiTexture.color;		col.a = 0.5f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(DelayScreenTimer));
			col = guiTexture.color;		col.a = 0.45f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.4f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.35f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.3f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			CubeMotor.ShowTimeMsg = true;
			col = guiTexture.color;		col.a = 0.25f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.2f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.15f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			col = guiTexture.color;		col.a = 0.1f;		guiTexture.color = col;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		}

		// The stepping stops at alpha 0.1, not 0, so disabling the texture removes the last tint.
		guiTexture.enabled = false;	
	}
	
	public void Update () {

	}

	public IEnumerator FadeIn () {

		float speed = 2;
		float t = 0;
		// At speed 2, t reaches 1 after about 0.5 s of Time.deltaTime, which follows the time
		// scale, unlike Start's real-time waits.
		while(t<1.0)
		{
			float a = Mathf.Lerp(0.5f,0,t);
			Color		col		= guiTexture.color;			col.a 				= a;					 	guiTexture.color 				= col;
			
			yield return null;			
			
			t += Time.deltaTime * speed;
		}

		guiTexture.enabled = false;
	}
	
	public IEnumerator FadeOutAndLoadLevel () {
		guiTexture.enabled = true;				
		float speed = 5;
		float t = 0;
		// At speed 5 this takes about 0.2 s. The loop exits once t passes 1, so the last alpha
		// written can be below 1.
		while(t<1.0)
		{
			float a = Mathf.Lerp(0,1,t);
			Color		col		= guiTexture.color;			col.a 				= a;					 	guiTexture.color 				= col;
			yield return null;			
			t += Time.deltaTime * speed;
		}

		Application.LoadLevel(NextLevel);
	}
		
	public IEnumerator FadeOutRestart () {
		guiTexture.enabled = true;				
		float speed = 5;
		float t = 0;
		while(t<1.0)
		{
			float a = Mathf.Lerp(0,1,t);
			Color		col		= guiTexture.color;			col.a 				= a;					 	guiTexture.color 				= col;
			yield return null;			
			t += Time.deltaTime * speed;
		}

		// Reloads the current scene by its index.
		Application.LoadLevel(Application.loadedLevel);
	}
}
