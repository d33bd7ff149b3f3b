/*
 * Another hold-to-boost touch button, whose rules depend on ActionInGameInfoSetup.DextrousHands.
 * Update counts live touches over the GUI texture. While any are held and the game has started, it
 * sets CubeMotor.ExtraSpeed from the spring level and writes the same camera, button-art and
 * power-up statics as Btn960_Right, but plays no sound. When no touch is on it, the release path
 * starts PowerUpDisplaySpeed.DisableBtnTimer once and then resets those statics on every untouched
 * frame.
 */
using UnityEngine;

public class PowerUpTouchControl : MonoBehaviour 
{
	static public bool BtnOK;
	static public bool PowerUpSpeedToggle;
	static public bool Toggle;
	public bool showMsg;
	static public bool BtnTrigger;
	
	void Start () 
	{	
		// The texture starts hidden; BtnTrigger and Toggle are statics, so they are reset whenever
		// this object starts.
		guiTexture.enabled = false;
		BtnTrigger = false;
		Toggle = true;
		
		// Only a screen exactly 320 pixels high gets this scale; every other height keeps the
		// scale set on the object.
		if(Screen.height == 320)
		{
			transform.localScale = new Vector3(-0.25f, -0.38f, 0);
		}
	}

	void Update () 
	{
		int temp = 0;
		for(int index = 0; index < Input.touches.Length; index++) 
		{
			Touch touch = Input.touches[index];

			if(touch.phase != TouchPhase.Canceled && touch.phase != TouchPhase.Ended)
			{
				if(guiTexture.HitTest(Input.touches[index].position)) 
					temp += 1;
			}
		}
		if(temp > 0)
		{
 			GameObject obj = GameObject.Find("InGameBtn_Right_Obj");
	
			// Mode 0 boosts only while slow is off and the goal is not hit, and switches the
			// screen fade on without a ratio check; a DextrousHands value other than 0 or 1 makes
			// touches do nothing.
			if(ActionInGameInfoSetup.DextrousHands == 0)
			{
				if(CubeMotor.GameStart && !PowerUpDisplaySlow.PowerOn && !InGameBtn_Pause.GamePaused && !BtnCalibrate.InCalibrate && !InGameFinishedTrigger.HitGoal)
				{
					// 30 speed per spring level, e.g. level 2 gives 60; levels outside 0 to 6 keep
					// the old ExtraSpeed.
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 0)	CubeMotor.ExtraSpeed = 0;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 1)	CubeMotor.ExtraSpeed = 30;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 2)	CubeMotor.ExtraSpeed = 60;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 3)	CubeMotor.ExtraSpeed = 90;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 4)	CubeMotor.ExtraSpeed = 120;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 5)	CubeMotor.ExtraSpeed = 150;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 6)	CubeMotor.ExtraSpeed = 180;
					
					obj.animation.Play("PopAnimation");
					
					InGameCameraMovement.Toggle = false;
					showMsg = true;
					BtnGui_Right.BtnTOG = 2;
					PowerUpSpeedToggle = true;
					InGameCameraMovement.CamMoving = 3;
					PowerUpDisplaySpeed.PowerOn = true;
					BtnTrigger = true;
					
					ScreenEffectA_Fade.InEffect = true;
				}
			}
			// Mode 1 checks GameFinished instead of HitGoal and also allows a boost while slow is
			// on; its two blocks test opposite values of PowerUpDisplaySlow.PowerOn, so at most
			// one of them runs.
			if(ActionInGameInfoSetup.DextrousHands == 1)
			{
				if(CubeMotor.GameStart && !PowerUpDisplaySlow.PowerOn && !InGameBtn_Pause.GamePaused && !BtnCalibrate.InCalibrate && !InGameFinishedTrigger.GameFinished)
				{
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 0)	CubeMotor.ExtraSpeed = 0;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 1)	CubeMotor.ExtraSpeed = 30;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 2)	CubeMotor.ExtraSpeed = 60;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 3)	CubeMotor.ExtraSpeed = 90;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 4)	CubeMotor.ExtraSpeed = 120;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 5)	CubeMotor.ExtraSpeed = 150;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 6)	CubeMotor.ExtraSpeed = 180;
					
					obj.animation.Play("PopAnimation");
					
					InGameCameraMovement.Toggle = false;
					showMsg = true;
					BtnGui_Right.BtnTOG = 2;
					PowerUpSpeedToggle = true;
					InGameCameraMovement.CamMoving = 3;
					PowerUpDisplaySpeed.PowerOn = true;
					BtnTrigger = true;
				}
				// While slow is on, the camera mode is not changed and the screen fade is not
				// switched on.
				if(CubeMotor.GameStart && PowerUpDisplaySlow.PowerOn && !InGameBtn_Pause.GamePaused && !BtnCalibrate.InCalibrate && !InGameFinishedTrigger.GameFinished)
				{
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 0)	CubeMotor.ExtraSpeed = 0;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 1)	CubeMotor.ExtraSpeed = 30;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 2)	CubeMotor.ExtraSpeed = 60;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 3)	CubeMotor.ExtraSpeed = 90;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 4)	CubeMotor.ExtraSpeed = 120;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 5)	CubeMotor.ExtraSpeed = 150;
					if(ActionInGameInfoSetup.PlayerFocusSpringLV == 6)	CubeMotor.ExtraSpeed = 180;
					
					obj.animation.Play("PopAnimation");
					
					showMsg = true;
					BtnGui_Right.BtnTOG = 2;
					PowerUpSpeedToggle = true;
					PowerUpDisplaySpeed.PowerOn = true;
					BtnTrigger = true;
				}
			}
		}
		else
		{
			if(BtnTrigger)
			{
				BtnTrigger = false;			
				PowerUpDisplaySpeed T = (PowerUpDisplaySpeed) FindObjectOfType(typeof(PowerUpDisplaySpeed));
				StartCoroutine(T.DisableBtnTimer());
			}
			// Runs right after the block above clears BtnTrigger and on each later frame without a
			// touch; there is no sound flag to reset here.
			if(!BtnTrigger)
			{
				ScreenEffectA_Fade.InEffect = false;
				
				CubeMotor.ExtraSpeed = 0;
				InGameCameraMovement.Toggle = true;
				PowerUpSpeedToggle = false;
				showMsg = false;
				PowerUpDisplaySpeed.PowerOn = false;
				BtnOK = true;
			}
		}
	}
	
	void PreventMultiTouch()
	{
		// Decrements only while positive, so a count of 0 stays 0.
		if(PowerUpDisplaySpeed.PowerUpSpeedNum > 0)
		{
			PowerUpDisplaySpeed.PowerUpSpeedNum -= 1;
			BtnOK = false;
		}
	}
	
	void OnMouseDown () 
	{
		
	}

	void OnMouseUp () 
	{	

	}

	void UIOn()
	{
		guiTexture.enabled = false;
	}	
	
	void UIOff()
	{
		guiTexture.enabled = false;
	}	

}
