/*
 * Eases this object toward one of seven inspector-assigned target transforms, chosen by the static
 * CameraPosition. Other scripts set that static, including SceneCameraMovementControl and
 * SceneCameraMovementControlDirectly, and each physics step then moves the object toward the
 * matching target with SmoothDamp.
 */
using UnityEngine;

[System.Serializable]
public class SceneCameraMovement : MonoBehaviour {
	
	/// <summary>
	/// Static, so every SceneCameraMovement instance follows the same value. The default of 0
	/// matches no target and keeps the object still until some script sets it.
	/// </summary>
	[System.NonSerialized]
	public static int CameraPosition;
	
	public Transform TargetObjtionPosition01;
	public Transform TargetObjtionPosition02;
	public Transform TargetObjtionPosition03;
	public Transform TargetObjtionPosition04;
	public Transform TargetObjtionPosition05;
	public Transform TargetObjtionPosition06;
	public Transform TargetObjtionPosition07;
	
	public float smoothTime = 0.3F;
	/// <summary>
	/// This velocity persists across steps and is shared by all targets, so a page change continues
	/// smoothly from the current motion.
	/// </summary>
	private Vector3 velocity = Vector3.zero;

	void Start () {
		
	}

	void FixedUpdate () {
			
		if (CameraPosition==1) {
			// TransformPoint of the origin gives the target's world position. Roughly smoothTime
			// seconds are spent closing most of the gap.
			Vector3 smooth1 = TargetObjtionPosition01.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth1, ref velocity, smoothTime);
		}
		if (CameraPosition==2) {
			Vector3 smooth2 = TargetObjtionPosition02.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth2, ref velocity, smoothTime);
		}
		if (CameraPosition==3) {
			Vector3 smooth3 = TargetObjtionPosition03.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth3, ref velocity, smoothTime);
		}
		if (CameraPosition==4) {
			Vector3 smooth4 = TargetObjtionPosition04.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth4, ref velocity, smoothTime);
		}
		if (CameraPosition==5) {
			Vector3 smooth5 = TargetObjtionPosition05.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth5, ref velocity, smoothTime);
		}
		if (CameraPosition==6) {
			Vector3 smooth6 = TargetObjtionPosition06.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth6, ref velocity, smoothTime);
		}
		if (CameraPosition==7) {
			Vector3 smooth7 = TargetObjtionPosition07.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth7, ref velocity, smoothTime);
		}
	}
}
