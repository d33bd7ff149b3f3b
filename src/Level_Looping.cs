using UnityEngine;

/// <summary>
/// Plays the "Looping" clip on the object named by TargetAnimationObject and drives this object's
/// clip speed from the shared slow setting.
/// </summary>
public class Level_Looping : MonoBehaviour {
		//Select Cube Level
		public string TargetAnimationObject;		
		
		//Animation object can be destroyed
		public static bool DestroyMe;

		//Start Scripts
		void Start () {
		DestroyMe = false;
		}
		
		
	 
	 		//Update Animation Per Frame!
			void FixedUpdate () 
			{
				//Play Animation ByName
				if(!animation.IsPlaying("Looping")){
					// GameObject.Find runs every physics step the clip is idle; a missing name
					// gives null and the next line throws.
					GameObject animationobject = GameObject.Find(TargetAnimationObject);
					animationobject.animation.Play("Looping");
				}
				
				//User Adjust Animation Speed
				//Power Off
				if(!ActionInGameInfoSetup.PlayerFocusSlowOn){
					// Both branches assign the same SlowPercent, so the speed does not depend on
					// PlayerFocusSlowOn.
					animation["Looping"].speed = ActionInGameInfoSetup.SlowPercent;
				}
				
				//Power On
				if(ActionInGameInfoSetup.PlayerFocusSlowOn){
					animation["Looping"].speed = ActionInGameInfoSetup.SlowPercent;
				}

				//Destroy Animation Object
				if(DestroyMe){
				// DestroyMe is static, so setting it removes every Level_Looping instance on its
				// next physics step.
				print("Hide Objects");
				Destroy(gameObject);}
			}	
}
