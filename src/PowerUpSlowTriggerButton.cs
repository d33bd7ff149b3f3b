using UnityEngine;

/// <summary>
/// Like the timed button but also needs a started, unpaused game, and defers release through
/// BtnTrigger.
/// </summary>
public class PowerUpSlowTriggerButton : MonoBehaviour {
		
		//Show Ball Slow Player Focus
		public bool showMsg;
		public static bool BtnOK; //Power Up Slow OK!
		public static bool PowerUpSlowToggle;
		public static bool BtnTrigger;
		public static bool Toggle;
		
		
		void Start () {
			
			//Share Pass bool value
			BtnTrigger = false;
			
			//Inital
			Toggle = true;
			//Image Scaling@iPhone
			if(Screen.height == 320){
			transform.localScale = new Vector3(-0.25f,-0.38f,0);}
		}
		
		void Update () {
			
		//Count Key Down
		int countKeyDown = 0;
		foreach (Touch touch in Input.touches) {
    		
			if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
			if(guiTexture.HitTest (touch.position)) countKeyDown++;
		}//End Key Down Event
		
		//Exec
		if(countKeyDown > 0) {
			
		//iPhone Touch Player Focus	
			if(CubeMotor.GameStart && !PowerUpDisplaySpeed.PowerOn && !InGameBtn_Pause.GamePaused && !BtnCalibrate.InCalibrate && !InGameFinishedTrigger.GameFinished ){
				InGameCameraMovement.Toggle = false;
				showMsg = true;
				BtnGui_Left.BtnTOG = 2;
				PowerUpSlowToggle = true;
				InGameCameraMovement.CamMoving = 1; 
				PowerUpDisplaySlow.PowerOn = true;
				
				//Pop Up New UI
				BackgroundFadeBlack.FadeIn = true;
				RotateMe.rSpeed = 30;
				
				//Delay Between Releases
				BtnTrigger = true;
				} //Btn976 Power Up Slow
			
		}else{
			
			
			//iPhone Not Touch Player Release
			if(BtnTrigger){
			// Cleared before the coroutine starts, so the power-off block below runs in this same
			// frame.
			BtnTrigger = false;
			//Pass Method From This to Another Script
			PowerUpDisplaySlow Css = (PowerUpDisplaySlow)FindObjectOfType(typeof(PowerUpDisplaySlow));
			StartCoroutine(Css.DisableBtnTimer());
			}
			
			
			// After the release frame BtnTrigger stays false, so this reset runs on every frame
			// with no touch.
			if(!BtnTrigger){ //Btn976 Delay Between Releases
			InGameCameraMovement.Toggle = true;
			PowerUpSlowToggle = false;
			showMsg = false;
			RotateMe.rSpeed = 100;
			PowerUpDisplaySlow.PowerOn = false; 
			BtnOK = true; //Power Up Slow OK!
			
			//Pop Down New UI
			BackgroundFadeBlack.FadeIn = false;
			}//End Power Off
			
			}//End Delay Between Releases
		}//End Update
		
		//Prevent Click Down Go Up @ Next Scene
		public void PreventMultiTouch (){
					//Only One Paper
					if(PowerUpDisplaySlow.PowerUpSlowNum > 0){
					PowerUpDisplaySlow.PowerUpSlowNum--;
					BtnOK = false; //Power Up Slow OK!
					}//End If Logic
		}//End FCN
		
		
		//Player Focus
	void OnMouseDown() {
	
		//Already Trigger a Click
		BtnTrigger = false;
		
		//Pass Method From This to Another Script
		PowerUpDisplaySlow Css = (PowerUpDisplaySlow)FindObjectOfType(typeof(PowerUpDisplaySlow));
		StartCoroutine(Css.DisableBtnTimer());
		
		//Show UI
		showMsg = true;
		InGameCameraMovement.CamMoving = 1; 
		RotateMe.rSpeed = 30;
		ActionInGameInfoSetup.PowerUpUsed = true;
		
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
	
	//Script Load
	void Main () {
		showMsg = true;
	}

}
