/*
 * Keeps this object at an offset from target on all three axes every Update. The static
 * MoveToTargetPosition only picks the Y offset: ObjectOffsetY while false and ObjectOffSetNewY
 * while true. Example: with target y 0, ObjectOffsetY 2 and ObjectOffSetNewY −3, the object sits
 * at y 2 and jumps to y −3 when the flag turns true.
 */
using UnityEngine;

[System.Serializable]
public partial class SceneObjectFollowCameraPopMessage : MonoBehaviour {
	
	
	public Transform target;
	public float ObjectOffsetX;
	public float ObjectOffsetY;
	public float ObjectOffsetZ;
	
	public float ObjectOffSetNewY;
	
	/// <summary>
	/// Shared across all instances of this class, and separate from the flag of the same name in
	/// SceneObjectFollowCameraPopBtn.
	/// </summary>
	[System.NonSerialized]
	public static bool MoveToTargetPosition = false;
	
	/// <summary>
	/// Each instance's Start sets the shared flag back to false, so the first mode is in effect
	/// after any instance starts.
	/// </summary>
	public virtual void Start () {
		MoveToTargetPosition = false;
	}
	
	public virtual void Update () {
		
		if (MoveToTargetPosition == false) {
        transform.position = new Vector3(target.position.x + ObjectOffsetX, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, target.position.y + ObjectOffsetY, transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y, target.position.z + ObjectOffsetZ);
		}
		
		if (MoveToTargetPosition == true) {
		transform.position = new Vector3(target.position.x + ObjectOffsetX, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, target.position.y + ObjectOffSetNewY, transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y, target.position.z + ObjectOffsetZ);
		}
	}
}
