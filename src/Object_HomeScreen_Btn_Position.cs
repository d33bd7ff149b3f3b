/*
 * Sets the button's X at start from the screen aspect ratio. Ratios in (1.3, 1.35) use
 * X_Position_iPad, ratios in (1.75, 1.8) use X_Position_iPhone567, and any other ratio keeps the
 * scene position.
 */
using UnityEngine;

public class Object_HomeScreen_Btn_Position : MonoBehaviour {

	public float X_Position_iPad;
	public float X_Position_iPhone567;
	
	// Use this for initialization
	void Start () {
		float ScreenWidth = Screen.width;
		float ScreenHeight = Screen.height;
		
		float ScreenAspectRatio = ScreenWidth/ScreenHeight;
		
		if(ScreenAspectRatio>1.3 && ScreenAspectRatio<1.35){
			Vector3 position = transform.position;
			position.x = X_Position_iPad;
			transform.position = position;
		}
		
		// The ranges do not overlap, so at most one branch applies; 1136x640 gives 1.775 and takes
		// this one.
		if(ScreenAspectRatio>1.75 && ScreenAspectRatio<1.8){
			Vector3 position = transform.position;
			position.x = X_Position_iPhone567;
			transform.position = position;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
