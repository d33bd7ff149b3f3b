/*
 * Toggles the renderer for one part of the free-coins message board, hidden at start; it also
 * hides itself while CameraPosition is 3 and a message is open.
 */
using UnityEngine;
using System.Collections;

public class Buy_FreeCubes_MessageBoard : MonoBehaviour {

	void Start () {

		renderer.enabled = false;

	}

	void FixedUpdate () {
		
		if ((SceneCameraMovement.CameraPosition == 3) && (Buy_FreeCubes_Dismiss.MessageOn == true)) {
			
			print ("Disable All messageboard" );
			StartCoroutine(RendererDisable());
			
		}
		
	}

	public void RendererEnable () {
		
		renderer.enabled = true;
		
	}
	
	public IEnumerator RendererDisable () {

		renderer.enabled = false;
		yield return StartCoroutine(Wait.WaitForSecRealtime (0.3f));
		Buy_FreeCubes_Dismiss.MessageOn = false;
		
	}

}
