/*
 * Holds this object at a fixed offset from target on all three axes. It updates in LateUpdate,
 * which Unity runs after every Update of the frame, so the target's movement for that frame is
 * already applied. GameOverPositionFix changes the Z offset to 1.1, and the object moves to target
 * z + 1.1 from the next LateUpdate.
 */
using UnityEngine;

[System.Serializable]
public partial class SceneObjectFollowCamera : MonoBehaviour {

	public bool PositionAdjust;
	
	public Transform target;
	public float ObjectOffsetX;
	public float ObjectOffsetY;
	public float ObjectOffsetZ;
	
	public float iPhone5_X;
	
	// Use for both iPhone and iPad Fix
	public float Input100, Input150, Input160, Input165, Input170, Input175, Input180;
	
	public int RemoveAD;
	
	public virtual void Start () {
	}

	public virtual void Update () {
	}
	
	public virtual void LateUpdate () {
    // The three axes are written one by one. The end result is the target position plus the three
    // offsets.
    transform.position = new Vector3(target.position.x + ObjectOffsetX, transform.position.y, transform.position.z);
	transform.position = new Vector3(transform.position.x, target.position.y + ObjectOffsetY, transform.position.z);
	transform.position = new Vector3(transform.position.x, transform.position.y, target.position.z + ObjectOffsetZ);
	}
	
	public virtual void GameOverPositionFix () {
		ObjectOffsetZ = 1.1f;
	}


	
}
