/*
 * Flips and shrinks this object's scale on screens exactly 320 pixels tall, and shows or hides its
 * GUITexture on request.
 */
using UnityEngine;
using System;

[System.Serializable]
public class InGameBtn_TimeBKControl : MonoBehaviour {


	public virtual void Start () {

		// Applies only when the height equals 320; any other height keeps the scale set in the
		// scene.
		if(Screen.height == (int)320) transform.localScale = new Vector3(-0.2f,-0.3f,0);

	}

	public virtual void Update () {
		

	}

	public virtual void UIOn() {
		guiTexture.enabled = true;
	}   
	
	public virtual void UIOff() {
		guiTexture.enabled = false;
	}   
	
	public virtual void Main () {


	}	
	
}
