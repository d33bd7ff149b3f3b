/*
 * Fades a full-screen GUITexture overlay by stepping its alpha, to reveal a scene when it starts
 * and to cover it before loading another scene or reloading this one. Start lowers the alpha from
 * 0.5 to 0.1, either at once or after a configurable delay, then disables the texture. Partway
 * through, it turns CubeMotor.ShowTimeMsg back on. FadeOutAndLoadLevel and FadeOutRestart raise
 * the alpha from 0.1 to 1.0 and then load a scene. The shared static NextLevel must name the
 * target scene before FadeOutAndLoadLevel runs.
 */
using UnityEngine;
using System.Collections;

// Fade in and out the texture

[System.Serializable]
public class FadeInOut : MonoBehaviour {


	/// <summary>
	/// Static, so one value is shared by every FadeInOut and stays in memory across scene loads;
	/// callers set it before starting FadeOutAndLoadLevel.
	/// </summary>
	[System.NonSerialized]
	public static string NextLevel;
    /// <summary>
    /// When true, Start uses DelayScreenTimer as its first wait instead of 0.01 seconds, holding
    /// the half-transparent overlay on screen longer.
    /// </summary>
    public bool DelayScreen;
    public float DelayScreenTimer;


    public virtual void Awake() {

    }

    public virtual IEnumerator Start () {
	    
		// Cleared before the fade and set true again once the alpha reaches 0.25, so the message
		// appears only during the last part of the fade.
		CubeMotor.ShowTimeMsg = false;
		GetComponent<GUITexture>().enabled = true;
		
		// Immediate branch: nine steps from 0.5 down to 0.1 in 0.05 decrements, each after a 0.01
		// second wait; the alpha never reaches 0 here, so the overlay is removed by disabling it
		// afterwards.
		if(!DelayScreen){
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		// Color is a struct, so the color is copied, its alpha edited and the copy written back;
		// assigning to .color.a on the returned value directly would not compile.
		float a75 =0.5f;
		Color t75 =  GetComponent<GUITexture>().color;
		t75.a =a75;
		GetComponent<GUITexture>().color = t75;
	   	
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a76 =0.45f;
		Color t76 =  GetComponent<GUITexture>().color;
		t76.a =a76;
		GetComponent<GUITexture>().color = t76;
	   	
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a77 =0.4f;
		Color t77 =  GetComponent<GUITexture>().color;
		t77.a =a77;
		GetComponent<GUITexture>().color = t77;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a78 =0.35f;
		Color t78 =  GetComponent<GUITexture>().color;
		t78.a =a78;
		GetComponent<GUITexture>().color = t78;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a79 =0.3f;
		Color t79 =  GetComponent<GUITexture>().color;
		t79.a =a79;
		GetComponent<GUITexture>().color = t79;
	   	


		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			CubeMotor.ShowTimeMsg = true;
		float a80 =0.25f;
		Color t80 =  GetComponent<GUITexture>().color;
		t80.a =a80;
		GetComponent<GUITexture>().color = t80;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a81 =0.2f;
		Color t81 =  GetComponent<GUITexture>().color;
		t81.a =a81;
		GetComponent<GUITexture>().color = t81;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a82 =0.15f;
		Color t82 =  GetComponent<GUITexture>().color;
		t82.a =a82;
		GetComponent<GUITexture>().color = t82;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a83 =0.1f;
		Color t83 =  GetComponent<GUITexture>().color;
		t83.a =a83;
		GetComponent<GUITexture>().color = t83;
	   	


	   	}

		// Delayed branch: the same nine alpha steps, but the first wait lasts DelayScreenTimer
		// seconds, e.g. 2 means the overlay stays at full opacity for 2 seconds before dropping to
		// 0.5.
		if(DelayScreen){
		yield return StartCoroutine(Wait.WaitForSecRealtime(DelayScreenTimer));

		float a80 =0.5f;
		Color t80 =  GetComponent<GUITexture>().color;
		t80.a =a80;
		GetComponent<GUITexture>().color = t80;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a81 =0.45f;
		Color t81 =  GetComponent<GUITexture>().color;
		t81.a =a81;
		GetComponent<GUITexture>().color = t81;
		
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a82 =0.4f;
		Color t82 =  GetComponent<GUITexture>().color;
		t82.a =a82;
		GetComponent<GUITexture>().color = t82;
		
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a83 =0.35f;
		Color t83 =  GetComponent<GUITexture>().color;
		t83.a =a83;
		GetComponent<GUITexture>().color = t83;
		
		
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a84 =0.3f;
		Color t84 =  GetComponent<GUITexture>().color;
		t84.a =a84;
		GetComponent<GUITexture>().color = t84;
		
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		// Same point as the immediate branch: the message returns when the alpha is set to 0.25.
		CubeMotor.ShowTimeMsg = true;
		
		float a85 =0.25f;
		Color t85 =  GetComponent<GUITexture>().color;
		t85.a =a85;
		GetComponent<GUITexture>().color = t85;
		
		
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a86 =0.2f;
		Color t86 =  GetComponent<GUITexture>().color;
		t86.a =a86;
		GetComponent<GUITexture>().color = t86;
		
		
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a87 =0.15f;
		Color t87 =  GetComponent<GUITexture>().color;
		t87.a =a87;
		GetComponent<GUITexture>().color = t87;
		
		
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a88 =0.1f;
		Color t88 =  GetComponent<GUITexture>().color;
		t88.a =a88;
		GetComponent<GUITexture>().color = t88;
		
		
		
		
	}

		// Disabling the texture hides the remaining 0.1 alpha at once, ending either branch with
		// no overlay.
		GetComponent<GUITexture>().enabled = false;
		

		
		
    }
	
	public virtual void Update () {
	
	}
	
	
	/// <summary>
	/// Time-based alternative to the stepped fade: t grows by deltaTime times 2 each frame, so
	/// alpha goes from 0.5 toward 0 over about half a second of scaled time, e.g. t = 0.25 gives
	/// 0.375. While Time.timeScale is 0, t does not grow and the loop keeps running.
	/// </summary>
	public virtual IEnumerator FadeIn() {
		float speed = 2.0f;
		float t = 0;
 		while ( t < 1.0 ) {
 		
 
 		
 	      float a=Mathf.Lerp(0.5f,0.0f,t);
	Color t1 =  GetComponent<GUITexture>().color;
	t1.a =a;
	GetComponent<GUITexture>().color = t1;
 			// The frame is yielded before t advances, so the first frame shows alpha 0.5; the last
 			// value drawn is set just before t reaches 1 and stays slightly above 0 until the
 			// texture is disabled.
 			yield return null;
			
 			t += Time.deltaTime * speed;
 		}
		
		GetComponent<GUITexture>().enabled = false;
 
 		}
		
		

	
	/// <summary>
	/// The overlay is enabled first so the ramp is visible; alpha then rises from 0.1 to 1.0 in ten
	/// 0.1 steps, each after a 0.01 second wait, and the scene changes only once the screen is
	/// fully covered.
	/// </summary>
	public virtual IEnumerator FadeOutAndLoadLevel() {
	GetComponent<GUITexture>().enabled = true;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		
		float a1 =0.1f;
		Color t1 =  GetComponent<GUITexture>().color;
		t1.a =a1;
		GetComponent<GUITexture>().color = t1;
	   	
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a2 =0.2f;
		Color t2 =  GetComponent<GUITexture>().color;
		t2.a =a2;
		GetComponent<GUITexture>().color = t2;
	   	
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a3 =0.3f;
		Color t3 =  GetComponent<GUITexture>().color;
		t3.a =a3;
		GetComponent<GUITexture>().color = t3;
	   	
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a4 =0.4f;
		Color t4 =  GetComponent<GUITexture>().color;
		t4.a =a4;
		GetComponent<GUITexture>().color = t4;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a5 =0.5f;
		Color t5 =  GetComponent<GUITexture>().color;
		t5.a =a5;
		GetComponent<GUITexture>().color = t5;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a6 =0.6f;
		Color t6 =  GetComponent<GUITexture>().color;
		t6.a =a6;
		GetComponent<GUITexture>().color = t6;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a7 =0.7f;
		Color t7 =  GetComponent<GUITexture>().color;
		t7.a =a7;
		GetComponent<GUITexture>().color = t7;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a8 =0.8f;
		Color t8 =  GetComponent<GUITexture>().color;
		t8.a =a8;
		GetComponent<GUITexture>().color = t8;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a9 =0.9f;
		Color t9 =  GetComponent<GUITexture>().color;
		t9.a =a9;
		GetComponent<GUITexture>().color = t9;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a =1.0f;
		Color t =  GetComponent<GUITexture>().color;
		t.a =a;
		GetComponent<GUITexture>().color = t;
			
// PlayerPrefs.GetInt returns 0 when the key was never saved, so an unset Music setting takes the
// same path as a stored 0.
int Music = PlayerPrefs.GetInt("Music");


if(Music==0)
{
// For the three menu scenes only, the object named "Action Main Camera" is destroyed before
// loading; other targets keep it.
if(NextLevel=="Menu_Home"||NextLevel=="Menu_Store"||NextLevel=="Menu_Level"){
GameObject	DetectMenuCamera = GameObject.Find("Action Main Camera");
	Destroy(DetectMenuCamera);
}
}


Application.LoadLevel(NextLevel);
        	}
			
	/// <summary>
	/// Same 0.1 to 1.0 ramp as FadeOutAndLoadLevel, but it ignores NextLevel and the Music check.
	/// </summary>
	public virtual IEnumerator FadeOutRestart() {
	GetComponent<GUITexture>().enabled = true;


		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		
		float a1 =0.1f;
		Color t1 =  GetComponent<GUITexture>().color;
		t1.a =a1;
		GetComponent<GUITexture>().color = t1;
	   	
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a2 =0.2f;
		Color t2 =  GetComponent<GUITexture>().color;
		t2.a =a2;
		GetComponent<GUITexture>().color = t2;
	   	
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a3 =0.3f;
		Color t3 =  GetComponent<GUITexture>().color;
		t3.a =a3;
		GetComponent<GUITexture>().color = t3;
	   	
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a4 =0.4f;
		Color t4 =  GetComponent<GUITexture>().color;
		t4.a =a4;
		GetComponent<GUITexture>().color = t4;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a5 =0.5f;
		Color t5 =  GetComponent<GUITexture>().color;
		t5.a =a5;
		GetComponent<GUITexture>().color = t5;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a6 =0.6f;
		Color t6 =  GetComponent<GUITexture>().color;
		t6.a =a6;
		GetComponent<GUITexture>().color = t6;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a7 =0.7f;
		Color t7 =  GetComponent<GUITexture>().color;
		t7.a =a7;
		GetComponent<GUITexture>().color = t7;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a8 =0.8f;
		Color t8 =  GetComponent<GUITexture>().color;
		t8.a =a8;
		GetComponent<GUITexture>().color = t8;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a9 =0.9f;
		Color t9 =  GetComponent<GUITexture>().color;
		t9.a =a9;
		GetComponent<GUITexture>().color = t9;
	   	

		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float a =1.0f;
		Color t =  GetComponent<GUITexture>().color;
		t.a =a;
		GetComponent<GUITexture>().color = t;
		
		
		// Reloads the current scene by its build index.
		Application.LoadLevel (Application.loadedLevel);
		}
		
		}
