/*
 * Moves the plate in local X/Y at MovingSpeedX and MovingSpeedY times SlowPercent once the game
 * starts, and loops it back to ResetPositionX on the world X axis.
 */
using UnityEngine;

public class Object_Looping_Plate_To_LeftDown : MonoBehaviour {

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
		
		// With ReachPostionX -10 and ResetPositionX 10, a plate at X -10.02 jumps to X 10. A plate
		// at exactly -10 also jumps.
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
