/*
 * Drives a hold-to-use slow power from this object's GUITexture. While any live touch lies on the
 * texture during a started game, Update turns on a set of static flags owned by other classes:
 * slow display, black fade, camera and focus-slow. It also picks SlowPercent from
 * PlayerFocusSlowLV. On the first frame with no touch, it clears BtnTrigger, starts the display's
 * DisableBtnTimer and the FocusSlowOver ramp, and stops the slow sound; that frame and every later
 * untouched one then switch the flags back off. SoundSlowOn and SoundSlowOnceTGL make the start
 * sounds and ring effect play once per hold.
 */
using UnityEngine;
using System.Collections;

public class Btn960_Left: MonoBehaviour 
{
	/// <summary>
	/// Set on every held frame and by Main, cleared on release; serialized, so it shows in the
	/// Inspector.
	/// </summary>
	public bool showMsg = false;
 
	[System.NonSerialized]
	public static bool BtnOK = false;
	[System.NonSerialized]
	public static bool PowerUpSlowToggle = false;
	[System.NonSerialized]
	public static bool BtnTrigger = false;
	
	[System.NonSerialized]
	public static bool Toggle = false;

	/// <summary>
	/// Latch for SoundSlowOn, so the sounds play once per hold even though Update calls it on every
	/// held frame; the release branch resets it.
	/// </summary>
	public bool SoundSlowOnceTGL = false;

 
	public void Start () 
	{
		// Turned on here, but the release branch turns it off on the first started-game frame with
		// no touch on the button.
		ScreenEffect_Slow.InEffect = true;

		BtnTrigger = false;
		Toggle = true;
	}
 
	public void Update () 
	{

		if(CubeMotor.GameStart == true)
		{
			// Counts live touches on this button: phases Began, Moved and Stationary count, Ended
			// and Canceled do not. Two fingers give 2, which is handled the same as 1.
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
			// Looked up by name on every held frame; the scene must contain an object with this
			// name for the Play calls below to work.
			GameObject LeftBtn = GameObject.Find("InGameBtn_Left_Obj");
	
			// Slow hold while the speed power is off. This block and the next need the same
			// game-state flags and differ only in PowerUpDisplaySpeed.PowerOn, so at most one of
			// them runs per frame.
			if( CubeMotor.GameStart == true &&
				PowerUpDisplaySpeed.PowerOn == false && InGameBtn_Pause.GamePaused == false &&
				InGameCalibration.InCalibrating == false && InGameFinishedTrigger.HitGoal == false &&
				InGameLifeCount.GameOverTag == false)
			{
					LeftBtn.animation.Play("PopAnimation");
				
					ActionInGameInfoSetup.PlayerFocusSlowOn = true;
	
					InGameCameraMovement.Toggle = false;
								
					showMsg = true;
					BtnGui_Left.BtnTOG = 2;
			
					PowerUpSlowToggle = true;
					InGameCameraMovement.CamMoving = 1;
					
					PowerUpDisplaySlow.PowerOn = true;
					
			 		// Called on every held frame; the latch inside plays the sounds only on the
			 		// first.
			 		SoundSlowOn();
					
					BtnTrigger = true;
					
					ScreenEffectA_BlackFade.InEffect = true;
					
					// The full-screen slow effect turns on only for ratios above 1.35: for
					// example, 1.33 leaves it off and 1.78 turns it on.
					if(!(ActionInGameInfoSetup.SysScreenRatio <= 1.35f))
					{
						ScreenEffect_Slow.InEffect = true;
					}
																												
					// Level L gives SlowPercent = 0.8 - 0.1 * L, so level 0 gives 0.8 and level 6
					// gives 0.2. A level outside 0 to 6 leaves SlowPercent at its previous value.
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
			
			// Slow hold while the speed power is already on: the same effects as above, except
			// that CamMoving is left unchanged and ScreenEffect_Slow is not turned on here.
			if( CubeMotor.GameStart == true &&
				PowerUpDisplaySpeed.PowerOn == true && InGameBtn_Pause.GamePaused == false &&
				InGameCalibration.InCalibrating == false && InGameFinishedTrigger.HitGoal == false &&
				InGameLifeCount.GameOverTag == false)
			{
				LeftBtn.animation.Play("PopAnimation");

				ActionInGameInfoSetup.PlayerFocusSlowOn = true;
				
				InGameCameraMovement.Toggle = false;
							
				showMsg = true;
				BtnGui_Left.BtnTOG = 2;
		
				PowerUpSlowToggle = true;
				
				PowerUpDisplaySlow.PowerOn = true;
				
				SoundSlowOn();
				
				BtnTrigger = true;
				
				ScreenEffectA_BlackFade.InEffect = true;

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
			
		}//Count
		
		
		if(count <= 0)
		{

			// First untouched frame after a hold. BtnTrigger is cleared here, so the block below
			// also runs in this same frame, and the timer, ramp and sound-off happen once per
			// release.
			if(BtnTrigger == true)
			{
				BtnTrigger = false;
				
				PowerUpDisplaySlow Powerup_5 = (PowerUpDisplaySlow)FindObjectOfType(typeof(PowerUpDisplaySlow));
				// FindObjectOfType needs a PowerUpDisplaySlow in the scene. The coroutine is
				// started on this component, so it runs only while this component's GameObject
				// stays active.
				StartCoroutine(Powerup_5.DisableBtnTimer());
				
				// SlowPercent is not reset here; the coroutine steps it back up from its held
				// value.
				StartCoroutine(FocusSlowOver());
				
				// Once the goal is hit, the slow sound is left running rather than switched off.
				if(InGameFinishedTrigger.HitGoal == false)
				{
					Action_InGameSound InGameSound_Slow = GameObject.Find("Main Camera").GetComponent<Action_InGameSound>();
					InGameSound_Slow.SoundSlowOff();
					
				}
			}
			
			// Runs on every started-game frame with no touch, so these shared flags are forced off
			// again each such frame.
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

				SoundSlowOnceTGL = false;
			}
		}
		}
	}//Update
  

  	/// <summary>
  	/// Steps SlowPercent back to 1.0 in 0.1 increments, starting one step above the held value,
  	/// with waits that shrink toward the end. For level 3, held at 0.5, it goes to 0.6 after 0.1 s,
  	/// 0.7 after 0.08 s, 0.8 after 0.06 s, 0.9 after 0.04 s and 1.0 after 0.02 s, 0.3 s in all.
  	/// Level 0 takes 0.06 s, level 6 takes 0.6 s, and other levels change nothing.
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
  	/// Spends one slow charge when any remain and clears BtnOK; at 0 nothing changes, so the count
  	/// never drops below 0 through this method.
  	/// </summary>
  	public void PreventMultiTouch()
	{
		if(PowerUpDisplaySlow.PowerUpSlowNum > 0)
		{
			PowerUpDisplaySlow.PowerUpSlowNum--;
			BtnOK = false;
		}
	}
	
	/// <summary>
	/// Plays the slow and skill-click sounds through the Main Camera's Action_InGameSound and
	/// starts the red skill-ring coroutine from the main character's CubeMotor, both found by
	/// object name. The coroutine runs on this component.
	/// </summary>
	public void SoundSlowOn()
	{
		if(SoundSlowOnceTGL == false)
		{
			SoundSlowOnceTGL = true;
			
			Action_InGameSound InGameSound_Slow = GameObject.Find("Main Camera").GetComponent<Action_InGameSound>();
			
			InGameSound_Slow.SoundSlowOn();
			InGameSound_Slow.SoundSkillClick();
			
			CubeMotor MC_SFX = GameObject.Find("Action Main Character").GetComponent<CubeMotor>();
			
			StartCoroutine(MC_SFX.ActiveSkillRingRed());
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
	}
	
	public void UIOff()
	{
	}
	
	public void Main()
	{
		showMsg = true;
	}

}
