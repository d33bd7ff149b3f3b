/*
 * Takes lives and plays hit feedback while this object stays in contact with another collider.
 * Each physics step of contact starts the damage coroutine and, while at least one life remains,
 * four effect coroutines: a white flash with a spawned object, two camera shake sequences, and a
 * lock on the speed and slow power-up displays. Each coroutine sets its own flag on entry and
 * clears it after a real-time wait, so the same effect is not restarted until its previous run
 * ends. Lives are kept in the static InGameLifeCount.LifeCount.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CollisionShockHandler : MonoBehaviour {
	/// <summary>
	/// Each Delay flag stays true while its coroutine runs, which stops OnCollisionStay from
	/// starting that coroutine again.
	/// </summary>
	public bool ShockWhiteScreenDelay;
	public bool ShakeCameraADelay;
	public bool ShakeCameraBDelay;
	public bool ShockBtnLockDelay;
	public bool DamageDelay;
	public GameObject InstantiateOBJ;
	public Vector3 InstantiateOBJPosition;
	/// <summary>
	/// Clears the damage, flash and shake flags so that those effects can fire on the first
	/// contact.
	/// </summary>
	public virtual void Start() {
		ShockWhiteScreenDelay=false;
		ShakeCameraADelay=false;
		ShakeCameraBDelay=false;
		DamageDelay=false;
	}
	public virtual void Update() {
	}
	public virtual void OnCollisionStay(Collision collisionInfo) {
		// LifeCountDeduct runs synchronously up to its first yield, so the life is already gone
		// when the checks below read LifeCount. With 1 life left, this hit drops it to 0 and no
		// effects play.
		StartCoroutine(LifeCountDeduct());
		if(!ShockWhiteScreenDelay && InGameLifeCount.LifeCount>=1) StartCoroutine(ShockWhiteScreenFCN());
		if(!ShakeCameraADelay && InGameLifeCount.LifeCount>=1) StartCoroutine(ShakeCameraAFCN());
		if(!ShakeCameraBDelay && InGameLifeCount.LifeCount>=1) StartCoroutine(ShakeCameraBFCN());
		if(!ShockBtnLockDelay && InGameLifeCount.LifeCount>=1) StartCoroutine(ShockBtnLock());
	}
	public virtual IEnumerator ShockBtnLock() {
		ShockBtnLockDelay=true;
		var PowerUpDisplaySpeedScript = FindObjectOfType(typeof(PowerUpDisplaySpeed)) as PowerUpDisplaySpeed;
		PowerUpDisplaySpeedScript.Shock();
		var PowerUpDisplaySlowScript = FindObjectOfType(typeof(PowerUpDisplaySlow)) as PowerUpDisplaySlow;
		PowerUpDisplaySlowScript.Shock();
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));
		ShockBtnLockDelay = false;
	}
	public virtual IEnumerator ShockWhiteScreenFCN() {
		ShockWhiteScreenDelay = true;
		var objaX = GameObject.Find("InGamePureWhite01");
		var objaScriptX = objaX.GetComponent (typeof(InGameShockWhite)) as InGameShockWhite;
		StartCoroutine(objaScriptX.ShockFade ());
		var gObj = GameObject.Find("StarPOS0");
		InstantiateOBJPosition = gObj.transform.position;
		// The copy is placed at StarPOS0's position with this object's rotation, then renamed
		// ActionOBJ.
		var NewOBJ = (GameObject)Instantiate(InstantiateOBJ, InstantiateOBJPosition, transform.rotation);
		NewOBJ.name = ("ActionOBJ");
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
		ShockWhiteScreenDelay = false;
	}
	public virtual IEnumerator ShakeCameraAFCN() {
		ShakeCameraADelay = true;
		var objaA = GameObject.Find("Main Camera");
		var objaScriptA = objaA.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		var objaB = GameObject.Find("Main Camera");
		var objaScriptB = objaB.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		var objaC = GameObject.Find("Main Camera");
		var objaScriptC = objaC.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		// Plays shakes 01, 02, 03 and 01, spaced 0.05 s, 0.05 s, 0.05 s and 0.1 s apart, so the
		// flag stays set for 0.25 s of real time.
		StartCoroutine(objaScriptA.CameraShake01 ());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake02 ());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake03 ());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake01 ());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		ShakeCameraADelay = false;
		// Only sequence A resets the main character's rigidbody, and it does so after the shake
		// ends and the flag is cleared.
		var RigidbodyVelocityReset = GameObject.Find("Action Main Character");
		(RigidbodyVelocityReset.GetComponent(typeof(CubeMotor)) as CubeMotor).RigidbodyResetFCN();
	}
	public virtual IEnumerator ShakeCameraBFCN() {
		ShakeCameraBDelay = true;
		var objaA = GameObject.Find("Main Camera");
		var objaScriptA = objaA.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		var objaB = GameObject.Find("Main Camera");
		var objaScriptB = objaB.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		var objaC = GameObject.Find("Main Camera");
		var objaScriptC = objaC.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
		// Uses the same timing as sequence A, in the order 03, 02, 01, 01, and resets nothing
		// afterwards.
		StartCoroutine(objaScriptA.CameraShake03 ());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake02 ());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake01 ());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		StartCoroutine(objaScriptA.CameraShake01 ());
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
		ShakeCameraBDelay = false;
	}
	public virtual IEnumerator LifeCountDeduct() {
		if(!DamageDelay){
			DamageDelay = true;
			// The flag limits damage to one life per 0.3 s of real time, however many physics
			// steps the contact lasts.
			InGameLifeCount.LifeCount-= 1;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
			DamageDelay = false;
		}
	}
	public virtual void Main() {
	}
}
