/*
 * Every physics step that another collider stays inside this trigger, it resets the CubeMotor
 * rigidbody and tries to vibrate the device. While the game is neither over nor at the goal, it
 * also takes a life, zeroes extra speed, cancels the screen fades, and starts flash, camera-shake
 * and button-lock coroutines. Each effect coroutine raises its own flag on entry and lowers it
 * after a realtime wait, and OnTriggerStay checks some of these flags so that an effect does not
 * restart every frame. Static flags on CubeMotor and ActionInGameInfoSetup gate vibration and
 * damage across all instances. ShockAll starts every effect without checking any flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Action_ObjectShockSolidNot_MeshOn_141018 : MonoBehaviour {

/// <summary>
/// Per-instance cooldown flags. Each one stays true while its matching coroutine runs, and Start
/// clears all of them.
/// </summary>
public bool ShockWhiteScreenDelay = false;
public bool ShakeCameraADelay = false;
public bool ShakeCameraBDelay = false;

public bool ShockBtnLockDelay = false;


public bool DamageDelay = false;

public GameObject InstantiateOBJ;
public Vector3 InstantiateOBJPosition;

public void Start () {

	ShockWhiteScreenDelay = false;
	ShakeCameraADelay = false;
	ShakeCameraBDelay = false;
	ShockBtnLockDelay = false;
	DamageDelay = false;
	
	// Start also clears the shared static damage gate, so a life can be taken as soon as the scene
	// begins.
	ActionInGameInfoSetup.DamageDelay = false;
}

public void Update () {


}

public IEnumerator VibrateFCN () {	
	// The static VibrateTGL acts as a lock across all instances: no new vibration starts during
	// another one's 0.3 s window, and none starts once the game is over.
	if( CubeMotor.VibrateTGL == false  &&  InGameLifeCount.GameOverTag == false ) {	
		CubeMotor.VibrateTGL = true;
		Handheld.Vibrate ();
		
		yield return StartCoroutine(Wait.WaitForSecRealtime (0.3f));
		
		CubeMotor.VibrateTGL = false;
	}
}

public void OnTriggerStay (Collider other) {
	// This lookup repeats on every stay step and expects a CubeMotor in the scene; without one,
	// the next line throws.
	CubeMotor CubeMotorScript = FindObjectOfType(typeof(CubeMotor)) as CubeMotor;
	CubeMotorScript.RigidbodyResetFCN ();
	StartCoroutine(VibrateFCN ());
	
	// The rigidbody reset and the vibration above run even after game over or at the goal. Only
	// the damage and screen effects are gated here.
	if(  InGameLifeCount.GameOverTag == false  &&  InGameFinishedTrigger.HitGoal == false ) {
		
			StartCoroutine(LifeCountDeduct ());
			CubeMotor.ExtraSpeed = 0;
			ScreenEffectA_Fade.InEffect = false;
			ScreenEffectA_BlackFade.InEffect = false;
			
			// Shake A is started together with the flash, so from this branch both repeat at most
			// once per 0.2 s flash window.
			if( ShockWhiteScreenDelay == false ) {
				StartCoroutine(ShockWhiteScreenFCN ());
				StartCoroutine(ShakeCameraAFCN ());
			}		
				if( ShockBtnLockDelay == false ) StartCoroutine(ShockBtnLock ());
				
				
				if( ActionInGameInfoSetup.TriggerDelayForExit == false ) {			
					ActionInGameInfoSetup ActionInGameInfoSetupScript = FindObjectOfType(typeof(ActionInGameInfoSetup)) as ActionInGameInfoSetup;
					StartCoroutine(ActionInGameInfoSetupScript.TriggerDelay1S_FCN ());
				}	
				
				// LifeCountDeduct runs up to its first yield inside the StartCoroutine call above,
				// so LifeCount is already decremented here. For example, going from 1 to 0 adds an
				// extra shake while GameOverTag is still false.
				if( InGameLifeCount.GameOverTag == false  &&  InGameLifeCount.LifeCount == 0 ) StartCoroutine(ShakeCameraAFCN ());
				
	}
	
}

public void ShockAll () {
	StartCoroutine(ShockWhiteScreenFCN ());
	
	MonoBehaviour.print("A");
	StartCoroutine(ShakeCameraAFCN ());
	
	MonoBehaviour.print("B");
	StartCoroutine(ShakeCameraBFCN ());

	MonoBehaviour.print("C");
	StartCoroutine(ShockBtnLock ());
	
	MonoBehaviour.print("D");
	
	ActionInGameInfoSetup ActionInGameInfoSetupScript = FindObjectOfType(typeof(ActionInGameInfoSetup)) as ActionInGameInfoSetup;
	StartCoroutine(ActionInGameInfoSetupScript.TriggerDelay1S_FCN ());
	
	MonoBehaviour.print("E");
}

/// <summary>
/// The flag stays raised for 1.5 s, so OnTriggerStay calls Shock on both power-up displays at most
/// once per 1.5 s.
/// </summary>
public IEnumerator ShockBtnLock () {	
	ShockBtnLockDelay = true;
	
	PowerUpDisplaySpeed PowerUpDisplaySpeedScript = FindObjectOfType(typeof(PowerUpDisplaySpeed)) as PowerUpDisplaySpeed;
	PowerUpDisplaySpeedScript.Shock ();
	
	PowerUpDisplaySlow PowerUpDisplaySlowScript = FindObjectOfType(typeof(PowerUpDisplaySlow)) as PowerUpDisplaySlow;
	PowerUpDisplaySlowScript.Shock ();

	yield return StartCoroutine(Wait.WaitForSecRealtime (1.5f));
	
	ShockBtnLockDelay = false;
}

public IEnumerator ShockWhiteScreenFCN () {	
	ShockWhiteScreenDelay = true;
	
	
	
	// Objects are found by name on every call, so the scene must contain these exact names or the
	// next line throws.
	GameObject objaX = GameObject.Find("InGamePureWhite01");
	InGameShockWhite objaScriptX = objaX.GetComponent(typeof(InGameShockWhite)) as InGameShockWhite;
	StartCoroutine(objaScriptX.ShockFade ());
	
	InGameInstantiateCollideSpark SparkA = GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollideSpark)) as InGameInstantiateCollideSpark;
	SparkA.Spark ();
	
	
	yield return StartCoroutine(Wait.WaitForSecRealtime (0.2f));
	
	ShockWhiteScreenDelay = false;
}

/// <summary>
/// Plays shakes 01, 02, 03, 01 with 0.05 s gaps, then waits 0.1 s, so the flag stays up for 0.25 s
/// in total.
/// </summary>
public IEnumerator ShakeCameraAFCN () {	
	ShakeCameraADelay = true;
	
	GameObject objaA = GameObject.Find("Main Camera");
	InGameCameraMovement objaScriptA = objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
	
	
	GameObject objaB = GameObject.Find("Main Camera");
	InGameCameraMovement objaScriptB = objaB.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
	
	
	GameObject objaC = GameObject.Find("Main Camera");
	InGameCameraMovement objaScriptC = objaC.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
	
	StartCoroutine(objaScriptA.CameraShake01 ());
	
	yield return StartCoroutine(Wait.WaitForSecRealtime (0.05f));
	
	StartCoroutine(objaScriptA.CameraShake02 ());
	
	yield return StartCoroutine(Wait.WaitForSecRealtime (0.05f));
	
	StartCoroutine(objaScriptA.CameraShake03 ());
	
	yield return StartCoroutine(Wait.WaitForSecRealtime (0.05f));
	
	StartCoroutine(objaScriptA.CameraShake01 ());
	
	yield return StartCoroutine(Wait.WaitForSecRealtime (0.1f));

	ShakeCameraADelay = false;
}

/// <summary>
/// Same timing as shake A, but the order is 03, 02, 01, 01.
/// </summary>
public IEnumerator ShakeCameraBFCN () {	
	ShakeCameraBDelay = true;
	
	GameObject objaA = GameObject.Find("Main Camera");
	InGameCameraMovement objaScriptA = objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
	
	
	GameObject objaB = GameObject.Find("Main Camera");
	InGameCameraMovement objaScriptB = objaB.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
	
	
	GameObject objaC = GameObject.Find("Main Camera");
	InGameCameraMovement objaScriptC = objaC.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
	
	StartCoroutine(objaScriptA.CameraShake03 ());
	
	yield return StartCoroutine(Wait.WaitForSecRealtime (0.05f));
	
	StartCoroutine(objaScriptA.CameraShake02 ());
	
	yield return StartCoroutine(Wait.WaitForSecRealtime (0.05f));
	
	StartCoroutine(objaScriptA.CameraShake01 ());
	
	yield return StartCoroutine(Wait.WaitForSecRealtime (0.05f));
	
	StartCoroutine(objaScriptA.CameraShake01 ());
	
	yield return StartCoroutine(Wait.WaitForSecRealtime (0.1f));

	ShakeCameraBDelay = false;
}

public IEnumerator LifeCountDeduct () {	
	// Because DamageDelay is static, its 0.3 s window is shared by every shock object, so touching
	// two at once costs one life.
	if(  ActionInGameInfoSetup.DamageDelay == false ) {	
		ActionInGameInfoSetup.DamageDelay = true;
		InGameLifeCount.LifeCount --;

		// The penalty applies only if a life remains after the decrement. Going from 2 to 1 shows
		// the pop and adds 3 to ShockPenaltyTime; going from 1 to 0 does neither.
		if(  InGameLifeCount.LifeCount >= 1 ) {
			InGameInstantiateCollidePop ShowShockSpark = GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollidePop)) as InGameInstantiateCollidePop;
			ShowShockSpark.Spark ();
			
			print("Shock Penalty!!!!!");
			CubeMotor.ShockPenaltyTime += 3;
		}
			// The gate is released after 0.3 s in both branches.
			yield return StartCoroutine(Wait.WaitForSecRealtime (0.3f));
			ActionInGameInfoSetup.DamageDelay = false;
	}
}

public void Main () {
	
}

}
