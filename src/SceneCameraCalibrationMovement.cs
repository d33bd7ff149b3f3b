/*
 * Glides this object toward one of eight inspector-assigned target transforms, chosen by the
 * number in TitlePositionInput. Each physics step copies that number into the static TiltPosition
 * and then eases the position toward the matching target with SmoothDamp.
 */
using UnityEngine;

[System.Serializable]
public class SceneCameraCalibrationMovement : MonoBehaviour {

	/// <summary>
	/// Static and rewritten from TitlePositionInput on every FixedUpdate, so assignments made by
	/// other code last only until the next physics step.
	/// </summary>
	[System.NonSerialized]
	public static int TiltPosition;
	
	/// <summary>
	/// The valid values are 1 to 6, 11 and 12. Any other value leaves the object where it is.
	/// </summary>
	public int TitlePositionInput;

	public Transform TargetObjtionPosition01;
	public Transform TargetObjtionPosition02;
	public Transform TargetObjtionPosition03;
	public Transform TargetObjtionPosition04;
	public Transform TargetObjtionPosition05;
	public Transform TargetObjtionPosition06;
	public Transform TargetObjtionPosition11;
	public Transform TargetObjtionPosition12;

	public float smoothTime = 0.3F;
	/// <summary>
	/// This velocity carries over between steps and is shared by all targets. Switching targets
	/// mid-glide therefore keeps the current speed instead of starting from rest.
	/// </summary>
	private Vector3 velocity = Vector3.zero;

	void Start () {
		
	}

	void FixedUpdate () {
			
		TiltPosition = TitlePositionInput;
		
		if (TiltPosition==1) {
			// TransformPoint of the origin gives the target's world position. The target must be
			// assigned whenever this number is selected.
			Vector3 smooth1 = TargetObjtionPosition01.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth1, ref velocity, smoothTime);
		}
		if (TiltPosition==2) {
			Vector3 smooth2 = TargetObjtionPosition02.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth2, ref velocity, smoothTime);
		}
		if (TiltPosition==3) {
			Vector3 smooth3 = TargetObjtionPosition03.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth3, ref velocity, smoothTime);
		}
		if (TiltPosition==4) {
			Vector3 smooth4 = TargetObjtionPosition04.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth4, ref velocity, smoothTime);
		}
		if (TiltPosition==5) {
			Vector3 smooth5 = TargetObjtionPosition05.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth5, ref velocity, smoothTime);
		}
		if (TiltPosition==6) {
			Vector3 smooth6 = TargetObjtionPosition06.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth6, ref velocity, smoothTime);
		}
		if (TiltPosition==11) {
			Vector3 smooth11 = TargetObjtionPosition11.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth11, ref velocity, smoothTime);
		}
		if (TiltPosition==12) {
			Vector3 smooth12 = TargetObjtionPosition12.transform.TransformPoint( new Vector3( 0, 0, 0));
			transform.position = Vector3.SmoothDamp(transform.position, smooth12, ref velocity, smoothTime);
		}
	}
}
