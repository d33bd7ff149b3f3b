/*
 * Toggles a UI element between hidden and fully opaque by moving it along the world Y axis and
 * fading its material alpha. Start hides it and parks it at y = -2. FadeInStyleA brings it to y =
 * 2 and ramps alpha up. FadeOutStyleA ramps alpha back down, hides it and returns it to y = -2.
 */
using UnityEngine;
using System.Collections;

/*
 * In-Game UI Display Controller
 * Version: 2013-08-02
 * 
 * - 2013-08-02: Rewrite with Unity 4 standards.
 */

[System.Serializable]
public class InGameObjUIDisplay_FullOpacity : MonoBehaviour
{
	public virtual void  Start (){
		renderer.enabled = false;
		SetPositionY(-2);
	}
	
	public virtual void  Update (){
	}
	
	/// <summary>
	/// The element moves before the renderer is enabled, so it appears only at its shown position.
	/// Alpha then climbs from 0.1 to 1.0 across nine 0.02 waits, about 0.18 s.
	/// </summary>
	public virtual IEnumerator  FadeInStyleA (){
		SetPositionY(2);
		SetAlpha(0f);
		renderer.enabled = true;
		SetAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.4f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.5f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.6f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.7f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.8f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.9f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(1.0f);
        yield break;
	}
	
	
	public virtual IEnumerator  FadeOutStyleA (){
		SetAlpha(1.0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.9f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.8f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.7f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.6f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.5f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.4f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.2f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.1f);
		// The renderer is disabled at the 0.1 step, so that step is never drawn. The element is
		// then parked back at y = -2, ready for the next fade-in.
		renderer.enabled = false;
		SetPositionY(-2);
        yield break;
	}
	
	private void  SetAlpha (float alpha){
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
	
	/// <summary>
	/// Changes only the world y, keeping x and z, by writing a Vector3 copy back to
	/// transform.position.
	/// </summary>
	private void  SetPositionY (float y){
		Vector3 position = transform.position;
		position.y = y;
		transform.position = position;
	}
	
	public virtual void  Main (){
	}
}
