/*
 * A second slow-power button read from touches on this object's GUITexture, with its behaviour
 * chosen by ActionInGameInfoSetup.DextrousHands. In mode 0, a hold sets the slow flags, the camera
 * state and SlowPercent from PlayerFocusSlowLV, but only while the speed power is off. In mode 1,
 * a hold sets the flags but not SlowPercent, whether the speed power is on or off. Unlike
 * Btn960_Left, the release path does not check GameStart and plays no sounds: the first untouched
 * frame starts DisableBtnTimer and FocusSlowOver, and every untouched frame clears the shared
 * flags.
 */
using UnityEngine;
using System.Collections;

public class PowerUpSlowButton2 : MonoBehaviour 
{
	public bool showMsg = false;
 
	[System.NonSerialized]
	public static bool BtnOK = false;
	[System.NonSerialized]
	public static bool PowerUpSlowToggle = false;
	[System.NonSerialized]
	public static bool BtnTrigger = false;
	
	[System.NonSerialized]
	public static bool Toggle = false;
 
	public void Start () 
	{
		// Turned on here, but the first frame with no touch on the button turns it off again.
		ScreenEffect_Slow.InEffect = true;
	
		// Hidden at start; neither UIOn nor UIOff in this class sets it back to enabled.
		guiTexture.enabled = false;
		BtnTrigger = false;
		Toggle = true;
	
		// The scale change applies only when the screen is exactly 320 pixels tall; any other
		// height keeps the scale from the scene.
		if(Screen.height == 320)
		{ transform.localScale = new Vector3(-0.25f,-0.38f,0);}
	}
 
	public void Update () 
	{
		// Counts touches still on the button, skipping Ended and Canceled ones; any count above 0
		// is treated as a hold.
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
///////////////////////////Normal Mode////////////////////////
				
			GameObject LeftBtn = GameObject.Find("InGameBtn_Left_Obj");
				
			// Mode 0 needs the speed power off and checks HitGoal; with the speed power on, a hold
			// in this mode changes nothing.
			if (ActionInGameInfoSetup.DextrousHands == 0 && CubeMotor.GameStart == true && 
				PowerUpDisplaySpeed.PowerOn == false && InGameBtn_Pause.GamePaused == false &&
				BtnCalibrate.InCalibrate == false && InGameFinishedTrigger.HitGoal == false)
			{
					LeftBtn.animation.Play("PopAnimation");

				
					ActionInGameInfoSetup.PlayerFocusSlowOn = true;
	
					InGameCameraMovement.Toggle = false;
								
					showMsg = true;
					BtnGui_Left.BtnTOG = 2;
			
					PowerUpSlowToggle = true;
					InGameCameraMovement.CamMoving = 1;
					
					PowerUpDisplaySlow.PowerOn = true;
					
					BtnTrigger = true;
					
					ScreenEffectA_BlackFade.InEffect = true;
					
					ScreenEffect_Slow.InEffect = true;

					// Level L gives SlowPercent = 0.8 - 0.1 * L, so level 2 gives 0.6; levels
					// outside 0 to 6 keep the previous value. The mode 1 branches below never set
					// SlowPercent.
					if(ActionInGameInfoSetup.PlayerFocusSlowLV == 0)
					{
						ActionInGameInfoSetup.SlowPercent = 0.8f;
					}
					if(ActionInGameInfoSetup.PlayerFocusSlowLV == 1)
					{
						ActionInGameInfoSetup.SlowPercent = 0.7f;
					}
					if(ActionInGameInfoSetup.PlayerFocusSlowLV == 2)
					{
						ActionInGameInfoSetup.SlowPercent = 0.6f;
					}
					if(ActionInGameInfoSetup.PlayerFocusSlowLV == 3)
					{
						ActionInGameInfoSetup.SlowPercent = 0.5f;
					}
					if(ActionInGameInfoSetup.PlayerFocusSlowLV == 4)
					{
						ActionInGameInfoSetup.SlowPercent = 0.4f;
					}
					if(ActionInGameInfoSetup.PlayerFocusSlowLV == 5)
					{
						ActionInGameInfoSetup.SlowPercent = 0.3f;
					}
					if(ActionInGameInfoSetup.PlayerFocusSlowLV == 6)
					{
						ActionInGameInfoSetup.SlowPercent = 0.2f;
					}
			}
			
///////////////////////////Joy Mode "Spin-To-Start"////////////////////////
			if(ActionInGameInfoSetup.DextrousHands == 1 && CubeMotor.GameStart == true && 
				PowerUpDisplaySpeed.PowerOn == false && InGameBtn_Pause.GamePaused == false &&
				BtnCalibrate.InCalibrate == false &&
				InGameFinishedTrigger.GameFinished == false)
			{
				// Mode 1 with the speed power off: the same flags as mode 0, but checked against
				// GameFinished instead of HitGoal, and SlowPercent is left as it is.
				LeftBtn.animation.Play("PopAnimation");

				ActionInGameInfoSetup.PlayerFocusSlowOn = true;

				InGameCameraMovement.Toggle = false;
							
				showMsg = true;
				BtnGui_Left.BtnTOG = 2;
		
				PowerUpSlowToggle = true;
				InGameCameraMovement.CamMoving = 1;
				
				PowerUpDisplaySlow.PowerOn = true;
				
				BtnTrigger = true;
				
				ScreenEffectA_BlackFade.InEffect = true;
				
				ScreenEffect_Slow.InEffect = true;
			}
			
			// Mode 1 with the speed power on: camera Toggle and CamMoving are left unchanged,
			// while the slow flags and both screen effects are still turned on.
			if(ActionInGameInfoSetup.DextrousHands == 1 && CubeMotor.GameStart == true && 
				PowerUpDisplaySpeed.PowerOn == true && InGameBtn_Pause.GamePaused == false &&
				BtnCalibrate.InCalibrate == false &&
				InGameFinishedTrigger.GameFinished == false)
			{
				LeftBtn.animation.Play("PopAnimation");

				ActionInGameInfoSetup.PlayerFocusSlowOn = true;
				showMsg = true;
				BtnGui_Left.BtnTOG = 2;
		
				PowerUpSlowToggle = true;
				
				PowerUpDisplaySlow.PowerOn = true;
				
				BtnTrigger = true;
				
				ScreenEffectA_BlackFade.InEffect = true;
				
				ScreenEffect_Slow.InEffect = true;
			}
		}
			
			
		if(count <= 0)
		{

			// Runs once per release. BtnTrigger is cleared first, so the reset block below also
			// runs in this same frame.
			if(BtnTrigger == true)
			{
				BtnTrigger = false;
				
				// Needs a PowerUpDisplaySlow in the scene; the coroutine runs on this component.
				PowerUpDisplaySlow Powerup_5 = (PowerUpDisplaySlow)FindObjectOfType(typeof(PowerUpDisplaySlow));
				StartCoroutine(Powerup_5.DisableBtnTimer());
				
				// In mode 1 the hold never lowered SlowPercent, yet this ramp still writes the
				// level's steps up to 1.0.
				StartCoroutine(FocusSlowOver());
			}
			
			// Runs on every frame with no touch on the button, whatever GameStart is, so the
			// shared flags are cleared on each such frame.
			if(BtnTrigger == false)
			{
				PowerUpDisplaySlow.PowerOn = false;
			
				ScreenEffectA_BlackFade.InEffect = false;
				
				ScreenEffect_Slow.InEffect = false;
	
				ActionInGameInfoSetup.PlayerFocusSlowOn = false;
	
				InGameCameraMovement.Toggle = true;
				
				PowerUpSlowToggle = false;
				showMsg = false;
				BtnOK = true;	
			}
		}
	}//Update
  

  	/// <summary>
  	/// Follows the same step table as Btn960_Left.FocusSlowOver: up to 1.0 in 0.1 steps, with waits
  	/// of 0.1 s for the early steps and then 0.08, 0.06, 0.04 and 0.02 s. For level 1, held at 0.7,
  	/// it goes to 0.8 after 0.06 s, 0.9 after 0.04 s and 1.0 after 0.02 s.
  	/// </summary>
  	public IEnumerator FocusSlowOver()
	{
		if(ActionInGameInfoSetup.PlayerFocusSlowLV == 0)
		{
			yield return new WaitForSeconds(0.04f);
			ActionInGameInfoSetup.SlowPercent = 0.90f;
			yield return new WaitForSeconds(0.02f);
			ActionInGameInfoSetup.SlowPercent = 1.00f;
		}
		if(ActionInGameInfoSetup.PlayerFocusSlowLV == 1)
		{
			yield return new WaitForSeconds(0.06f);
			ActionInGameInfoSetup.SlowPercent = 0.80f;
			yield return new WaitForSeconds(0.04f);
			ActionInGameInfoSetup.SlowPercent = 0.90f;
			yield return new WaitForSeconds(0.02f);
			ActionInGameInfoSetup.SlowPercent = 1.00f;
		}
		if(ActionInGameInfoSetup.PlayerFocusSlowLV == 2)
		{
			yield return new WaitForSeconds(0.08f);
			ActionInGameInfoSetup.SlowPercent = 0.70f;
			yield return new WaitForSeconds(0.06f);
			ActionInGameInfoSetup.SlowPercent = 0.80f;
			yield return new WaitForSeconds(0.04f);
			ActionInGameInfoSetup.SlowPercent = 0.90f;
			yield return new WaitForSeconds(0.02f);
			ActionInGameInfoSetup.SlowPercent = 1.00f;
		}
		if(ActionInGameInfoSetup.PlayerFocusSlowLV == 3)
		{
			yield return new WaitForSeconds(0.1f);
			ActionInGameInfoSetup.SlowPercent = 0.60f;
			yield return new WaitForSeconds(0.08f);
			ActionInGameInfoSetup.SlowPercent = 0.70f;
			yield return new WaitForSeconds(0.06f);
			ActionInGameInfoSetup.SlowPercent = 0.80f;
			yield return new WaitForSeconds(0.04f);
			ActionInGameInfoSetup.SlowPercent = 0.90f;
			yield return new WaitForSeconds(0.02f);
			ActionInGameInfoSetup.SlowPercent = 1.00f;
		}
		if(ActionInGameInfoSetup.PlayerFocusSlowLV == 4)
		{
			yield return new WaitForSeconds(0.1f);
			ActionInGameInfoSetup.SlowPercent = 0.50f;
			yield return new WaitForSeconds(0.1f);
			ActionInGameInfoSetup.SlowPercent = 0.60f;
			yield return new WaitForSeconds(0.08f);
			ActionInGameInfoSetup.SlowPercent = 0.70f;
			yield return new WaitForSeconds(0.06f);
			ActionInGameInfoSetup.SlowPercent = 0.80f;
			yield return new WaitForSeconds(0.04f);
			ActionInGameInfoSetup.SlowPercent = 0.90f;
			yield return new WaitForSeconds(0.02f);
			ActionInGameInfoSetup.SlowPercent = 1.00f;
		}
		if(ActionInGameInfoSetup.PlayerFocusSlowLV == 5)
		{
			yield return new WaitForSeconds(0.1f);
			ActionInGameInfoSetup.SlowPercent = 0.40f;
			yield return new WaitForSeconds(0.1f);
			ActionInGameInfoSetup.SlowPercent = 0.50f;
			yield return new WaitForSeconds(0.1f);
			ActionInGameInfoSetup.SlowPercent = 0.60f;
			yield return new WaitForSeconds(0.08f);
			ActionInGameInfoSetup.SlowPercent = 0.70f;
			yield return new WaitForSeconds(0.06f);
			ActionInGameInfoSetup.SlowPercent = 0.80f;
			yield return new WaitForSeconds(0.04f);
			ActionInGameInfoSetup.SlowPercent = 0.90f;
			yield return new WaitForSeconds(0.02f);
			ActionInGameInfoSetup.SlowPercent = 1.00f;
		}
		if(ActionInGameInfoSetup.PlayerFocusSlowLV == 6)
		{
			yield return new WaitForSeconds(0.1f);
			ActionInGameInfoSetup.SlowPercent = 0.30f;
			yield return new WaitForSeconds(0.1f);
			ActionInGameInfoSetup.SlowPercent = 0.40f;
			yield return new WaitForSeconds(0.1f);
			ActionInGameInfoSetup.SlowPercent = 0.50f;
			yield return new WaitForSeconds(0.1f);
			ActionInGameInfoSetup.SlowPercent = 0.60f;
			yield return new WaitForSeconds(0.08f);
			ActionInGameInfoSetup.SlowPercent = 0.70f;
			yield return new WaitForSeconds(0.06f);
			ActionInGameInfoSetup.SlowPercent = 0.80f;
			yield return new WaitForSeconds(0.04f);
			ActionInGameInfoSetup.SlowPercent = 0.90f;
			yield return new WaitForSeconds(0.02f);
			ActionInGameInfoSetup.SlowPercent = 1.00f;
		}
	}
  
  
  
  	/// <summary>
  	/// Spends one slow charge when at least one remains and clears BtnOK; at 0 nothing changes.
  	/// </summary>
  	public void PreventMultiTouch()
	{
		if(PowerUpDisplaySlow.PowerUpSlowNum > 0)
		{
			PowerUpDisplaySlow.PowerUpSlowNum--;
			BtnOK = false;
		}
	}
	
	
	public void OnMouseDown()
	{
	}


	public void OnMouseUp()
	{
	}
	
	public void UIOn()
	{
		guiTexture.enabled = false;
	}
	
	public void UIOff()
	{
		guiTexture.enabled = false;
	}
	
	public void Main()
	{
		showMsg = true;
	}

}
