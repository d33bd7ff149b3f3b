/*
 * Moves this loading object along X to match the current camera stop: x = 40 at stop 3 and x = 60
 * at stop 4.
 */
using UnityEngine;
using System;

[System.Serializable]
public class InStore_IAP_Loading_ChangePage : MonoBehaviour {


	public virtual void Start () {

	}

	/// <summary>
	/// Runs every physics step; for any other camera position the object's X is left where it was.
	/// </summary>
	public virtual void FixedUpdate () {

		if (SceneCameraMovement.CameraPosition == (int)3) {
			var OBJ_LoadingPosition = 40;
			Vector3 NewPosition = transform.position;
					NewPosition.x = OBJ_LoadingPosition;
					transform.position = NewPosition;
		}
		
		if (SceneCameraMovement.CameraPosition == (int)4) {
			var OBJ_LoadingPosition2 = 60;
			Vector3 NewPosition = transform.position;
					NewPosition.x = OBJ_LoadingPosition2;
					transform.position = NewPosition;	
		}
	}

	public virtual void Main () {}	
	
}
