/*
 * Moves the plate in local X/Y scaled by SlowPercent after GameStart. Once world X reaches
 * ReachPostionX from below, it restores both X and Z to ResetPositionX and ResetPositionZ.
 */
using UnityEngine;

public class Object_Looping_Plate_To_Pos_UpRight : MonoBehaviour {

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
		
		// With ReachPostionX 10 and ResetPositionX -10, a plate at X 10.01 respawns at X -10. Its
		// Z is also reset, to ResetPositionZ.
		if(transform.position.x<ReachPostionX==false){Respawn();}
	}
	
	[System.NonSerialized]
	public static string ItemDir = "Left";
	public void Respawn(){
	
	Vector3 position = transform.position;
	position.x = ResetPositionX;
	transform.position = position;
	position = transform.position;
	position.z = ResetPositionZ;
	transform.position = position;
	
	}
}
