/*
 * After GameStart, moves the plate along its local X axis at MovingSpeedX times SlowPercent. Its
 * world Z snaps back to ResetPositionZ whenever Z is not above ReachPostionZ.
 */
using UnityEngine;

public class Object_Looping_Plate_To_Down : MonoBehaviour {

	public float MovingSpeedX;
	
	public float ReachPostionZ;
	public float ResetPositionZ;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if(CubeMotor.GameStart){
			transform.Translate(MovingSpeedX * ActionInGameInfoSetup.SlowPercent * Time.deltaTime,0,0);			
		}
		
		// Translate works in local space, so the object's rotation must turn local X into falling
		// world Z. This check also runs before GameStart.
		if(transform.position.z>ReachPostionZ==false){Respawn();}
	}
	
	[System.NonSerialized]
	public static string ItemDir = "Left";
	public void Respawn(){
	
	Vector3 position = transform.position;
	position.z = ResetPositionZ;
	transform.position = position;
	
	}
}
