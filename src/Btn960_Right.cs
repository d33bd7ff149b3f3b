/*
 * Turns a held touch on this on-screen button into a speed boost, and ends the boost when the
 * touch lifts. Each frame Update counts live touches over the button's GUI texture. While any are
 * held and no pause, calibration, goal or game over is active, it writes shared statics
 * (CubeMotor.ExtraSpeed, camera mode, button art, PowerUpDisplaySpeed.PowerOn) and plays the boost
 * sound once per hold through SoundFastOn. Once no touch remains, it starts
 * PowerUpDisplaySpeed.DisableBtnTimer and resets those statics.
 */
using UnityEngine;

public class Btn960_Right : MonoBehaviour 
{
	static public bool BtnOK;
	static public bool PowerUpSpeedToggle;
	static public bool Toggle;
	public bool showMsg;
	static public bool BtnTrigger;
	public bool SoundFastOnceTGL;
	
	void Start () 
	{	
		BtnTrigger = false;
		Toggle = true;
	}

	void Update () 
	{
		// Counts touches that are still down (not Canceled or Ended) and land on the button; one
		// finger moving over it plus one lifting this frame gives 1, which still counts as held.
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
	
			// This branch and the one below test opposite values of PowerUpDisplaySlow.PowerOn, so
			// at most one runs per frame.
			if(!PowerUpDisplaySlow.PowerOn && !InGameBtn_Pause.GamePaused && !InGameCalibration.InCalibrating && !InGameFinishedTrigger.HitGoal && !InGameLifeCount.GameOverTag)
			{
				// Extra speed is 30 per spring level, e.g. level 4 gives 120; a level outside 0 to
				// 6 leaves the previous ExtraSpeed untouched.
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
				
					// The fade is switched on only for a ratio above 1.35: 1.5 turns it on, 1.33
					// does not.
					if(ActionInGameInfoSetup.SysScreenRatio > 1.35f)
					{
						ScreenEffectA_Fade.InEffect = true;
					}
				SoundFastOn();
			}
			// Boost while slow is active: same speed and button art, but the camera mode and
			// screen fade are left as they are.
			if(PowerUpDisplaySlow.PowerOn
			&& !InGameBtn_Pause.GamePaused  
			&& !InGameCalibration.InCalibrating 
			&& !InGameFinishedTrigger.HitGoal 
			&& !InGameLifeCount.GameOverTag
			)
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
				
				SoundFastOn();
			}
		}
		else
		{
			// The timer coroutine runs on this component, so it stops if this object is
			// deactivated or destroyed.
			if(BtnTrigger)
			{
				BtnTrigger = false;			
				PowerUpDisplaySpeed T = (PowerUpDisplaySpeed) FindObjectOfType(typeof(PowerUpDisplaySpeed));
				StartCoroutine(T.DisableBtnTimer());
			}
			// The block above has just cleared BtnTrigger, so this reset runs on the release frame
			// and on every later frame without a touch.
			if(!BtnTrigger)
			{
				ScreenEffectA_Fade.InEffect = false;
				
				CubeMotor.ExtraSpeed = 0;
				
				InGameCameraMovement.Toggle = true;
				
				PowerUpSpeedToggle = false;
				showMsg = false;
				PowerUpDisplaySpeed.PowerOn = false;
				BtnOK = true;
				
				// Clearing this lets SoundFastOn play again on the next hold.
				SoundFastOnceTGL = false;
			}
		}
	}
	
	void PreventMultiTouch()
	{
		// Decrements only while the count is positive, so this never pushes it below zero.
		if(PowerUpDisplaySpeed.PowerUpSpeedNum > 0)
		{
			PowerUpDisplaySpeed.PowerUpSpeedNum -= 1;
			BtnOK = false;
		}
	}
	
	void SoundFastOn()
	{
		// The flag makes the sound, click and skill ring fire once per hold instead of on every
		// frame the finger stays down.
		if(SoundFastOnceTGL == false)
		{
			SoundFastOnceTGL = true;
			
			Action_InGameSound T = (Action_InGameSound) GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
			T.SoundFastOn();
			
			T.SoundSkillClick();
			
			CubeMotor TT = (CubeMotor) GameObject.Find("Action Main Character").GetComponent(typeof(CubeMotor));
			StartCoroutine(TT.ActiveSkillRing());
		}
	}
	
	void OnMouseDown () 
	{
		
	}

	void OnMouseUp () 
	{	

	}

	public void UIOn()
	{
		
	}	
	
	public void UIOff()
	{
	
	}	

}
