/*
 * At start, on screens whose width-to-height ratio lies strictly between 1.3 and 1.35, moves the
 * object to X_Position_iPad and scales it uniformly to 3.8.
 */
using UnityEngine;

public class Object_Character_iPad_Resize : MonoBehaviour {

	public float X_Position_iPad;
	
	// Use this for initialization
	void Start () {
		float ScreenWidth = Screen.width;
		float ScreenHeight = Screen.height;
		
		// Both sizes are floats, so the division is not integer: 2048x1536 gives 1.333, which is
		// inside the range.
		float ScreenAspectRatio = ScreenWidth/ScreenHeight;
		
		if(ScreenAspectRatio>1.3 && ScreenAspectRatio<1.35){
			Vector3 position = transform.position;
			position.x = X_Position_iPad;
			transform.position = position;
			transform.localScale = new Vector3 (3.8f,3.8f,3.8f);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
