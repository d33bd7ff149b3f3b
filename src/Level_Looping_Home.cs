using UnityEngine;

/// <summary>
/// Restarts "Looping" each physics step, holding it at its first frame.
/// </summary>
public class Level_Looping_Home : MonoBehaviour {
	
	//Start Scripts
	void Start () {
	}
	
	
 
 		//Update Animation Per Frame!
		void FixedUpdate () 
		{
		
			//Play Animation ByName
			animation.Play("Looping");
		
		}	
}
