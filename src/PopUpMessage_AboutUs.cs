/*
 * Shows an About Us panel: Start hides it, and PopUpMessageFCN enables the renderer, plays the
 * "PopAnimation" clip and sets the shared ActionInGameInfoSetup.MessageOn flag. TextureOn,
 * TextureOff and a 0.15 s alpha fade-in match the popup buttons' helpers.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PopUpMessage_AboutUs : MonoBehaviour {
		
	public string TargetObjTag;
	
	
	// Use this for initialization
	public virtual void Start () {
		renderer.enabled = false;
		
	}
	
	// Update is called once per frame
	public virtual void Update () {}
	
	
	public virtual void PopUpMessageFCN()
	{
	print ("Pop up About us");
	
	TextureOn();
	// The clip is looked up by name on this object's Animation component.
	animation.Play("PopAnimation");
	
	// MessageOn true is the condition each popup-button branch checks before acting on a click.
	ActionInGameInfoSetup.MessageOn = true;
	}
	
	
	
	public virtual void TextureOn()
	{
	renderer.enabled = true;
	}
	
	public virtual void TextureOff()
	{
	renderer.enabled = false;
	}
	
	
	/// <summary>
	/// Enables the renderer first, then steps alpha from 0 to 1 by 0.1, with 0.02 s waits after the
	/// first five steps and 0.01 s after the rest.
	/// </summary>
	public virtual IEnumerator TextureOnFadeIn()
	{
	renderer.enabled = true;
	Color col;
	
		col = renderer.material.color; col.a =  0; renderer.material.color = col;	
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		col = renderer.material.color; col.a =  0.1f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		col = renderer.material.color; col.a =  0.2f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		col = renderer.material.color; col.a =  0.3f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		col = renderer.material.color; col.a =  0.4f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		col = renderer.material.color; col.a =  0.5f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		col = renderer.material.color; col.a =  0.6f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		col = renderer.material.color; col.a =  0.7f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		col = renderer.material.color; col.a =  0.8f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		col = renderer.material.color; col.a =  0.9f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		col = renderer.material.color; col.a =  1.0f; renderer.material.color = col; 
	}
	
	
	
	public virtual void Main () {}
}
