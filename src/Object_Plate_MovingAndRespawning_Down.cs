/*
 * After GameStart, moves the plate in local X/Y at MovingSpeedX and MovingSpeedY per second, with
 * no SlowPercent factor, so the slow effect does not touch it. Its world Z resets to
 * ResetPositionZ once Z is not above ReachPostionZ.
 */
using UnityEngine;

public class Object_Plate_MovingAndRespawning_Down : MonoBehaviour {

	public float MovingSpeedX;
	public float MovingSpeedY;
	public float MovingSpeedZ;
	
	public float ResetPositionX;
	public float ResetPositionY;
	public float ResetPositionZ;
	
	public float ReachPostionX;
	public float ReachPostionY;
	public float ReachPostionZ;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		if(CubeMotor.GameStart){
			transform.Translate(
			MovingSpeedX * Time.deltaTime,
			MovingSpeedY * Time.deltaTime,
			0);
		}
		
		// With ReachPostionZ -8 and ResetPositionZ 8, a plate at Z -8 or lower jumps to Z 8. X and
		// Y are kept.
		if(transform.position.z>ReachPostionZ==false){	
		Respawn();}
	}
	
	[System.NonSerialized]
	public static string ItemDir = "Left";
	public void Respawn(){
	
	Vector3 position = transform.position;
	position.z = ResetPositionZ;
	transform.position = position;
	}	
}
