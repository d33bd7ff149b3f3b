/*
 * Removes this object once the "RemoveAD" preference becomes 1, checking about once a second
 * through a coroutine that FixedUpdate restarts whenever TimerTGL is false.
 */
using UnityEngine;
using System.Collections; 
public class Store_IAP_FullVersion_Delete : MonoBehaviour {
	
	public int RemoveAD;
	public bool TimerTGL ;

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {	
	}


	void FixedUpdate () {	
		if (TimerTGL == false) {
			StartCoroutine (RoutineFCN ());
		}
	}
	public IEnumerator RoutineFCN () {
		TimerTGL = true;
		RemoveAD = PlayerPrefs.GetInt ("RemoveAD");
		if (RemoveAD == 1) {
			Destroy (gameObject);
		}
		yield return StartCoroutine (Wait.WaitForSecRealtime(1.0f));
		TimerTGL = false;
	}
}
