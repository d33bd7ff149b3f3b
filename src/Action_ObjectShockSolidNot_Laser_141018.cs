/*
 * A trigger volume that punishes the player on each physics step they stay inside, unless the slow
 * power-up is on. It resets the player's rigidbody, vibrates the device, takes a life and starts
 * flash, camera-shake and button-lock effect coroutines. Each effect coroutine raises its own
 * Delay flag and clears it after a real-time wait, and OnTriggerStay skips any effect whose flag
 * is still up, so the same effect does not stack frame after frame. Life loss is gated by the
 * static ActionInGameInfoSetup.DamageDelay, which every instance shares.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Action_ObjectShockSolidNot_Laser_141018 : MonoBehaviour {

	/// <summary>
	/// Guard flags: each is true only while its matching coroutine is running.
	/// </summary>
	public bool ShockWhiteScreenDelay;
	public bool ShakeCameraADelay;
	public bool ShakeCameraBDelay;
	public bool ShockBtnLockDelay;
	public bool DamageDelay;
	public GameObject InstantiateOBJ;
	public Vector3 InstantiateOBJPosition;

	public Action_ObjectShockSolidNot_Laser_141018() {

	}

	/// <summary>
	/// Clears the shared static DamageDelay as well, so a flag left set by a coroutine that never
	/// finished cannot block damage.
	/// </summary>
	public virtual void Start () {
		ShockWhiteScreenDelay = false;
		ShakeCameraADelay = false;
		ShakeCameraBDelay = false;
		ShockBtnLockDelay = false;
		DamageDelay = false;
		ActionInGameInfoSetup.DamageDelay = false;
	}
	
	public virtual void Update () {

	}

	public virtual IEnumerator VibrateFCN () {
		// VibrateTGL is a static guard, so only one vibration runs at a time across all callers;
		// nothing vibrates after game over.
		if (!(CubeMotor.VibrateTGL || InGameLifeCount.GameOverTag)) {
			
			CubeMotor.VibrateTGL = true;
			Handheld.Vibrate ();
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
			CubeMotor.VibrateTGL = false;
		}
	}

	/// <summary>
	/// There is no check on which collider entered, so any overlapping collider triggers the
	/// penalty.
	/// </summary>
	public virtual void OnTriggerStay (Collider other) {
		if (!PowerUpDisplaySlow.PowerOn) {
			CubeMotor CubeMotorScript = FindObjectOfType (typeof(CubeMotor)) as CubeMotor;
			CubeMotorScript.RigidbodyResetFCN ();
			StartCoroutine_Auto(VibrateFCN());
			if (!InGameLifeCount.GameOverTag) {
				// StartCoroutine runs LifeCountDeduct up to its first yield at once, so the checks
				// below see the decremented count. With LifeCount 1 it drops to 0 here and none of
				// the four effects start.
				StartCoroutine_Auto(LifeCountDeduct());
				CubeMotor.ExtraSpeed = 0;
				ScreenEffectA_Fade.InEffect = false;
				ScreenEffectA_BlackFade.InEffect = false;
				if (!ShockWhiteScreenDelay && InGameLifeCount.LifeCount >= 1) {
					StartCoroutine_Auto(ShockWhiteScreenFCN());
					print ("A");
				}
				if (!ShakeCameraADelay && InGameLifeCount.LifeCount >= 1) {
					StartCoroutine_Auto(ShakeCameraAFCN());
					print ("B");
				}
				if (!ShakeCameraBDelay && InGameLifeCount.LifeCount >= 1) {
					StartCoroutine_Auto(ShakeCameraBFCN());
					print ("C");
				}
				if (!ShockBtnLockDelay && InGameLifeCount.LifeCount >= 1) {
					StartCoroutine_Auto(ShockBtnLock());
					print ("D");
				}
				// A shared exit-delay flag stops this call from being started again on every
				// frame.
				if (!ActionInGameInfoSetup.TriggerDelayForExit) {
					ActionInGameInfoSetup ActionInGameInfoSetupScript = FindObjectOfType (typeof(ActionInGameInfoSetup)) as ActionInGameInfoSetup;
					StartCoroutine_Auto(ActionInGameInfoSetupScript.TriggerDelay1S_FCN());
					print ("E");
				}
			}
		}
	}

	/// <summary>
	/// Fires every effect without checking the guard flags and without taking a life.
	/// </summary>
	public virtual void ShockAll () {
		StartCoroutine_Auto(ShockWhiteScreenFCN());
		print ("A");
		StartCoroutine_Auto(ShakeCameraAFCN());
		print ("B");
		StartCoroutine_Auto(ShakeCameraBFCN());
		print ("C");
		StartCoroutine_Auto(ShockBtnLock());
		print ("D");
		ActionInGameInfoSetup ActionInGameInfoSetupScript = FindObjectOfType (typeof(ActionInGameInfoSetup)) as ActionInGameInfoSetup;
		StartCoroutine_Auto(ActionInGameInfoSetupScript.TriggerDelay1S_FCN());
		print ("E");
	}

	/// <summary>
	/// Keeps the lock flag set for 1.5 s, so the Shock calls on both power-up displays repeat at
	/// most once per interval from OnTriggerStay.
	/// </summary>
	public virtual IEnumerator ShockBtnLock () {
		ShockBtnLockDelay = true;
		PowerUpDisplaySpeed PowerUpDisplaySpeedScript = FindObjectOfType (typeof(PowerUpDisplaySpeed)) as PowerUpDisplaySpeed;
		PowerUpDisplaySpeedScript.Shock();
		PowerUpDisplaySlow PowerUpDisplaySlowScript = FindObjectOfType (typeof(PowerUpDisplaySlow)) as PowerUpDisplaySlow;
		PowerUpDisplaySlowScript.Shock();
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));
		ShockBtnLockDelay = false;
	}
	
	public virtual IEnumerator ShockWhiteScreenFCN () {
		ShockWhiteScreenDelay = true;
		// GameObject.Find returns null when no object has this name, so the GetComponent call
		// below depends on the scene containing it.
		GameObject objaX = GameObject.Find ("InGamePureWhite01");
		InGameShockWhite objaScriptX = objaX.GetComponent (typeof(InGameShockWhite)) as InGameShockWhite;
		StartCoroutine_Auto(objaScriptX.ShockFade());
		InGameInstantiateCollideSpark SparkA = GameObject.Find ("Action Main Character").GetComponent (typeof(InGameInstantiateCollideSpark)) as InGameInstantiateCollideSpark;
		SparkA.Spark();
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
		ShockWhiteScreenDelay = false;
	}

	public virtual IEnumerator ShakeCameraAFCN () {
		ShakeCameraADelay = true;
		GameObject objaA = GameObject.Find ("Main Camera");
		InGameCameraMovement objaScriptA = objaA.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		GameObject objaB = GameObject.Find ("Main Camera");
		InGameCameraMovement objaScriptB = objaB.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		GameObject objaC = GameObject.Find ("Main Camera");
		InGameCameraMovement objaScriptC = objaC.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		// Plays shakes 1, 2, 3, 1 with 0.05 s gaps, then waits 0.1 s: the flag clears after about
		// 0.25 s.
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

	public virtual IEnumerator ShakeCameraBFCN () {
		ShakeCameraBDelay = true;
		GameObject objaA = GameObject.Find ("Main Camera");
		InGameCameraMovement objaScriptA = objaA.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		GameObject objaB = GameObject.Find ("Main Camera");
		InGameCameraMovement objaScriptB = objaB.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		GameObject objaC = GameObject.Find ("Main Camera");
		InGameCameraMovement objaScriptC = objaC.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		// Same timing as ShakeCameraAFCN but in the order 3, 2, 1, 1.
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
	
	public virtual IEnumerator LifeCountDeduct () {
		// Only one deduction can be pending at a time. Staying in the trigger therefore costs
		// roughly one life for each 0.3 s window below, not one per frame.
		if (!ActionInGameInfoSetup.DamageDelay) {
			ActionInGameInfoSetup.DamageDelay = true;
			InGameLifeCount.LifeCount--;
			if (InGameLifeCount.LifeCount >= 1) {
				InGameInstantiateCollidePop ShowShockSpark = GameObject.Find ("Action Main Character").GetComponent (typeof(InGameInstantiateCollidePop)) as InGameInstantiateCollidePop;
				ShowShockSpark.Spark();
				print ("Shock Penalty!!!!!");
				// The pop effect and the 3-unit penalty are added only when the player still has a
				// life left.
				CubeMotor.ShockPenaltyTime += 3;
			}
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
			ActionInGameInfoSetup.DamageDelay = false;
		}
	}

	public virtual void Main () {

	}
}
