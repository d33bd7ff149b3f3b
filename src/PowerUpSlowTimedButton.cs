using UnityEngine;
using System.Collections;

/// <summary>
/// Hold button for the slow power-up with the screen dim effect; gated by the speed power-up,
/// calibration and finish.
/// </summary>
public class PowerUpSlowTimedButton : MonoBehaviour {
		
		//Show Ball Slow Player Focus
		public bool showMsg;
		public int TimerStart;
		public static bool BtnOK; //Power Up Slow OK!
		public static bool PowerUpSlowToggle;
		public static bool Toggle;
		public bool StartOnce;
		
		void Start () {
			
			//Inital
			Toggle = true;
			//Image Scaling@iPhone
			if(Screen.height == 320){
			transform.localScale = new Vector3(-0.25f,-0.38f,0);}
		}
		
		void Update () {
			
		//Timer Counter to Prevent One Click Two Release
		TimerStart = (int)Time.deltaTime;
		
		//Count Key Down
		int countKeyDown = 0;
		foreach (Touch touch in Input.touches) {
    		
			if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
			if(guiTexture.HitTest (touch.position)) countKeyDown++;
		}//End Key Down Event
		
		//Exec
		if(countKeyDown > 0) {
			
		//iPhone Touch Player Focus	
			if(!PowerUpDisplaySpeed.PowerOn && !BtnCalibrate.InCalibrate && !InGameFinishedTrigger.GameFinished){
				InGameCameraMovement.Toggle = false;
				showMsg = true;
				BtnGui_Left.BtnTOG = 2;
				PowerUpSlowToggle = true;
				InGameCameraMovement.CamMoving = 1; 
				PowerUpDisplaySlow.PowerOn = true;
				
				//Pop Up New UI
				BackgroundFadeBlack.FadeIn = true;
				RotateMe.rSpeed = 30;} //Btn976 Power Up Slow
			
		}else{
			//iPhone Not Touch Player Release
			InGameCameraMovement.Toggle = true;
			BtnGui_Left.BtnTOG = 1;
			PowerUpSlowToggle = false;
			showMsg = false;
			RotateMe.rSpeed = 100;
			PowerUpDisplaySlow.PowerOn = false; 
			BtnOK = true; //Power Up Slow OK!
			
			//Pop Down New UI
			BackgroundFadeBlack.FadeIn = false;
			}//End Power Off
		}//End Update
		
		//Prevent Active LockBtnFCN
		public IEnumerator LockBtnFCN () {
			// StartOnce becomes true after the first two-second real-time wait and is never
			// cleared here, so later calls return at once.
			if(!StartOnce){
			print("Once!");
			yield return StartCoroutine(Wait.WaitForSecRealtime(2.0f));
			StartOnce = true;}//End Once
			
		}//End LockBtn FCN
		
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
		TimerStart = 0;
		showMsg = true;
		InGameCameraMovement.CamMoving = 1; 
		RotateMe.rSpeed = 30;
		// Marks the power-up as used on mouse press only; the touch path in Update does not set
		// it.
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
		// Main is not a Unity message, so this is never called by the engine.
		showMsg = true;
	}

}
