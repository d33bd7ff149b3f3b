/*
 * Handles this object's trigger contact. On every physics step that another collider stays inside
 * the trigger, it resets the cube's rigidbody and vibrates the device. Unless the game is over or
 * the goal was hit, it also takes a life, clears extra speed and the screen fades, and starts
 * white-flash, camera-shake and button-lock coroutines. Bool flags set true at a coroutine's start
 * and false after its wait act as cooldowns, so effects are not restarted every frame. Static
 * flags on CubeMotor and ActionInGameInfoSetup are shared with other scripts, while ShockAll
 * starts every effect at once without checking any flag.
 */
using UnityEngine;
using System.Collections;

public class Action_ObjectShockSolidNot_141018 : MonoBehaviour {


	//----------------------------------------- for all ---------------------------------------------

	public bool ShockWhiteScreenDelay ;	// controll the duration of Shock White Screen
	public bool ShakeCameraADelay ;	// controll the duration of Shake Camera
	public bool ShakeCameraBDelay ;	// controll the duration of Shake Camera
	public bool ShockBtnLockDelay ;	// controll the duration of the btn lock when shocked
	public bool DamageDelay ;	// protect the life from falling too quickly

	public GameObject InstantiateOBJ ; // the instantiate OBJ
	public Vector3 InstantiateOBJPosition ; // the instantiate position

	//---------------------------- //end --------------- for all ----------------------------------------



	//---------------------------- for System unity ---------------------------

	public void Start () {

		ShockWhiteScreenDelay = false ;	// controll the duration of Shock White Screen
		ShakeCameraADelay = false ;	// controll the duration of Shake Camera
		ShakeCameraBDelay = false ;	// controll the duration of Shake Camera
		ShockBtnLockDelay = false ;	// controll the duration of the btn lock when shocked
		DamageDelay = false ;	// protect the life from falling too quickly
		// This DamageDelay is static, so it outlives this object and a scene reload; clearing it
		// here keeps damage from staying locked if a LifeCountDeduct was stopped during its wait.
		ActionInGameInfoSetup.DamageDelay = false ;
	}
		
	public void Update () {

	}

	//------------------------ //end --------------- for System unity ---------------------------





	//**************************************************************
	//************************** functions *************************
	//**************************************************************


	
	public IEnumerator VibrateFCN()
	{
		// VibrateTGL is static, so it works as a lock across all instances: while one 0.3-second
		// wait runs, other calls skip, and nothing vibrates after game over.
		if(!CubeMotor.VibrateTGL && !InGameLifeCount.GameOverTag)
		{
			CubeMotor.VibrateTGL = true ;
			Handheld.Vibrate();
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f)); 
			CubeMotor.VibrateTGL = false ;
		}
	}
	
	/// <summary>
	/// Unity calls this on every physics step while the overlap lasts, so everything below repeats;
	/// the rigidbody reset and vibration attempt happen even after game over or reaching the goal.
	/// </summary>
	public void OnTriggerStay ( Collider other ) {	//reaction when robot touch by other OBJ

		CubeMotor objAY = (CubeMotor)FindObjectOfType(typeof(CubeMotor)) ;
		objAY.RigidbodyResetFCN ();
		StartCoroutine(VibrateFCN());

		if( !InGameLifeCount.GameOverTag && !InGameFinishedTrigger.HitGoal ){
			// LifeCountDeduct checks the static DamageDelay itself, so at most one life is lost
			// per 0.3-second window however often this runs.
			StartCoroutine (LifeCountDeduct());

			CubeMotor.ExtraSpeed = 0 ;
			ScreenEffectA_Fade.InEffect = false ;
			ScreenEffectA_BlackFade.InEffect = false ;

			// The white-screen flag gates both the flash and the shake, so on this path both
			// restart at most once every 0.2 seconds.
			if( !ShockWhiteScreenDelay ){
				StartCoroutine(ShockWhiteScreenFCN());
				StartCoroutine(ShakeCameraAFCN());
			}

			if( !ShockBtnLockDelay )		StartCoroutine(ShockBtnLock());

			if( !ActionInGameInfoSetup.TriggerDelayForExit ){	// don't set OnTriggerExit with exit sentence
				ActionInGameInfoSetup objYAY = (ActionInGameInfoSetup)FindObjectOfType(typeof(ActionInGameInfoSetup)) ;
				StartCoroutine(objYAY.TriggerDelay1S_FCN()); 
			}

			// StartCoroutine runs LifeCountDeduct up to its first wait, so LifeCount is already
			// lowered here; for example, 1 becomes 0 and a second shake starts.
			if( !InGameLifeCount.GameOverTag && InGameLifeCount.LifeCount == 0 )	StartCoroutine(ShakeCameraAFCN());

		}
		

	}


		// shake Camera A (weak), shake Camera B (strong), ShockBtnLock , TriggerDelay1S 
		public void ShockAll () {

		// None of the delay flags are checked here, so calling this while effects are running
		// starts overlapping copies of them.
		StartCoroutine(ShockWhiteScreenFCN());
		print("A");
		StartCoroutine(ShakeCameraAFCN());
		print("B");
		StartCoroutine(ShakeCameraBFCN());
		print("C");
		StartCoroutine(ShockBtnLock());
		print("D");

		ActionInGameInfoSetup objYAY = (ActionInGameInfoSetup)FindObjectOfType(typeof(ActionInGameInfoSetup)) ;
		StartCoroutine(objYAY.TriggerDelay1S_FCN()); 
		print("E");
	}


		// make the control power unenable
		public IEnumerator ShockBtnLock () {

		// The flag stays true for 1.5 seconds, and OnTriggerStay reads it, so Shock() on both
		// power-up displays is called once per window from that path.
		ShockBtnLockDelay = true ;

		PowerUpDisplaySpeed PowerUpDisplaySpeedScript  = (PowerUpDisplaySpeed)FindObjectOfType(typeof(PowerUpDisplaySpeed)) ;
		PowerUpDisplaySpeedScript.Shock() ;
		PowerUpDisplaySlow PowerUpDisplaySlowScript  = (PowerUpDisplaySlow)FindObjectOfType(typeof(PowerUpDisplaySlow)) ;
		PowerUpDisplaySlowScript.Shock() ;
	
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f)); 

		ShockBtnLockDelay = false ;

	}



	public IEnumerator ShockWhiteScreenFCN () {

		ShockWhiteScreenDelay = true ;

		// Objects are found by scene name on each call; if Find returns null, the GetComponent
		// call that follows throws.
		GameObject obja  = GameObject.Find("InGamePureWhite01");
		InGameShockWhite objaScript = obja.GetComponent(typeof(InGameShockWhite)) as InGameShockWhite ; 
		StartCoroutine(objaScript.ShockFade());

		InGameInstantiateCollideSpark SparkA = (InGameInstantiateCollideSpark)GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollideSpark)) ;
		SparkA.Spark() ;

		yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f)); 
		
		ShockWhiteScreenDelay = false ;


	}


	/// <summary>
	/// Runs shake steps 01, 02, 03 and then 01 again, with waits of 0.05, 0.05, 0.05 and 0.1
	/// seconds, about 0.25 seconds in all.
	/// </summary>
	public IEnumerator ShakeCameraAFCN () {

		ShakeCameraADelay = true ;


		GameObject obja  = GameObject.Find("Main Camera");
		InGameCameraMovement objaScript = obja.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement ; 

		GameObject objb  = GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptB = objb.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement ; 

		GameObject objc  = GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptC = objc.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement ; 

		StartCoroutine(objaScript.CameraShake01());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); 

		StartCoroutine(objaScript.CameraShake02());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); 

		StartCoroutine(objaScript.CameraShake03());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); 


		StartCoroutine(objaScript.CameraShake01());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f)); 

		ShakeCameraADelay = false ;


	}



	/// <summary>
	/// Same timing as ShakeCameraAFCN, but the steps run in the order 03, 02, 01 and then 01.
	/// </summary>
	public IEnumerator ShakeCameraBFCN () {

		ShakeCameraBDelay = true ;


		GameObject obja  = GameObject.Find("Main Camera");
		InGameCameraMovement objaScript = obja.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement ; 

		GameObject objb  = GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptB = objb.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement ; 

		GameObject objc  = GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptC = objc.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement ; 

		StartCoroutine(objaScript.CameraShake03());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); 

		StartCoroutine(objaScript.CameraShake02());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); 

		StartCoroutine(objaScript.CameraShake01());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); 


		StartCoroutine(objaScript.CameraShake01());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f)); 

		ShakeCameraBDelay = false ;


	}

	public IEnumerator LifeCountDeduct () {

		// A call made while the shared DamageDelay is set does nothing. For example, LifeCount 3
		// becomes 2, which passes the check, so the pop spark shows and ShockPenaltyTime rises by
		// 3. LifeCount 1 becomes 0, which skips both.
		if( !ActionInGameInfoSetup.DamageDelay ){

			ActionInGameInfoSetup.DamageDelay = true;


			InGameLifeCount.LifeCount --;

			if( InGameLifeCount.LifeCount >= 1)
			{
			InGameInstantiateCollidePop ShowShockSpark = (InGameInstantiateCollidePop)GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollidePop)) ;
			ShowShockSpark.Spark() ;

			print("Shock Penalty!!!!!");
			CubeMotor.ShockPenaltyTime += 3;
			}
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.3F)); 

			// The cooldown is released after the wait whichever branch ran, so the next contact
			// can take another life.
			ActionInGameInfoSetup.DamageDelay = false;

		}

		  
	} // end LifeCountDeduct ()


}
