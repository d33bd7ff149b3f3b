using UnityEngine;

/// <summary>
/// Slow button for the dextrous-hands modes; starts hidden and UIOn keeps it hidden.
/// </summary>
public class DextrousPowerUpSlowButton : MonoBehaviour {
		
		//Show Ball Slow Player Focus
		public bool showMsg;
		public static bool BtnOK; //Power Up Slow OK!
		public static bool PowerUpSlowToggle;
		public static bool BtnTrigger;
		public static bool Toggle;
		
		
		void Start () {
			
			//Hide First!
			guiTexture.enabled = false;
			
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
			
		//Inhand = 0 也能使用Focus
			if(ActionInGameInfoSetup.DextrousHands == 0 && CubeMotor.GameStart && !PowerUpDisplaySpeed.PowerOn && !InGameBtn_Pause.GamePaused && !BtnCalibrate.InCalibrate && !InGameFinishedTrigger.GameFinished ){
				ActionInGameInfoSetup.PlayerFocusSlowOn = true;
				InGameCameraMovement.Toggle = false;
				showMsg = true;
				BtnGui_Left.BtnTOG = 2;
				PowerUpSlowToggle = true;
				InGameCameraMovement.CamMoving = 1; 
				PowerUpDisplaySlow.PowerOn = true;
				
				//Delay Between Releases
				BtnTrigger = true;
				
				//Screen Effect A
				ScreenEffectA_BlackFade.InEffect = true;
				
				} //Btn980 Power Up Slow
				
				
				//Inhand = 1
				if(ActionInGameInfoSetup.DextrousHands == 1 && CubeMotor.GameStart && !PowerUpDisplaySpeed.PowerOn && !InGameBtn_Pause.GamePaused && !BtnCalibrate.InCalibrate && !InGameFinishedTrigger.GameFinished ){
				ActionInGameInfoSetup.PlayerFocusSlowOn = true;
				InGameCameraMovement.Toggle = false;
				showMsg = true;
				BtnGui_Left.BtnTOG = 2;
				PowerUpSlowToggle = true;
				InGameCameraMovement.CamMoving = 1; 
				PowerUpDisplaySlow.PowerOn = true;
				
				//Delay Between Releases
				BtnTrigger = true;
				
				} //Btn980 Power Up Slow
				
				//Inhand = 1 場合所有人都可以使用Speed Focus
			if(ActionInGameInfoSetup.DextrousHands == 1 && CubeMotor.GameStart && PowerUpDisplaySpeed.PowerOn && !InGameBtn_Pause.GamePaused && !BtnCalibrate.InCalibrate && !InGameFinishedTrigger.GameFinished ){
				ActionInGameInfoSetup.PlayerFocusSlowOn = true;
				showMsg = true;
				BtnGui_Left.BtnTOG = 2;
				PowerUpSlowToggle = true;
				PowerUpDisplaySlow.PowerOn = true;
				
				//Delay Between Releases
				BtnTrigger = true;
				
				} //Btn980 Power Up Slow
		}
		else{
			//iPhone Not Touch Player Release
			if(BtnTrigger){
			BtnTrigger = false;
			//Pass Method From This to Another Script
			PowerUpDisplaySlow Css = (PowerUpDisplaySlow)FindObjectOfType(typeof(PowerUpDisplaySlow));
			StartCoroutine(Css.DisableBtnTimer());
			}
			
			
			if(!BtnTrigger){ //Btn980 Delay Between Releases
			// Clears the effect every release frame, so a mode 1 press never leaves it on.
			ScreenEffectA_BlackFade.InEffect = false;
			ActionInGameInfoSetup.PlayerFocusSlowOn = false;
			InGameCameraMovement.Toggle = true;
			PowerUpSlowToggle = false;
			showMsg = false;
			// The press path never sets rSpeed to 30 on touch, so only the mouse handlers change
			// it.
			RotateMe.rSpeed = 100;
			PowerUpDisplaySlow.PowerOn = false; 
			BtnOK = true; //Power Up Slow OK!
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
	
	//Btn Stays Hidden
	public void UIOn () {
		// Both UI methods hide the texture, so touch-only hit tests still work while it stays
		// invisible.
		guiTexture.enabled = false;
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
