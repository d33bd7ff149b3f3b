/*
 * Shows a short-lived caution popup that drifts upward while it lives. Start waits 0.2 seconds,
 * plays PopAnimation, waits 0.6 more, then starts FadeOut, which lowers the material alpha step by
 * step and destroys the object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OBJ_PopUpCautionDestroyTimer : MonoBehaviour {


	public virtual IEnumerator Start (){
		yield return new WaitForSeconds (0.2f);
		animation.Play("PopAnimation");
		yield return new WaitForSeconds (0.6f);
		StartCoroutine(FadeOut());
	}
	
	public virtual void Update (){
		// Moves up 0.5 units per second along the object's own y axis, scaled by frame time so the
		// speed does not depend on frame rate.
		transform.Translate (0, 0.5f * Time.deltaTime, 0);
	}
	
	public virtual IEnumerator FadeOut (){
		SetAlpha(1f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.9f);	
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.8f);	
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.7f);	
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.6f);	
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.5f);	
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));		
		SetAlpha(0.4f);	
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.3f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.2f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.1f);
		// Alpha stops at 0.1; the object is destroyed instead of reaching zero.
		Destroy(gameObject);
	}
	
	private void SetAlpha (float alpha){
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
	
}
