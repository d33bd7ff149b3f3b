/*
 * On start, sets the shared SceneCameraMovement.CameraPosition to 1.
 */
using UnityEngine;

[System.Serializable]
public partial class SceneLoad_Section_Aid : MonoBehaviour {

	public virtual void Start () {
		SceneCameraMovement.CameraPosition = 1;
	}
	
	public virtual void Update () {
	}
}
