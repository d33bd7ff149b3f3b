/*
 * After GameStart, moves the plate in its local X/Y plane at MovingSpeedX and MovingSpeedY times
 * SlowPercent. It wraps by setting world X to ResetPositionX.
 */
using UnityEngine;

public class Object_Looping_Plate_To_Left : MonoBehaviour {

	public float MovingSpeedX;
	public float MovingSpeedY;
	
	public float ResetPositionX;
	public float ReachPostionX;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if(CubeMotor.GameStart){
			transform.Translate(MovingSpeedX * ActionInGameInfoSetup.SlowPercent * Time.deltaTime,MovingSpeedY * ActionInGameInfoSetup.SlowPercent * Time.deltaTime,0);			
		}
		
		// Not strictly above means X exactly equal to ReachPostionX also resets. Only X is
		// rewritten; Y and Z keep whatever the movement produced.
		if(transform.position.x>ReachPostionX==false){Respawn();}
	}
	
	[System.NonSerialized]
	public static string ItemDir = "Left";
	public void Respawn(){
	
	Vector3 position = transform.position;
	position.x = ResetPositionX;
	transform.position = position;
	
	}
}
