/*
 * A trigger that ends the run on contact: while at least one life remains, anything entering its
 * collider zeroes the life count, starts a vibration, plays the pop effect and the shock sound,
 * starts the game-over routine, disables the main character's collider, and runs the white flash
 * and a camera shake. Each helper object is looked up by name or type on every call, so those
 * scene objects must exist. Each bool field is true only while its coroutine runs, and no code in
 * this class reads them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Action_ObjectShockSolidNot_GameOver : MonoBehaviour
{

	public bool ShockWhiteScreenDelay ;
	public bool ShakeCameraADelay ;
	public bool ShakeCameraBDelay ;
	public bool ShockBtnLockDelay ;
	public bool DamageDelay ;
	public GameObject InstantiateOBJ ;
	public Vector3 InstantiateOBJPosition ;
	public int PlayerDeathCounter ;
	public virtual void Start ()
	{
		// Hides the object at start, which needs a Renderer on this GameObject.
		renderer.enabled = false;
		ShockWhiteScreenDelay = false;
		ShakeCameraADelay = false;
		ShakeCameraBDelay = false;
		ShockBtnLockDelay = false;
		DamageDelay = false;
		// Also clears the shared static damage flag.
		ActionInGameInfoSetup.DamageDelay = false;
	}
	
	
	public virtual void Update ()
	{
		
		
	}
	
	/// <summary>
	/// Vibrates only with the Vibration setting 1, at most one vibration at a time: CubeMotor.VibrateTGL
	/// stays set for 0.3 s of real time, and nothing happens once InGameLifeCount.GameOverTag is set.
	/// </summary>
	public virtual IEnumerator VibrateFCN ()
	{
		if (PlayerPrefs.GetInt ("Vibration") == 1 && !CubeMotor.VibrateTGL && !InGameLifeCount.GameOverTag) {
		CubeMotor.VibrateTGL = true;
		Handheld.Vibrate ();
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		CubeMotor.VibrateTGL = false;
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		// Because the life count is then set to 0, this guard lets the sequence run once; any
		// later contact finds 0 lives and does nothing.
		if (InGameLifeCount.LifeCount >= 1) {
		StartCoroutine_Auto(VibrateFCN());
		// The count is set to 0 rather than reduced by one, so 3 lives become 0 on a single touch.
		InGameLifeCount.LifeCount = 0;
		LifeCountDeduct ();
			var a = (CubeMotor)GameObject.Find ("Action Main Character").GetComponent (typeof(CubeMotor));
		a.DisableColliderFCN ();
		StartCoroutine_Auto(ShockWhiteScreenFCN());
		StartCoroutine_Auto(ShakeCameraAFCN());
		}
	}
	
	/// <summary>
	/// Calls Shock on both power-up displays, so one of each must be in the scene, then holds the
	/// flag for 1.5 s of real time.
	/// </summary>
	public virtual IEnumerator ShockBtnLock ()
	{
		ShockBtnLockDelay = true;
			PowerUpDisplaySpeed PowerUpDisplaySpeedScript = (PowerUpDisplaySpeed)FindObjectOfType(typeof(PowerUpDisplaySpeed));
			PowerUpDisplaySpeedScript.Shock ();
			PowerUpDisplaySlow PowerUpDisplaySlowScript = (PowerUpDisplaySlow)FindObjectOfType(typeof(PowerUpDisplaySlow));
			PowerUpDisplaySlowScript.Shock ();
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));
		ShockBtnLockDelay = false;
	}
	
	/// <summary>
	/// Starts the white fade and the character spark together, then holds the flag for 0.2 s of
	/// real time.
	/// </summary>
	public virtual IEnumerator ShockWhiteScreenFCN ()
	{
		ShockWhiteScreenDelay = true;
		GameObject objaX = GameObject.Find ("InGamePureWhite01");
		var objaScriptX = (InGameShockWhite)objaX.GetComponent (typeof(InGameShockWhite));
		StartCoroutine_Auto(objaScriptX.ShockFade());
		
		
		var SparkA = (InGameInstantiateCollideSpark)GameObject.Find ("Action Main Character").GetComponent (typeof(InGameInstantiateCollideSpark));
		SparkA.Spark ();
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
		ShockWhiteScreenDelay = false;
	}
	
	/// <summary>
	/// Shakes in the order 01, 02, 03, 01 with pauses of 0.05, 0.05, 0.05 and 0.1 s, so the flag
	/// stays set for 0.25 s of real time.
	/// </summary>
	public virtual IEnumerator ShakeCameraAFCN ()
	{
		ShakeCameraADelay = true;
		GameObject objaA = GameObject.Find ("Main Camera");
		var objaScriptA = (InGameCameraMovement)objaA.GetComponent (typeof(InGameCameraMovement));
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
	
	/// <summary>
	/// Uses the reverse order 03, 02, 01, 01 with the same pauses, also 0.25 s in total.
	/// </summary>
	public virtual IEnumerator ShakeCameraBFCN ()
	{
		ShakeCameraBDelay = true;
		
		GameObject objaA = GameObject.Find ("Main Camera");
		var objaScriptA = (InGameCameraMovement)objaA.GetComponent (typeof(InGameCameraMovement));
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
	
	/// <summary>
	/// Plays the pop and the sound, then starts GameOverAction; the life count itself is set by the
	/// caller.
	/// </summary>
	public virtual void LifeCountDeduct ()
	{
		var a = (InGameInstantiateCollidePop)GameObject.Find ("Action Main Character").GetComponent (typeof(InGameInstantiateCollidePop));
		a.Spark ();
		
		var t = (Action_InGameSound)GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
		t.SoundShock01 ();
		
		var w = (InGameLifeCount)FindObjectOfType(typeof(InGameLifeCount));
		StartCoroutine_Auto(w.GameOverAction());
	}
	
	public virtual void Main ()
	{
	}
}
