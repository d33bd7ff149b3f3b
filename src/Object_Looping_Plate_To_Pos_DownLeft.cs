/*
 * After GameStart, moves the plate in local X/Y scaled by SlowPercent. Once world X is no longer
 * above ReachPostionX, it puts both X and Z back at their reset values.
 */
using UnityEngine;

public class Object_Looping_Plate_To_Pos_DownLeft : MonoBehaviour {

	public float MovingSpeedX;
	public float MovingSpeedY;
	
	public float ReachPostionX;
	
	public float ResetPositionX;
	public float ResetPositionZ;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if(CubeMotor.GameStart){
			transform.Translate(MovingSpeedX * ActionInGameInfoSetup.SlowPercent * Time.deltaTime,MovingSpeedY * ActionInGameInfoSetup.SlowPercent * Time.deltaTime,0);			
		}
		
		// Runs every frame, even before the game starts, so a plate placed at or left of the limit
		// is reset immediately.
		if(transform.position.x>ReachPostionX==false){Respawn();}
	}
	
	[System.NonSerialized]
	public static string ItemDir = "Left";
	public void Respawn(){
	
	Vector3 position = transform.position;
	position.x = ResetPositionX;
	transform.position = position;
	// The position is re-read after the X write; the result equals writing X and Z into one vector
	// and assigning once.
	position = transform.position;
	position.z = ResetPositionZ;
	transform.position = position;
	
	}
}
