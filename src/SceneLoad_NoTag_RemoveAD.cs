/*
 * Clicking stores RemoveAD = 1 in PlayerPrefs, where SceneObjectFollowCameraUniversalAD reads it
 * in Start.
 */
using UnityEngine;

[System.Serializable]
public partial class SceneLoad_NoTag_RemoveAD : MonoBehaviour {

	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnMouseDown () {
		print ("Remove All ADS");
		PlayerPrefs.SetInt("RemoveAD", 1);
		}
}
