using UnityEngine;

/// <summary>
/// A hold button: slow power-up on while any touch rests on it, off when released.
/// </summary>
public class PowerUpSlowButton : MonoBehaviour {
		//Choose Two
		public Texture2D normalBtn;
		public Texture2D touchBtn;
		public Texture2D OffBtn;
		
		//GUI and Power Up Toggle
		public bool showMsg;
		public static bool PowerUpSlowToggle;
		
		void Start () {
		//iPhone Screen Scale
		if(Screen.height == 320){
		// Negative scale is used for 320-pixel-high screens; other heights keep the scene scale.
		transform.localScale = new Vector3(-0.25f,-0.38f,0);}
		}
		
		void Update () {
		
		//Count Key Down
		int countKeyDown = 0;
		foreach (Touch touch in Input.touches) {
    	
			// Counts touches still held on the texture, so any finger on the button keeps it
			// pressed.
			if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
			if(guiTexture.HitTest (touch.position)) countKeyDown++;
		}//End Key Down Event
		
		//Exec
		if(countKeyDown > 0) {
			
			//iPhone Touch Player Focus
			if(!Btn960_Right.PowerUpSpeedToggle && !InGameFinishedTrigger.GameFinished ){
				showMsg = true;
				guiTexture.texture = touchBtn;
				PowerUpSlowToggle = true;
				InGameCameraMovement.CamMoving = 1; 
				PowerUpDisplaySlow.PowerOn = true;
				RotateMe.rSpeed = 30;
				} //Btn960 Power Up Slow
				
			}else{	
			//iPhone Not Touch Player Focus Release
			guiTexture.texture = normalBtn;
			PowerUpSlowToggle = false;
			showMsg = false;
			RotateMe.rSpeed = 100;
			
			PowerUpDisplaySlow.PowerOn = false;
			
			// Leaves the camera alone after the finish so the finish view is not overridden.
			if(!InGameFinishedTrigger.GameFinished)
			InGameCameraMovement.CamMoving = 5;
			}//End Power Off Release BTN
		}//End Update
		
		//Player Focus
	void OnMouseDown() {
		showMsg = true;
		InGameCameraMovement.CamMoving = 1; 
		RotateMe.rSpeed = 30;
	}
	
	//Release Player Focus
	void OnMouseUp() {
		showMsg = false;
		RotateMe.rSpeed = 100;
	}
	
	//GUI Check
	void OnGUI() {
		if(showMsg) GUI.Label(new Rect(15,150,200,100), "Left Click!");		
	}
	
	//Show Btn
	public void UIOn () {
		guiTexture.enabled = true;
	}
	
	//Hide Btn
	public void UIOff () {
		guiTexture.enabled = false;
	}

}
