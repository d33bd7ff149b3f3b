/*
 * Speed power button with a release latch. A touch hold during an unpaused, started game with the
 * slow power off turns on the speed flags and the white fade and sets BtnTrigger. The first frame
 * without a touch starts PowerUpDisplaySpeed.DisableBtnTimer once. That frame and every later
 * untouched one then clear the speed flags and the fade.
 */
using UnityEngine;

public class PowerUpSpeedHoldButton : MonoBehaviour 
{
	public bool showMsg = false;
 
	[System.NonSerialized]
	public static bool BtnOK = false;
	[System.NonSerialized]
	public static bool PowerUpSpeedToggle = false;
	/// <summary>
	/// Set while held, so the release branch starts the timer only once per hold.
	/// </summary>
	[System.NonSerialized]
	public static bool BtnTrigger = false;
	
	[System.NonSerialized]
	public static bool Toggle = false;
 
	public void Start () 
	{
		BtnTrigger = false;
		Toggle = true;
	
		if(Screen.height == 320)
		{ transform.localScale = new Vector3(-0.25f,-0.38f,0);}
	}
 
	public void Update () 
	{
		int count = 0;
		foreach (Touch touch in Input.touches) 
			{
				if(touch.phase != TouchPhase.Canceled && touch.phase != TouchPhase.Ended)
					{
						if(guiTexture.HitTest(touch.position)) count ++;
					}
			}
			
		if(count > 0)
			{
				if(CubeMotor.GameStart == true && PowerUpDisplaySlow.PowerOn == false &&
					InGameBtn_Pause.GamePaused == false && BtnCalibrate.InCalibrate == false &&
					InGameFinishedTrigger.GameFinished == false)
				{
						InGameCameraMovement.Toggle = false;
									
						showMsg = true;
						BtnGui_Right.BtnTOG = 2;
				
						PowerUpSpeedToggle = true;
						InGameCameraMovement.CamMoving = 3;
						
						PowerUpDisplaySpeed.PowerOn = true;
		
						BackgroundFadeWhite.FadeIn = true;
						
						BtnTrigger = true;
				}
			}
			
		if(count <= 0)
		{
		
			// BtnTrigger is cleared before the reset block, so both blocks run in the release
			// frame.
			if(BtnTrigger == true)
			{
				BtnTrigger = false;
				
				// Needs a PowerUpDisplaySpeed in the scene; the coroutine runs on this component.
				PowerUpDisplaySpeed Powerup_3 = (PowerUpDisplaySpeed)FindObjectOfType(typeof(PowerUpDisplaySpeed));
				StartCoroutine(Powerup_3.DisableBtnTimer());
			}
			
			if(BtnTrigger == false)
			{
				InGameCameraMovement.Toggle = true;
			
				PowerUpSpeedToggle = false;
				showMsg = false;
			
				PowerUpDisplaySpeed.PowerOn = false;
			
				BtnOK = true;
				
				BackgroundFadeWhite.FadeIn = false;
			}
		}
	}//Update
  
  	public void PreventMultiTouch()
	{
		if(PowerUpDisplaySpeed.PowerUpSpeedNum > 0)
		{
			PowerUpDisplaySpeed.PowerUpSpeedNum--;
			BtnOK = false;
		}
	}
  
	/// <summary>
	/// A mouse press starts DisableBtnTimer at once, with no hold and no check of game state, and
	/// clears BtnTrigger so the next touch release will not start it again.
	/// </summary>
	public void OnMouseDown()
	{
		BtnTrigger = false;
		PowerUpDisplaySpeed Powerup_4 = (PowerUpDisplaySpeed)FindObjectOfType(typeof(PowerUpDisplaySpeed));
		StartCoroutine(Powerup_4.DisableBtnTimer());
	}


	public void OnMouseUp()
	{
		showMsg = false;
		InGameCameraMovement.MoveOut = false;
	}
 
    
	public void OnGUI()
	{
		if (showMsg == true) 
		{
			GUI.Label(new Rect(15,180,200,100),"Right Click!");
		}
	}
	
	
	public void UIOn()
	{
		guiTexture.enabled = true;
	}
	
	public void UIOff()
	{
		guiTexture.enabled = false;
	}
	
	public void Main()
	{
	}

}
