/*
 * Reacts to a collider staying in this trigger by resetting the player's rigidbody and vibrating
 * the device. Unless the game is over or the slow power-up is on, it also takes a life and runs a
 * burst of shock feedback. Each feedback coroutine sets its own Delay flag at its start and clears
 * it after a short wait, and OnTriggerStay skips any effect whose flag is set, so repeated calls
 * during contact do not stack. Lives, the damage lock and the vibration lock are static fields on
 * other classes and are shared across the scene. ShockAll plays the same feedback with no flag or
 * life checks.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ShockEffectController : MonoBehaviour
{
	/// <summary>
	/// Set while ShockWhiteScreenFCN runs, for 0.2 s; the next three fields guard the two camera
	/// shakes and the button lock in the same way.
	/// </summary>
	public bool ShockWhiteScreenDelay;
	public bool ShakeCameraADelay;
	public bool ShakeCameraBDelay;
	public bool ShockBtnLockDelay;
	public bool DamageDelay;
	public GameObject InstantiateOBJ;
	public Vector3 InstantiateOBJPosition;

	public void Start ()
	{
		ShockWhiteScreenDelay = false;
		ShakeCameraADelay = false;
		ShakeCameraBDelay = false;
		ShockBtnLockDelay = false;
		DamageDelay = false;
		// Static, so this also clears the damage lock for every other script that reads it.
		ActionInGameInfoSetup.DamageDelay = false;
	}

	public void Update ()
	{

	}

	public IEnumerator VibrateFCN ()
	{
		// CubeMotor.VibrateTGL allows only one vibration to start per 0.3 s, even though
		// OnTriggerStay calls this on every physics step.
		if (CubeMotor.VibrateTGL == false && InGameLifeCount.GameOverTag == false) { CubeMotor.VibrateTGL = true; Handheld.Vibrate(); yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f)); CubeMotor.VibrateTGL = false; }
	}

	/// <summary>
	/// Called on every physics step while another collider stays inside this trigger, not once per
	/// entry.
	/// </summary>
	public void OnTriggerStay(Collider other)
	{
		CubeMotor CubeMotorScript = (CubeMotor) FindObjectOfType(typeof(CubeMotor));
		CubeMotorScript.RigidbodyResetFCN();

		StartCoroutine_Auto(VibrateFCN());

		if (InGameLifeCount.GameOverTag == false && PowerUpDisplaySlow.PowerOn == false)
		{
			// LifeCountDeduct runs up to its first yield right here, so LifeCount is already
			// reduced when the checks below read it. With 1 life left, the count drops to 0 and
			// none of the four effects start.
			StartCoroutine_Auto(LifeCountDeduct());
			CubeMotor.ExtraSpeed = 0;
			ScreenEffectA_Fade.InEffect = false;
			ScreenEffectA_BlackFade.InEffect = false;
			
			if (ShockWhiteScreenDelay == false && InGameLifeCount.LifeCount >= 1){ StartCoroutine_Auto(ShockWhiteScreenFCN()); print("A"); }
			if (ShakeCameraADelay == false && InGameLifeCount.LifeCount >= 1){ StartCoroutine_Auto(ShakeCameraAFCN()); print("B"); }
			if (ShakeCameraBDelay == false && InGameLifeCount.LifeCount >= 1){ StartCoroutine_Auto(ShakeCameraBFCN()); print("C"); }
			if (ShockBtnLockDelay == false && InGameLifeCount.LifeCount >= 1){ StartCoroutine_Auto(ShockBtnLock()); print("D"); }

			// TriggerDelay1S_FCN is started on this component, so it runs as this object's
			// coroutine.
			if (ActionInGameInfoSetup.TriggerDelayForExit == false)
			{
				ActionInGameInfoSetup ActionInGameInfoSetupScript = (ActionInGameInfoSetup) FindObjectOfType(typeof(ActionInGameInfoSetup));
				StartCoroutine_Auto(ActionInGameInfoSetupScript.TriggerDelay1S_FCN());
				print("E");
			}
		}
	}

	public void ShockAll ()
	{
		// Unlike OnTriggerStay, no Delay flag, life check or game-over check gates these calls, so
		// calling ShockAll during an effect starts a second copy.
		StartCoroutine_Auto(ShockWhiteScreenFCN()); print("A");
		StartCoroutine_Auto(ShakeCameraAFCN()); print("B");
		StartCoroutine_Auto(ShakeCameraBFCN()); print("C");
		StartCoroutine_Auto(ShockBtnLock()); print("D");
		
		ActionInGameInfoSetup ActionInGameInfoSetupScript = (ActionInGameInfoSetup) FindObjectOfType(typeof(ActionInGameInfoSetup));
		StartCoroutine_Auto(ActionInGameInfoSetupScript.TriggerDelay1S_FCN());
		print("E");
	}
	
	public IEnumerator ShockBtnLock ()
	{
		ShockBtnLockDelay = true;
		// Both power-up displays are looked up by type on each call, and ShockBtnLockDelay then
		// stays set for 1.5 s.
		PowerUpDisplaySpeed PowerUpDisplaySpeedScript = (PowerUpDisplaySpeed) FindObjectOfType(typeof(PowerUpDisplaySpeed));
		PowerUpDisplaySpeedScript.Shock();
		PowerUpDisplaySlow PowerUpDisplaySlowScript = (PowerUpDisplaySlow) FindObjectOfType(typeof(PowerUpDisplaySlow));
		PowerUpDisplaySlowScript.Shock();
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));
		ShockBtnLockDelay = false;
	}
	
	public IEnumerator ShockWhiteScreenFCN ()
	{
		ShockWhiteScreenDelay = true;
		GameObject objaX = GameObject.Find("InGamePureWhite01");
		InGameShockWhite objaScriptX = objaX.GetComponent(typeof(InGameShockWhite)) as InGameShockWhite;
		// The fade is started on this component, so it stops if this object is disabled or
		// destroyed.
		StartCoroutine_Auto(objaScriptX.ShockFade());
		InGameInstantiateCollideSpark SparkA = (InGameInstantiateCollideSpark) GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollideSpark));
		SparkA.Spark();
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
		ShockWhiteScreenDelay = false;
	}

	public IEnumerator ShakeCameraAFCN ()
	{
		ShakeCameraADelay = true;
		GameObject objaA = GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptA = objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
		GameObject objaB = GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptB = objaB.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
		GameObject objaC = GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptC = objaC.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;

		// Plays four shakes 0.05 s apart in the order 01, 02, 03, 01, then waits 0.1 s, so the
		// flag stays set for about 0.25 s. ShakeCameraBFCN plays 03, 02, 01, 01 with the same
		// timing.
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

	public IEnumerator ShakeCameraBFCN ()
	{
		ShakeCameraBDelay = true;
		GameObject objaA = GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptA = objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
		GameObject objaB = GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptB = objaB.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
		GameObject objaC = GameObject.Find("Main Camera");
		InGameCameraMovement objaScriptC = objaC.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;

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
	
	public IEnumerator LifeCountDeduct ()
	{
		// This static lock is shared with Start and other scripts, so only one life can be taken
		// per 0.3 s window of contact.
		if (ActionInGameInfoSetup.DamageDelay == false)
		{
			ActionInGameInfoSetup.DamageDelay = true;
			InGameLifeCount.LifeCount -= 1;
				
			if (InGameLifeCount.LifeCount >= 1)
			{
				InGameInstantiateCollidePop ShowShockSpark = (InGameInstantiateCollidePop) GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollidePop));
				ShowShockSpark.Spark();
				print("Shock Penalty!!!!!");
				// Adds 3 to the penalty time only while lives remain; a hit that takes the last
				// life skips both the spark and the penalty.
				CubeMotor.ShockPenaltyTime += 3;
			}
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
			ActionInGameInfoSetup.DamageDelay = false;
		}
	}
}
