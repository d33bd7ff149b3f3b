/*
 * Speed power button. While a live touch is on this object's GUITexture and the slow power,
 * calibration and a finished game are all off, Update turns on the speed display, the white fade
 * and the camera move. On every frame without such a touch it turns them all off again, with no
 * once-per-release latch. The mouse handlers and OnGUI only change showMsg and the camera MoveOut
 * flag.
 */
using UnityEngine;

public class PowerUpSpeedButton : MonoBehaviour 
{
	public bool showMsg = false;
 
	[System.NonSerialized]
	public static bool BtnOK = false;
	[System.NonSerialized]
	public static bool PowerUpSpeedToggle = false;
	
	[System.NonSerialized]
	public static bool Toggle = false;
 
	public void Start () 
	{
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
				if(PowerUpDisplaySlow.PowerOn == false && BtnCalibrate.InCalibrate == false && 
					InGameFinishedTrigger.GameFinished == false)
				{
						InGameCameraMovement.Toggle = false;
									
						showMsg = true;
						BtnGui_Right.BtnTOG = 2;
				
						PowerUpSpeedToggle = true;
						InGameCameraMovement.CamMoving = 3;
						
						PowerUpDisplaySpeed.PowerOn = true;
						
						BackgroundFadeWhite.FadeIn = true;
				}
			}
			
		// Runs on every untouched frame, even when no hold happened or the hold was blocked.
		if(count <= 0)
		{
			InGameCameraMovement.Toggle = true;
			BtnGui_Right.BtnTOG = 1;
		
			PowerUpSpeedToggle = false;
			showMsg = false;
			
			PowerUpDisplaySpeed.PowerOn = false;
			
			BtnOK = true;
			BackgroundFadeWhite.FadeIn = false;
		}
	}//Update
  
  /// <summary>
  /// Spends one speed charge when any remain and clears BtnOK; at 0 nothing changes.
  /// </summary>
  public void PreventMultiTouch()
	{
		if(PowerUpDisplaySpeed.PowerUpSpeedNum > 0)
		{
			PowerUpDisplaySpeed.PowerUpSpeedNum--;
			BtnOK = false;
		}
	}
  
	public void OnMouseDown()
	{
		showMsg = true;

		InGameCameraMovement.CamMoving = 3;
		InGameCameraMovement.MoveOut = true;
		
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
