/*
 * Moves the plate along local X at MovingSpeedX times SlowPercent after GameStart. When world Z
 * crosses ReachPostionZ, both X and Z are restored to their reset values. Reverse chooses the
 * crossing direction.
 */
using UnityEngine;

public class Object_Plate_Looping_45 : MonoBehaviour {

	public float MovingSpeedX;
	public float ReachPostionZ;
	
	public float ResetPositionX;
	public float ResetPositionZ;
	
	/// <summary>
	/// False respawns once Z is at or above ReachPostionZ; true respawns once Z is at or below it.
	/// </summary>
	public bool Reverse;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		if(CubeMotor.GameStart){
			transform.Translate(MovingSpeedX * Time.deltaTime * ActionInGameInfoSetup.SlowPercent,0,0);
		}
		
		if(Reverse==false){
			// With ReachPostionZ 5, Z 5.0 resets here because the test is not strictly below the
			// limit.
			if(transform.position.z<ReachPostionZ==false){Respawn();}
		}
		
		if(Reverse==true){
			if(transform.position.z>ReachPostionZ==false){Respawn();}
		}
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
