/*
 * Once CubeMotor.GameStart is set, spins the object each frame by RotateX, RotateY and RotateZ
 * degrees per second, scaled by ActionInGameInfoSetup.SlowPercent.
 */
using UnityEngine;

public class Level_Object_Rotating : MonoBehaviour {
	
	public float RotateX;
	public float RotateY;
	public float RotateZ;
	
	void Start () {
	
	}
	
	void Update () {
		
		if(CubeMotor.GameStart){
			if(!ActionInGameInfoSetup.PlayerFocusSlowOn){
				transform.Rotate(
					RotateX * ActionInGameInfoSetup.SlowPercent * Time.deltaTime,
					RotateY * ActionInGameInfoSetup.SlowPercent * Time.deltaTime,
					RotateZ * ActionInGameInfoSetup.SlowPercent * Time.deltaTime);				
			}
			
			// Both branches apply the same rotation, so any slowing comes only through
			// SlowPercent.
			if(ActionInGameInfoSetup.PlayerFocusSlowOn){
				transform.Rotate(
					RotateX * ActionInGameInfoSetup.SlowPercent * Time.deltaTime,
					RotateY * ActionInGameInfoSetup.SlowPercent * Time.deltaTime,
					RotateZ * ActionInGameInfoSetup.SlowPercent * Time.deltaTime);						
			}

		}		
	}
}
