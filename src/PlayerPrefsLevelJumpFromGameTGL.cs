/*
 * Resets the "JumpFromGame" preference to zero on every frame while enabled.
 */
using UnityEngine;

[System.Serializable]
public class PlayerPrefsLevelJumpFromGameTGL : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		PlayerPrefs.SetInt("JumpFromGame",0);	
	}
}
