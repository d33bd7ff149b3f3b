/*
 * Hurts the player while something stays inside this trigger. Entering shocks both power-up
 * displays and runs InCollision every 0.1 s until exit. Each call tries to take a life. While
 * lives remain, it may flash the screen, spawns an object at most once per 0.5 s, and plays one of
 * three camera shakes picked at random.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObjectTrigger : MonoBehaviour {
	/// <summary>
	/// The white flash plays only when this is 1, so the default of 5 leaves it off.
	/// </summary>
	public int ShockSwitch = 5;
	public bool showMsg = true;
	public bool InHurt;
	public bool TimeDelayToggle;
	public GameObject InstantiateOBJ;
	public Vector3 InstantiateOBJPosition;
	public virtual void Start() {
	}
	public virtual void Update() {
	}
	public virtual void OnTriggerEnter( Collider other) {
		var speedDisplay = FindObjectOfType(typeof(PowerUpDisplaySpeed)) as PowerUpDisplaySpeed;
		speedDisplay.Shock();
		var slowDisplay = FindObjectOfType(typeof(PowerUpDisplaySlow)) as PowerUpDisplaySlow;
		slowDisplay.Shock();
		// A zero delay starts the repeats at once. Exit cancels every pending InCollision repeat
		// on this component.
		InvokeRepeating("InCollision", 0, 0.1f);
	}
	public virtual void OnTriggerExit (Collider other) {
		CancelInvoke( "InCollision");
	}
	public virtual void InCollision () {
		// This runs about five times per 0.5 s, but InHurt lets only the first call in each 0.5 s
		// window take a life.
		StartCoroutine(LifeCountDeduct());
		if(InGameLifeCount.LifeCount>=1){
			ShockWhite();
			if(!TimeDelayToggle){
				TimeDelayToggle = true;
				StartCoroutine(TimeDelay());
				var gObj = GameObject.Find("StarPOS0");
				InstantiateOBJPosition = gObj.transform.position;
				var NewOBJ = (GameObject)Instantiate(InstantiateOBJ, InstantiateOBJPosition, transform.rotation);
				NewOBJ.name = ("ActionOBJ");		
			}
			// The integer overload excludes the maximum, so shakeType is 1, 2 or 3.
			var shakeType = Random.Range(1,4);
			if(shakeType==1){
				var obj = GameObject.Find("Main Camera");
				var objScript = obj.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
				StartCoroutine(objScript.CameraShake01 ());
			}
			if(shakeType==2){
				var obj2 = GameObject.Find("Main Camera");
				var objScript2 = obj2.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
				StartCoroutine(objScript2.CameraShake02 ());
			}
			if(shakeType==3){
				var obj3 = GameObject.Find("Main Camera");
				var objScript3 = obj3.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement;
				StartCoroutine(objScript3.CameraShake03 ());
			}
		}
	}
	public virtual void ShockWhite() {
		if(ShockSwitch==1){
			var obj = GameObject.Find("InGamePureWhite01");
			var objScript = obj.GetComponent (typeof(InGameShockWhite)) as InGameShockWhite;
			StartCoroutine(objScript.Shock ());
		}
	}
	public virtual IEnumerator TimeDelay() {
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
		TimeDelayToggle = false;
	}
	public virtual IEnumerator LifeCountDeduct() {
		if(!InHurt){
			InGameLifeCount.LifeCount-= 1;
			InHurt = true;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
			InHurt = false;
		}
	}
	public virtual void OnGUI() {
	}
	public virtual void Main() {
	}
}
