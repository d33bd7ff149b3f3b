/*
 * Animates this object's X scale between full LaserWidth and a tenth of it, following the global
 * focus-slow flag. Update starts LaserIncrease when the flag is off and LaserDecrease when it is
 * on, first stopping a resize that runs the other way. Each coroutine steps the width by tenths
 * with short waits of about 0.01 seconds, then sets Increased or Decreased and clears
 * resizeRoutine. Y scale stays 1 and Z stays LaserLength throughout.
 */
using UnityEngine;
using System.Collections;

public class LaserChargerTrigger : MonoBehaviour {
	
	public bool Decreased;
	public bool Increased;
	
	public float LaserWidth;
	public float LaserLength;
	
	/// <summary>
	/// Handle of the running resize coroutine, or null when none runs; resizeShrinking records its
	/// direction so Update can tell whether it already matches the flag.
	/// </summary>
	private Coroutine resizeRoutine;
	private bool resizeShrinking;
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(!ActionInGameInfoSetup.PlayerFocusSlowOn){
			// Grows only when not already full and either nothing runs or a shrink runs. A grow
			// already in progress is left alone, so it is not restarted every frame.
			if(!Increased && (resizeRoutine == null || resizeShrinking)){
				if(resizeRoutine != null) StopCoroutine(resizeRoutine);
				resizeShrinking = false;
				resizeRoutine = StartCoroutine(LaserIncrease());
			}
		}
		if(ActionInGameInfoSetup.PlayerFocusSlowOn){
			// A running grow is stopped and replaced by a shrink, and the shrink always begins
			// again from full width.
			if(!Decreased && (resizeRoutine == null || !resizeShrinking)){
				if(resizeRoutine != null) StopCoroutine(resizeRoutine);
				resizeShrinking = true;
				resizeRoutine = StartCoroutine(LaserDecrease());
			}
		}
	}
	
	/// <summary>
	/// Drops the handle on disable; otherwise a stale non-null handle would stop Update from
	/// starting a new routine after re-enable.
	/// </summary>
	void OnDisable () {
		if(resizeRoutine != null){
			StopCoroutine(resizeRoutine);
			resizeRoutine = null;
		}
	}
	
	public IEnumerator LaserDecrease(){
		
		// If Decreased is already true, the coroutine ends at once and leaves scale, flags and
		// resizeRoutine untouched.
		if(Decreased==false){
			transform.localScale = new Vector3(LaserWidth * 1f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.9f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.8f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.7f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.6f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.5f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.4f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.3f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.2f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.1f,1,LaserLength);
			
			// Flags change only after the last step, so an interrupted run leaves them as they
			// were.
			Decreased = true;
			Increased = false;
			resizeRoutine = null;
		}
	}
	
	public IEnumerator LaserIncrease(){
		
		
		if(Increased==false){
			// Always restarts from 0.1, so a grow that interrupts a shrink at 0.6 drops to 0.1
			// first.
			transform.localScale = new Vector3(LaserWidth * 0.1f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.2f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.3f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.4f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.5f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.6f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.7f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.8f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 0.9f,1,LaserLength);
			yield return new WaitForSeconds(0.01f);
			transform.localScale = new Vector3(LaserWidth * 1f,1,LaserLength);
			
			Increased = true;
			Decreased = false;
			resizeRoutine = null;
		}
	}
}
