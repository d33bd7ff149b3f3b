/*
 * Waits by unscaled real time, so callers still pause when Time.timeScale is zero.
 */
using UnityEngine;
using System.Collections;

public class Wait : MonoBehaviour {
	
		void Start () {
		}
		
		void Update () {
		}
	
		//Waiting Method
		public static IEnumerator WaitForSecRealtime (float sec){
		float waitTime = (Time.realtimeSinceStartup + sec);
		//Update waitTime
    	while(Time.realtimeSinceStartup < waitTime) yield return null;
		}

}
