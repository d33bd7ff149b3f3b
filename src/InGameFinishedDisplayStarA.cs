/*
 * Shows the first result star: hidden at start, it is switched to its lit texture by ShowResult,
 * which also starts the shared enlarge-and-fade effect on the InGamePauseScoreStarA_Enlarge
 * object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGameFinishedDisplayStarA : MonoBehaviour
{
	public Texture2D StarAOff;
	public Texture2D StarAOn;
	public GameObject InstantiateOBJ;
	public Vector3 InstantiateOBJPosition;
	
	public GameObject ScriptCalling;

	public void Start ()
	{
		guiTexture.enabled = false;
		transform.localScale = new Vector3((0), (0), (0));
		
		// A screen exactly 320 pixels high gets its own fixed scale in place of zero.
		if(Screen.height == (320))
		{
			transform.localScale = new Vector3((-0.5f), (-0.8f), (0));
		}
	}
	
	public void Update ()
	{
		
	}
	
	public void TurnOnStarAOff ()
	{
		guiTexture.enabled = true;
	}
	
	public void TurnOffStarAOff ()
	{
		guiTexture.enabled = false;
	}
	
	public IEnumerator ShowResult ()
	{
		yield return StartCoroutine(Wait.WaitForSecRealtime((1f)));
		
		guiTexture.enabled = true;
		guiTexture.texture = StarAOn;
		
		// Setting the static flag makes every InGameFinishedDisplayStarA_FX grow on its next
		// Update; FadeOut runs as a coroutine of this component, so it stops if this object is
		// disabled.
		InGameFinishedDisplayStarA_FX.Enlarge = true;
		GameObject StarAFX = GameObject.Find("InGamePauseScoreStarA_Enlarge");
		StartCoroutine(((InGameFinishedDisplayStarA_FX) StarAFX.GetComponent(typeof(InGameFinishedDisplayStarA_FX))).FadeOut());
	}
}
