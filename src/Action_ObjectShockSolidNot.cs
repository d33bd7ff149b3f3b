using UnityEngine;
using System.Collections;

[System.Serializable]
public class Action_ObjectShockSolidNot : MonoBehaviour {
	
	/// <summary>
	/// Set for the 0.2 s that ShockWhiteScreenFCN runs, so a continuing contact does not restart
	/// the white flash and camera shake every physics step.
	/// </summary>
	public bool ShockWhiteScreenDelay;
	
	public bool ShakeCameraADelay;
	public bool ShakeCameraBDelay;
	/// <summary>
	/// Set for the 1.5 s that ShockBtnLock runs, which keeps the power-up displays from being
	/// shocked again during that window.
	/// </summary>
	public bool ShockBtnLockDelay;
	public bool DamageDelay;

	public GameObject InstantiateOBJ;
	public Vector3 InstantiateOBJPosition;
	public int PlayerDeathCounter;
	
	/// <summary>
	/// Copied from the "Vibration" player preference, which defaults to 0; VibrateFCN vibrates only
	/// when the value is exactly 1.
	/// </summary>
	public int VibrationTGL;
	
	
	/// <summary>
	/// Also clears the static ActionInGameInfoSetup.DamageDelay, so a true value left over in that
	/// shared static cannot block damage.
	/// </summary>
	public virtual void Start () {
		VibrationTGL = PlayerPrefs.GetInt("Vibration", 0);
	
		ShockWhiteScreenDelay = false;
		
		ShakeCameraADelay = false;
		ShakeCameraBDelay = false;
		ShockBtnLockDelay = false;
		DamageDelay = false;
		
		ActionInGameInfoSetup.DamageDelay = false;
	}
	
	
	public virtual void  Update ()  {
	}
	
	
	/// <summary>
	/// The static CubeMotor.VibrateTGL acts as a lock shared by every object that reads it, so
	/// overlapping calls vibrate at most once per 0.3 s wait.
	/// </summary>
	public virtual IEnumerator  VibrateFCN ()  {
		if (VibrationTGL == 1 && !CubeMotor.VibrateTGL && !InGameLifeCount.GameOverTag) {
			CubeMotor.VibrateTGL = true;     
			Handheld.Vibrate();
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
			CubeMotor.VibrateTGL = false;     
		}
	}	
	
	
	/// <summary>
	/// This runs on every physics step while a collider overlaps, so each effect below is gated by
	/// its own flag. LifeCountDeduct is started each step but only acts while the static
	/// DamageDelay is false.
	/// </summary>
	public virtual void OnTriggerStay ( Collider other  )  {  
		StartCoroutine(VibrateFCN());
	
		if (!InGameLifeCount.GameOverTag && !InGameFinishedTrigger.HitGoal){
			StartCoroutine(LifeCountDeduct());
			// Extra speed is zeroed on every step of contact, not only on the first hit.
			CubeMotor.ExtraSpeed = 0;
		
			ScreenEffectA_Fade.InEffect = false;
			ScreenEffectA_BlackFade.InEffect = false;
			
			// When LifeCount is already 0 but game over has not been flagged yet, a camera shake
			// starts even if the white-screen window is still closed.
			if (!InGameLifeCount.GameOverTag && InGameLifeCount.LifeCount == 0) StartCoroutine(ShakeCameraAFCN());
			
			if (!ShockWhiteScreenDelay) {
				StartCoroutine(ShockWhiteScreenFCN());
				StartCoroutine(ShakeCameraAFCN());
			}   

			if (!ShockBtnLockDelay) StartCoroutine(ShockBtnLock());
			
			// The exit delay coroutine is fetched from the scene and started only while the static
			// TriggerDelayForExit is false.
			if (!ActionInGameInfoSetup.TriggerDelayForExit) {
				ActionInGameInfoSetup TriggerDelayScript = (ActionInGameInfoSetup) FindObjectOfType(typeof(ActionInGameInfoSetup));
				StartCoroutine(TriggerDelayScript.TriggerDelay1S_FCN());
			}
		}
	}
	
	
	public virtual IEnumerator  ShockBtnLock ()  {
		ShockBtnLockDelay = true;
	
		// FindObjectOfType returns the first active instance found, so these calls expect one
		// speed display and one slow display in the scene.
		PowerUpDisplaySpeed PowerUpDisplaySpeedScript = (PowerUpDisplaySpeed) FindObjectOfType(typeof(PowerUpDisplaySpeed));
		PowerUpDisplaySpeedScript.Shock();
		
		PowerUpDisplaySlow PowerUpDisplaySlowScript = (PowerUpDisplaySlow) FindObjectOfType(typeof(PowerUpDisplaySlow));
		PowerUpDisplaySlowScript.Shock();

		yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));

		ShockBtnLockDelay = false;
	}
	

	public virtual IEnumerator  ShockWhiteScreenFCN ()  {
		ShockWhiteScreenDelay = true;
		
		GameObject objaX = (GameObject) GameObject.Find("InGamePureWhite01");
		InGameShockWhite objaScriptX = objaX.GetComponent(typeof(InGameShockWhite)) as InGameShockWhite;
		StartCoroutine(objaScriptX.ShockFade());
		
		// The spark component is read from the object named "Action Main Character", so renaming
		// that object breaks this lookup.
		InGameInstantiateCollideSpark SparkA = (InGameInstantiateCollideSpark) GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollideSpark));
		SparkA.Spark();
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
		ShockWhiteScreenDelay = false;
	}

	/// <summary>
	/// This plays shakes 01, 02, 03 and then 01 again, 0.05 s apart, and clears the flag 0.1 s
	/// after the last one, about 0.25 s in all. ShakeCameraBFCN uses the order 03, 02, 01, 01.
	/// </summary>
	public virtual IEnumerator  ShakeCameraAFCN ()  {
		ShakeCameraADelay = true;
		
		GameObject objaA = (GameObject) GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptA = objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
		StartCoroutine(objaScriptA.CameraShake01());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake02());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake03());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake01());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		ShakeCameraADelay = false;		
	}

	public virtual IEnumerator  ShakeCameraBFCN ()  {
		ShakeCameraBDelay = true;
		
		GameObject objaA = (GameObject) GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptA = objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
		StartCoroutine(objaScriptA.CameraShake03());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake02());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake01());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake01());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		ShakeCameraBDelay = false;		
	}
	
	
	public virtual IEnumerator  LifeCountDeduct ()  {
		Action_InGameSound AudioPlay = GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound)) as Action_InGameSound;
		InGameBtn_Pause InGameShockResume = GameObject.Find("OBJ_UIBtnAlwaysOn_Pause").GetComponent(typeof(InGameBtn_Pause)) as InGameBtn_Pause;
		
		// The static DamageDelay limits life loss to once per 0.6 s across all instances. For
		// example, with 2 lives, a hit leaves 1, plays the shock sound and spark, and adds 10 to
		// ShockPenaltyTime. With 1 life, a hit leaves 0 and starts GameOverAction.
		if (!ActionInGameInfoSetup.DamageDelay) {
			ActionInGameInfoSetup.DamageDelay = true;
			ActionInGameInfoSetup.PlayerFocusSlowOn = false;
		
			InGameLifeCount.LifeCount--;
			
			if (InGameLifeCount.LifeCount > 0) {
				AudioPlay.SoundShock01();
				InGameShockResume.InGameResume();
				InGameInstantiateCollidePop ShowShockSpark = (InGameInstantiateCollidePop) GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollidePop));
				ShowShockSpark.Spark();
				
				CubeMotor.ShockPenaltyTime += 10;
			}
			
			// This is a separate check rather than an else, so a LifeCount pushed below zero still
			// goes through the game-over branch.
			if (InGameLifeCount.LifeCount <= 0) {
				AudioPlay.SoundShock01();
				AudioPlay.SoundFailGameOver();
				InGameShockResume.InGameResume();
				
				InGameLifeCount InGameLifeCountScript = (InGameLifeCount) FindObjectOfType(typeof(InGameLifeCount));
				StartCoroutine(InGameLifeCountScript.GameOverAction());
			}
			
			// After the wait, damage is allowed again and the rigidbody is reset. The recovery
			// rings play only if lives remain.
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.6f));
			ActionInGameInfoSetup.DamageDelay = false;
			
			CubeMotor RigidbodyResetFCN = (CubeMotor) FindObjectOfType(typeof(CubeMotor));
			RigidbodyResetFCN.RigidbodyResetFCN();	
			
			if (InGameLifeCount.LifeCount > 0) {
				CubeMotor RecoverRipple = (CubeMotor) GameObject.Find("Action Main Character").GetComponent(typeof(CubeMotor));
				StartCoroutine(RecoverRipple.ActiveSkillRing());
				StartCoroutine(RecoverRipple.ActiveSkillRingRed());			
			}
		}
	}
}
