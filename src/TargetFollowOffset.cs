/*
 * Keeps this object at target's position plus three fixed offsets, recomputed each LateUpdate
 * after every Update of the frame has run.
 */
using UnityEngine;

[System.Serializable]
public class TargetFollowOffset : MonoBehaviour {
	
	public Transform target;
	public float ObjectOffsetX;
	public float ObjectOffsetY;
	public float ObjectOffsetZ;
	
	public virtual void Start () {
	}

	public virtual void Update () {
	}
	
	public virtual void LateUpdate () {
		// Transform.position returns a Vector3 struct, so a component cannot be assigned on it
		// directly. Each axis is copied out, changed and written back.
		Vector3 followPosition = transform.position;
		followPosition.x = target.position.x + ObjectOffsetX;
		transform.position = followPosition;
		
		followPosition = transform.position;
		followPosition.y = target.position.y + ObjectOffsetY;
		transform.position = followPosition;
		
		followPosition = transform.position;
		followPosition.z = target.position.z + ObjectOffsetZ;
		transform.position = followPosition;
	}
}
