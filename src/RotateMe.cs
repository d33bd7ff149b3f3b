/*
 * Turns the object about its y axis in quarter-turn steps, with a pause after each step.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RotateMe : MonoBehaviour {
	public float rTarget = 90;
	[System.NonSerialized]
	static public float rSpeed = 100;
	public float rotateDegree;
	/// <summary>
	/// Every frame starts a new coroutine for the current step. Its first statement moves the yaw
	/// before any yield, so the rotation advances once per frame.
	/// </summary>
	public virtual void Update () {
		if(rotateDegree == 0) StartCoroutine(Rotate90  ());
		if(rotateDegree == 1) StartCoroutine(Rotate180 ());
		if(rotateDegree == 2) StartCoroutine(Rotate270 ());
		if(rotateDegree == 3) StartCoroutine(Rotate360 ());
	}
	public virtual IEnumerator Rotate90 () {
		// Each step is rSpeed * deltaTime * 2 degrees. With a speed of 100 and a frame time of
		// 0.02 s, that is 4 degrees per frame.
		var angle = Mathf.MoveTowardsAngle(transform.eulerAngles.y, 90, rSpeed * Time.deltaTime * 2);
		transform.eulerAngles = new Vector3(0, angle, 0);
		if(transform.eulerAngles.y<90){
		}
		else{
			// Once the target is reached, every frame of the one-second pause starts another
			// waiting coroutine, and each of them sets rotateDegree to 1.
			yield return new WaitForSeconds (1);
			rotateDegree = 1;
		}
	}
	public virtual IEnumerator Rotate180 () {
		var angle = Mathf.MoveTowardsAngle(transform.eulerAngles.y, 180, rSpeed * Time.deltaTime * 2);
		transform.eulerAngles = new Vector3(0, angle, 0);
		if(transform.eulerAngles.y<180){
		}
		else{
			yield return new WaitForSeconds (1);
			rotateDegree = 2;
		}
	}
	public virtual IEnumerator Rotate270 () {
		var angle = Mathf.MoveTowardsAngle(transform.eulerAngles.y, 270, rSpeed * Time.deltaTime * 2);
		transform.eulerAngles = new Vector3(0, angle, 0);
		if(transform.eulerAngles.y<270){
		}
		else{
			yield return new WaitForSeconds (1);
			rotateDegree = 3;
		}
	}
	/// <summary>
	/// The last step waits 1.5 s instead of 1 s before the cycle restarts at 90.
	/// </summary>
	public virtual IEnumerator Rotate360 () {
		var angle = Mathf.MoveTowardsAngle(transform.eulerAngles.y, 360, rSpeed * Time.deltaTime * 2);
		transform.eulerAngles = new Vector3(0, angle, 0);
		if(transform.eulerAngles.y<0){
		}
		else{
			yield return new WaitForSeconds (1.5f);
			rotateDegree = 0;
		}
	}
	public virtual void Main() {
	}
}
