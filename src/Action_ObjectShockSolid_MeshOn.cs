/*
 * Turns contact with this collider into a hit on the player. Every physics step of contact tries
 * to vibrate, and unless the game is over or the goal is reached, it runs the damage coroutine
 * plus screen, camera and power-up feedback. Repeats are throttled by flags that each coroutine
 * sets, holds through a Wait.WaitForSecRealtime pause and then clears. Some flags are on this
 * instance and some are static on CubeMotor and ActionInGameInfoSetup. Lives are kept in the
 * static InGameLifeCount.LifeCount.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Action_ObjectShockSolid_MeshOn : MonoBehaviour
{
	public bool ShockWhiteScreenDelay;
	public bool ShakeCameraADelay;
	public bool ShakeCameraBDelay;
	public bool ShockBtnLockDelay;
	public bool DamageDelay;
	public GameObject InstantiateOBJ;
	public Vector3 InstantiateOBJPosition;
	public int PlayerDeathCounter;
	public int VibrationTGL;

	public virtual void  Start (){
		// Vibration is on only when the stored preference equals 1; a missing key reads as 0, so
		// it starts off.
		VibrationTGL = PlayerPrefs.GetInt("Vibration");
		ShockWhiteScreenDelay = false;
		ShakeCameraADelay = false;
		ShakeCameraBDelay = false;
		ShockBtnLockDelay = false;
		DamageDelay = false;
		// The static damage gate outlives this object, so it is cleared here so that a flag left
		// set earlier cannot block every later hit.
		ActionInGameInfoSetup.DamageDelay = false;
	}

	public virtual void  Update (){

	}

	public virtual IEnumerator  VibrateFCN (){
		if(VibrationTGL==1){
			// CubeMotor.VibrateTGL is a shared static lock, so the device vibrates at most once
			// per 0.3-second wait however many contacts fire.
			if(!CubeMotor.VibrateTGL){
			if(!InGameLifeCount.GameOverTag){
				CubeMotor.VibrateTGL=true;
				Handheld.Vibrate();
				yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
				CubeMotor.VibrateTGL=false;
			}
			}
		}
	}

	public virtual void  OnCollisionStay (Collision collisionInfo){
		StartCoroutine_Auto(VibrateFCN());
		if(!InGameLifeCount.GameOverTag){
			if(!InGameFinishedTrigger.HitGoal){
		 	// LifeCountDeduct runs synchronously up to its first yield, so LifeCount is already
		 	// decremented when it is checked below. A hit that takes the last life leaves it at 0
		 	// there, which adds a camera shake unless GameOverTag is set by then.
		 	StartCoroutine_Auto(LifeCountDeduct());
	
		 	CubeMotor.ExtraSpeed = 0;
		 	ScreenEffectA_Fade.InEffect = false;
		 	ScreenEffectA_BlackFade.InEffect = false;

		 	if(!InGameLifeCount.GameOverTag){
		 		if(InGameLifeCount.LifeCount == 0){
		 			StartCoroutine_Auto(ShakeCameraAFCN());
		 		}
		 	}

	 		// These gates are re-checked every physics step, so during a long contact the flash
	 		// and shake restart about every 0.2 seconds.
	 		if(!ShockWhiteScreenDelay){
				StartCoroutine_Auto(ShockWhiteScreenFCN());

				StartCoroutine_Auto(ShakeCameraAFCN());
	 		}


			if(!ShockBtnLockDelay){
				StartCoroutine_Auto(ShockBtnLock());
			}
			// The instance is looked up by type on each call, and only while the static
			// TriggerDelayForExit is clear.
			if(!ActionInGameInfoSetup.TriggerDelayForExit){
				ActionInGameInfoSetup InfoSetupScript = (ActionInGameInfoSetup)FindObjectOfType(typeof(ActionInGameInfoSetup));
				StartCoroutine_Auto(InfoSetupScript.TriggerDelay1S_FCN());
			}
			}
		}
	}

	/// <summary>
	/// Calls Shock on both power-up displays, then keeps the gate set for 1.5 seconds so that
	/// continued contact does not repeat it.
	/// </summary>
	public virtual IEnumerator  ShockBtnLock (){
		ShockBtnLockDelay = true;
		PowerUpDisplaySpeed PowerUpDisplaySpeedScript = (PowerUpDisplaySpeed) FindObjectOfType(typeof(PowerUpDisplaySpeed));
		PowerUpDisplaySpeedScript.Shock();
		PowerUpDisplaySlow PowerUpDisplaySlowScript = (PowerUpDisplaySlow)FindObjectOfType(typeof(PowerUpDisplaySlow));
		PowerUpDisplaySlowScript.Shock();
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));
		ShockBtnLockDelay = false;		
	}
	public virtual IEnumerator  ShockWhiteScreenFCN (){
		ShockWhiteScreenDelay = true;
		// GameObject.Find returns null when no object has this exact name, so InGamePureWhite01
		// and Action Main Character must exist in the scene.
		GameObject objaX = (GameObject)GameObject.Find("InGamePureWhite01");
		InGameShockWhite objaScriptX = objaX.GetComponent(typeof(InGameShockWhite)) as InGameShockWhite;
		StartCoroutine_Auto(objaScriptX.ShockFade());


		
		InGameInstantiateCollideSpark SparkA = (InGameInstantiateCollideSpark)GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollideSpark));
		SparkA.Spark();
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
		ShockWhiteScreenDelay = false;	
	}

	/// <summary>
	/// Plays shakes 01, 02, 03 and 01 at 0.05-second steps, which holds the flag for about 0.25
	/// seconds; ShakeCameraBFCN uses the order 03, 02, 01, 01.
	/// </summary>
	public virtual IEnumerator  ShakeCameraAFCN (){
		ShakeCameraADelay = true;
		
		GameObject objaA = (GameObject)GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptA = objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;

		StartCoroutine_Auto(objaScriptA.CameraShake01());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine_Auto(objaScriptA.CameraShake02());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine_Auto(objaScriptA.CameraShake03());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine_Auto(objaScriptA.CameraShake01());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		ShakeCameraADelay = false;	

		
	}

	public virtual IEnumerator  ShakeCameraBFCN (){
		ShakeCameraBDelay = true;
		
		GameObject objaA = (GameObject)GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptA = objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
		
		StartCoroutine_Auto(objaScriptA.CameraShake03());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine_Auto(objaScriptA.CameraShake02());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine_Auto(objaScriptA.CameraShake01());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine_Auto(objaScriptA.CameraShake01());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		ShakeCameraBDelay = false;	

		
	}

	public virtual IEnumerator  LifeCountDeduct (){
		Action_InGameSound AudioPlay = (Action_InGameSound) GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
		InGameBtn_Pause InGameShockResume = (InGameBtn_Pause)GameObject.Find("OBJ_UIBtnAlwaysOn_Pause").GetComponent(typeof(InGameBtn_Pause));


		// The static DamageDelay makes the deduction happen once per 0.6-second window, although
		// this coroutine is started every contact step. For example, LifeCount 3 becomes 2, which
		// plays the shock sound and spark and adds 10 to ShockPenaltyTime; LifeCount 1 becomes 0,
		// which starts GameOverAction instead.
		if(!ActionInGameInfoSetup.DamageDelay){
			ActionInGameInfoSetup.DamageDelay = true;
			ActionInGameInfoSetup.PlayerFocusSlowOn = false;

			InGameLifeCount.LifeCount -=1;
			if(InGameLifeCount.LifeCount > 0){
				AudioPlay.SoundShock01();
				InGameShockResume.InGameResume();
				InGameInstantiateCollidePop ShowShockSpark = (InGameInstantiateCollidePop)GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollidePop));
				ShowShockSpark.Spark();
			CubeMotor.ShockPenaltyTime += 10;
			}
			
			if(InGameLifeCount.LifeCount <= 0 ){
				AudioPlay.SoundShock01();
				AudioPlay.SoundFailGameOver();
				InGameShockResume.InGameResume();
				InGameLifeCount InGameLifeCountScript = (InGameLifeCount) FindObjectOfType(typeof(InGameLifeCount));
				StartCoroutine_Auto(InGameLifeCountScript.GameOverAction());
				
				
			}
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.6f));
			ActionInGameInfoSetup.DamageDelay = false;
			
			// After the window the rigidbody is reset, and the recovery rings show only if a life
			// remains.
			CubeMotor RigidbodyResetFCN = (CubeMotor) FindObjectOfType(typeof(CubeMotor));
			RigidbodyResetFCN.RigidbodyResetFCN();
			
			if(InGameLifeCount.LifeCount > 0){
				CubeMotor RecoverRipple = (CubeMotor)GameObject.Find("Action Main Character").GetComponent(typeof(CubeMotor));
				StartCoroutine_Auto(RecoverRipple.ActiveSkillRing());
				StartCoroutine_Auto(RecoverRipple.ActiveSkillRingRed());
			}
	
		}
	}
}
