/*
 * Moves the plate along local X at MovingSpeedX times SlowPercent after GameStart. It wraps world
 * X back to ResetPositionX once X passes ReachPostionX.
 */
using UnityEngine;

public class Object_Plate_Looping_Horizontal : MonoBehaviour {

	public float MovingSpeedX;
	public float ReachPostionX;
	
	public float ResetPositionX;
	
	/// <summary>
	/// False resets at X at or above ReachPostionX; true resets at X at or below it. This must
	/// match the sign of MovingSpeedX and the object's rotation.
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
			if(transform.position.x<ReachPostionX==false){Respawn();}
		}
		
		if(Reverse==true){
			if(transform.position.x>ReachPostionX==false){Respawn();}
		}
	}
	[System.NonSerialized]
	public static string ItemDir = "Left";
	public void Respawn(){
	
	Vector3 position = transform.position;
	position.x = ResetPositionX;
	transform.position = position;
	
	}
}
