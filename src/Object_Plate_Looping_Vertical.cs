/*
 * Moves the plate along local X at MovingSpeedX times SlowPercent after GameStart. It wraps world
 * Z back to ResetPositionZ once Z passes ReachPostionZ.
 */
using UnityEngine;

public class Object_Plate_Looping_Vertical : MonoBehaviour {

	public float MovingSpeedX;
	public float ReachPostionZ;
	
	public float ResetPositionZ;
	
	/// <summary>
	/// False resets at Z at or above ReachPostionZ; true resets at Z at or below it. This must
	/// agree with the rotation that maps local X onto Z.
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
	position.z = ResetPositionZ;
	transform.position = position;
	
	}
}
