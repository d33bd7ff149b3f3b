using UnityEngine;

/// <summary>
/// Shows a label while exactly one touch is down; a second finger hides it.
/// </summary>
public class theBtn : MonoBehaviour {
		
		//GUI TEXT BELOW BTN
		public bool showMsg;
		
		
		//Update GUI
		void Update () {
			//Hide Lable as Default
			if(Input.touchCount == 1){
			Touch touch = Input.touches[0];
    		// Only a touch that begins on the texture turns the label on; it then stays on until
    		// the touch count changes from one.
    		if(touch.phase == TouchPhase.Began) 
      		if(guiTexture.HitTest (touch.position)) showMsg = true;}
			else showMsg = false;
		}
	
		//GUI Test Function
		void OnGUI() {
		//Display GUI As Below
		if(showMsg) GUI.Label(new Rect(15,75,100,100), "iPhone Click!!");		
		}

}
