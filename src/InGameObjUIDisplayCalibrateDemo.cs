/*
 * Animates a renderer by stepping through five textures forward (Angle01 to Angle05) and then in
 * reverse, over and over, while separate coroutines fade the material alpha. Update and the two
 * pass coroutines share two flags: SwitchTGL picks the next direction, and RunOnceTGL blocks new
 * passes while one is running. Start sets both flags and launches the first fade-in.
 */
using UnityEngine;
using System.Collections;

/*
 * Controller Display Calibration UI Pictures Controller
 * Version: 2013-08-02
 * 
 * - 2013-08-02: Rewrite with Unity 4 standards.
 */

[System.Serializable]
public class InGameObjUIDisplayCalibrateDemo : MonoBehaviour
{
	public Texture2D Angle01;
	public Texture2D Angle02;
	public Texture2D Angle03;
	public Texture2D Angle04;
	public Texture2D Angle05;	
	
	public bool SwitchTGL;
	public bool RunOnceTGL;
	
	// Use this for initialization
	public virtual void  Start (){
		SwitchTGL = true;
		RunOnceTGL = false;
		StartCoroutine(FadeInStyleA());
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// A pass starts only while RunOnceTGL is false. The coroutine sets it to true before its
		// first yield, so the next Update cannot start a second copy.
		if(SwitchTGL == true && RunOnceTGL == false)
		{
			StartCoroutine(MoveDownFCN());
		}
		
		if(SwitchTGL == false && RunOnceTGL == false)
		{
			StartCoroutine(MoveUpFCN());
		}
	}
	
	public virtual IEnumerator  MoveDownFCN (){
		RunOnceTGL = true;
		renderer.material.mainTexture = Angle01;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		renderer.material.mainTexture = Angle02;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		renderer.material.mainTexture = Angle03;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		renderer.material.mainTexture = Angle04;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		renderer.material.mainTexture = Angle05;

		// This holds the last texture before handing off. The four 0.05 steps plus this 1.2 hold
		// make each pass take about 1.4 s. Clearing RunOnceTGL and flipping SwitchTGL then lets
		// the next Update start the opposite pass.
		yield return StartCoroutine (Wait.WaitForSecRealtime(1.2f));
		RunOnceTGL = false;
		SwitchTGL = false;
        yield break;
	}
	
	public virtual IEnumerator  MoveUpFCN (){
		RunOnceTGL = true;
		renderer.material.mainTexture = Angle05;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		renderer.material.mainTexture = Angle04;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));		
		renderer.material.mainTexture = Angle03;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));		
		renderer.material.mainTexture = Angle02;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));		
		renderer.material.mainTexture = Angle01;
		
		yield return StartCoroutine (Wait.WaitForSecRealtime(1.2f));
		RunOnceTGL = false;
		SwitchTGL = true;		
        yield break;
	}
	
	public virtual void  TextureOn (){
		renderer.enabled = true;
	}
	
	public virtual void  TextureOff (){
		renderer.enabled = false;
	}

	public virtual void  Opacity0 (){
		SetAlpha(0f);
	}
	
	public virtual void  Opacity20 (){
		SetAlpha(0.2f);
	}
	
	public virtual void  Opacity50 (){
		SetAlpha(0.5f);
	}
	
	/// <summary>
	/// Ramps alpha from 0 to 1.0 across four waits. It only touches the color, so it runs alongside
	/// the texture passes without conflict.
	/// </summary>
	public virtual IEnumerator  FadeInStyleA (){
		SetAlpha(0f);
		renderer.enabled = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		SetAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		SetAlpha(0.5f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		SetAlpha(0.75f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		SetAlpha(1.0f);
        yield break;
	}
	
	
	public virtual IEnumerator  FadeInStyleB (){
		SetAlpha(0f);
		renderer.enabled = true;
		SetAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		SetAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
        yield break;
	}
	
				
	/// <summary>
	/// Steps alpha down from 0.5 by 0.05 each time. It waits 0.02 for the first five steps and 0.01
	/// for the next four, 0.14 in total. It then hides the renderer, so the final 0.05 is never
	/// seen.
	/// </summary>
	public virtual IEnumerator  FadeOutStarStyle (){
		renderer.enabled = true;
		SetAlpha(0.5f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.45f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.4f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.35f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.25f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.05f);
		renderer.enabled = false;
        yield break;
	}
	
	/// <summary>
	/// Color is a struct, so the changed copy must be written back. Reading renderer.material gives
	/// this renderer its own material instance.
	/// </summary>
	private void  SetAlpha (float alpha){
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
	
	public virtual void  Main (){
	}
}
