/*
 * Shows the popup board and, through PopUpMessageFCN, brings up its text and the OK and Later
 * buttons together. PopUpMessageFCN sets the camera-follow flags for the button and message,
 * enables each renderer, plays PopAnimation on all four objects and sets
 * ActionInGameInfoSetup.MessageOn, which PopUpButton requires before reacting to clicks. The board
 * starts hidden in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PopUpMessage : MonoBehaviour {


	public string TargetObjTag ;

	public virtual void  Start (){
		renderer.enabled = false;
	}
	
	public virtual void  Update (){
		
		if (Input.GetMouseButtonDown (0)) {   
			RaycastHit hit;
			hit  = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast (ray, out hit, 100)) {
				GameObject hitObj = hit.collider.gameObject;
				if (hitObj.tag == TargetObjTag) {
				}
			}
		}
	
	}
	
	public virtual void  PopUpMessageFCN (){
		SceneObjectFollowCameraPopBtn.MoveToTargetPosition = true;
		SceneObjectFollowCameraPopMessage.MoveToTargetPosition= true;
		TextureOn ();
		animation.Play("PopAnimation");
		// MessageOn is set before the other parts are shown, so it is already true if one of the
		// lookups below throws.
		ActionInGameInfoSetup.MessageOn = true;
		
	
		// The text, OK and Later objects must exist with these exact names and components;
		// GameObject.Find returns null for a missing name, and the GetComponent call on it throws,
		// leaving later steps undone.
		InGameObjUIDisplay Prefab_Multi_PopUpMessageText = (InGameObjUIDisplay)GameObject.Find("Prefab_Multi_PopUpMessageText").GetComponent(typeof(InGameObjUIDisplay));
		Prefab_Multi_PopUpMessageText.TextureOn();
		Prefab_Multi_PopUpMessageText.animation.Play("PopAnimation");
		
		PopUpMessageBTN Prefab_Multi_PopUpMessageOK = (PopUpMessageBTN)GameObject.Find("Prefab_Multi_PopUpMessageOK").GetComponent(typeof(PopUpMessageBTN));
		Prefab_Multi_PopUpMessageOK.TextureOn();		
		Prefab_Multi_PopUpMessageOK.animation.Play("PopAnimation");
		
		PopUpMessageBTN Prefab_Multi_PopUpMessageLater = (PopUpMessageBTN)GameObject.Find("Prefab_Multi_PopUpMessageLater").GetComponent(typeof(PopUpMessageBTN));
		Prefab_Multi_PopUpMessageLater.TextureOn();
		Prefab_Multi_PopUpMessageLater.animation.Play("PopAnimation");
	}
	
	public virtual void  TextureOn (){
		renderer.enabled = true;
	}
	
	public virtual void  TextureOff (){
		renderer.enabled = false;
	}
	
	/// <summary>
	/// Alpha climbs from 0 to 1 in tenths: five 0.02-second waits then five 0.01-second waits,
	/// about 0.15 seconds before frame timing is counted.
	/// </summary>
	public virtual IEnumerator  TextureOnFadeIn (){
		renderer.enabled = true;
		SetAlpha(0);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.1f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.2f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.3f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.4f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.5f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.6f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.7f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.8f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.9f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(1);
	}
	
	private void  SetAlpha (float alpha){
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}

}
