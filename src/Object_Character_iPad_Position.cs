using UnityEngine;

public class Object_Character_iPad_Position : MonoBehaviour {

	public float X_Position_iPad;
	
	// Use this for initialization
	void Start () {
		float ScreenWidth = Screen.width;
		float ScreenHeight = Screen.height;
		
		float ScreenAspectRatio = ScreenWidth/ScreenHeight;
		
		// A width/height ratio strictly between 1.3 and 1.35 matches 4:3 screens (1024/768 ≈
		// 1.333). Only then is X moved.
		if(ScreenAspectRatio>1.3 && ScreenAspectRatio<1.35){
			Vector3 position = transform.position;
			position.x = X_Position_iPad;
			transform.position = position;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
