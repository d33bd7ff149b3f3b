/*
 * Turns contact with this hidden trigger into an immediate loss of the run. On each physics step
 * that something stays inside, OnTriggerStay forces the shared life count to zero. Unless the game
 * is over or the goal was hit, it then starts the damage, flash, spark, camera-shake and
 * button-lock coroutines. Repeats are throttled by instance flags and by static flags on CubeMotor
 * and ActionInGameInfoSetup that every instance shares.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Action_ObjectShockSolidNot_GameOver_141018 : MonoBehaviour {
	
	 /// <summary>
	 /// Each flag is set when its coroutine starts and cleared when it ends; OnTriggerStay reads
	 /// ShockWhiteScreenDelay and ShockBtnLockDelay to avoid restarting those effects.
	 /// </summary>
	 public bool ShockWhiteScreenDelay;
	 public bool ShakeCameraADelay;
	 public bool ShakeCameraBDelay;
	 public bool ShockBtnLockDelay;
	 public bool DamageDelay;
	
	 
	
	public GameObject InstantiateOBJ;
	public Vector3 InstantiateOBJPosition;
	public  int PlayerDeathCounter ;
	
	public virtual void  Start (){
		// The static damage lock is cleared here as well, so a lock left set by an earlier run
		// does not block damage.
		renderer.enabled = false;
	
		ShockWhiteScreenDelay = false;
		ShakeCameraADelay = false;
		ShakeCameraBDelay = false;
		ShockBtnLockDelay = false;
		DamageDelay = false;
		ActionInGameInfoSetup.DamageDelay = false;
	}
	
	public virtual void  Update (){}
	
	public virtual IEnumerator VibrateFCN (){
		// VibrateTGL is static, so across all instances only one 0.3 s vibration runs at a time,
		// and none starts after game over.
		if (CubeMotor.VibrateTGL == false && InGameLifeCount.GameOverTag == false)

		{
			CubeMotor.VibrateTGL = true;

			Handheld.Vibrate();
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));

			CubeMotor.VibrateTGL = false;
		}
	}
	
	
	public virtual void  OnTriggerStay ( Collider other  ){
		CubeMotor cubeMotorScript = (CubeMotor) FindObjectOfType(typeof(CubeMotor));
	
		StartCoroutine(VibrateFCN());
		// Forcing zero means the decrement in LifeCountDeduct takes the count to -1, so its
		// game-over branch runs however many lives remained.
		InGameLifeCount.LifeCount=0;
		if(InGameLifeCount.GameOverTag==false && InGameFinishedTrigger.HitGoal==false)
		{
			// StartCoroutine runs LifeCountDeduct up to its first yield at once, so the count is
			// already -1 at the next check unless DamageDelay blocked the decrement.
			StartCoroutine(LifeCountDeduct());
			CubeMotor.ExtraSpeed = 0;	
			cubeMotorScript.RigidbodyResetFCN();
			ScreenEffectA_Fade.InEffect = false;
			ScreenEffectA_BlackFade.InEffect = false;
			// This holds only when the decrement was blocked within the 0.3 s damage window.
			if (InGameLifeCount.GameOverTag == false && InGameLifeCount.LifeCount==0)
				StartCoroutine(ShakeCameraAFCN());
			
			// ShockWhiteScreenFCN sets its flag before yielding, so stays in the next 0.2 s skip
			// both the flash and this shake.
			if (ShockWhiteScreenDelay == false){
				StartCoroutine(ShockWhiteScreenFCN());
				StartCoroutine(ShakeCameraAFCN());
			}
			
			if (ShockBtnLockDelay == false)
				StartCoroutine(ShockBtnLock());




			if (ActionInGameInfoSetup.TriggerDelayForExit == false)
			{
				ActionInGameInfoSetup ActionInGameInfoSetupScript = (ActionInGameInfoSetup)FindObjectOfType(typeof(ActionInGameInfoSetup));
				StartCoroutine(ActionInGameInfoSetupScript.TriggerDelay1S_FCN());
			}
		}
	}
	
	
	/// <summary>
	/// Calls Shock on the first speed and slow power-up displays found, then holds the flag for 1.5
	/// s so they are not shocked again meanwhile.
	/// </summary>
	public virtual IEnumerator ShockBtnLock (){
		ShockBtnLockDelay = true;
		
		PowerUpDisplaySpeed PowerUpDisplaySpeedScript = (PowerUpDisplaySpeed) FindObjectOfType(typeof(PowerUpDisplaySpeed));
		PowerUpDisplaySpeedScript.Shock();
		
		PowerUpDisplaySlow PowerUpDisplaySlowScript = (PowerUpDisplaySlow) FindObjectOfType(typeof(PowerUpDisplaySlow));
		PowerUpDisplaySlowScript.Shock();
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));
		ShockBtnLockDelay = false;
	}
	
	
	public virtual IEnumerator ShockWhiteScreenFCN (){
		ShockWhiteScreenDelay = true;
		
		GameObject objaX;
		// If either named object is missing, Find returns null and the GetComponent call throws.
		objaX = GameObject.Find("InGamePureWhite01");
		
	
		InGameShockWhite objaScriptX;	
		objaScriptX = (InGameShockWhite) objaX.GetComponent (typeof(InGameShockWhite));
		
		StartCoroutine(objaScriptX.ShockFade());
		
		InGameInstantiateCollideSpark SparkA;
		SparkA = (InGameInstantiateCollideSpark)GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollideSpark));
		SparkA.Spark();
		
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
		ShockWhiteScreenDelay = false;
	}
	
	
	/// <summary>
	/// Plays shakes 01, 02, 03, then 01 again, 0.05 s apart, and clears the flag 0.1 s after the
	/// last, about 0.25 s in all.
	/// </summary>
	public virtual IEnumerator ShakeCameraAFCN (){
		ShakeCameraADelay = true;
		
		GameObject objaA;
		objaA = GameObject.Find("Main Camera");
	
		InGameCameraMovement objaScriptA;	
		objaScriptA = (InGameCameraMovement) objaA.GetComponent (typeof(InGameCameraMovement));
		
		
		GameObject objaB;
		objaB = GameObject.Find("Main Camera");
	
		InGameCameraMovement objaScriptB;	
		objaScriptB = (InGameCameraMovement) objaB.GetComponent (typeof(InGameCameraMovement));
		
		GameObject objaC;
		objaC = GameObject.Find("Main Camera");
	
		InGameCameraMovement objaScriptC;	
		objaScriptC = (InGameCameraMovement) objaC.GetComponent (typeof(InGameCameraMovement));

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
	
	
	
		/// <summary>
		/// Same timing as ShakeCameraAFCN, but the first three shakes run in reverse order.
		/// </summary>
		public virtual IEnumerator ShakeCameraBFCN (){
		ShakeCameraBDelay = true;
		
		GameObject objaA;
		objaA = GameObject.Find("Main Camera");
	
		InGameCameraMovement objaScriptA;	
		objaScriptA = (InGameCameraMovement) objaA.GetComponent (typeof(InGameCameraMovement));
		
		
		GameObject objaB;
		objaB = GameObject.Find("Main Camera");
	
		InGameCameraMovement objaScriptB;	
		objaScriptB = (InGameCameraMovement) objaB.GetComponent (typeof(InGameCameraMovement));
		
		GameObject objaC;
		objaC = GameObject.Find("Main Camera");
	
		InGameCameraMovement objaScriptC;	
		objaScriptC = (InGameCameraMovement) objaC.GetComponent (typeof(InGameCameraMovement));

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
	
	
	/// <summary>
	/// The static lock allows one deduction per 0.3 s across all instances. For example, a count of
	/// 3 becomes 2, which shows the pop spark and adds 5 to ShockPenaltyTime. A count of 1 becomes
	/// 0, which starts GameOverAction.
	/// </summary>
	public virtual IEnumerator LifeCountDeduct (){
		if(ActionInGameInfoSetup.DamageDelay==false)
		{
			ActionInGameInfoSetup.DamageDelay = true;
	
			ActionInGameInfoSetup.PlayerFocusSlowOn = false;
			InGameLifeCount.LifeCount--;
			if ( InGameLifeCount . LifeCount  > 0 ){
				InGameInstantiateCollidePop     ShowShockSpark = (InGameInstantiateCollidePop)GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollidePop));
				ShowShockSpark.Spark();
				print("Shock Penalty!!!!!");
				CubeMotor.ShockPenaltyTime+=5;
			}
			if ( InGameLifeCount . LifeCount  <= 0 ){
				InGameLifeCount     InGameLifeCountScript = (InGameLifeCount) FindObjectOfType(typeof(InGameLifeCount));
				StartCoroutine(InGameLifeCountScript.GameOverAction());
			}
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
			ActionInGameInfoSetup.DamageDelay = false;
		}
	}
	public virtual void  Main (){}
}
