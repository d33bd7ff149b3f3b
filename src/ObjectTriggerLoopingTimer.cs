/*
 * Flips the static TimerSW between false and true every SwitchTimer seconds of real time, so other
 * scripts can read it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObjectTriggerLoopingTimer : MonoBehaviour {
	public bool TimerToggle;
	[System.NonSerialized]
	static public bool TimerSW;
	public float SwitchTimerManual;
	[System.NonSerialized]
	static public float SwitchTimer;
	public virtual void Start() {
		TimerToggle = true;
		// SwitchTimer is static, so the last instance to start sets the period for all instances.
		SwitchTimer = SwitchTimerManual;
	}
	public virtual void Update() {
		// TimerToggle is false while a wait is in progress, so only one coroutine runs at a time.
		// With SwitchTimerManual = 2, TimerSW turns true at 2 s and false at 4 s.
		if(TimerSW == false && TimerToggle == true) StartCoroutine(TimerOn());
		if(TimerSW == true && TimerToggle == true) StartCoroutine(TimerOff());
	}
	public virtual IEnumerator TimerOn() {
		TimerToggle = false;
		yield return StartCoroutine(Wait.WaitForSecRealtime(SwitchTimer));
		TimerSW = true;
		print("On");
		TimerToggle = true;
	}
	public virtual IEnumerator TimerOff() {
		TimerToggle = false;
		yield return StartCoroutine(Wait.WaitForSecRealtime(SwitchTimer));
		TimerSW = false;
		print("Off");
		TimerToggle = true;
	}
	public virtual void Main() {
	}
}
