using UnityEngine;

public class Object_LaserCharger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Restarts the parent's Looping clip whenever this object's own clip is not playing.
		GameObject ParentCollider = GameObject.Find("Prefab_LaserCharger");
		
		if(animation.IsPlaying("Looping")==false){
			ParentCollider.animation.Play("Looping");
		}
		
		// In slow mode the clip runs at 30% speed.
		if(ActionInGameInfoSetup.PlayerFocusSlowOn){
		animation["Looping"].speed = 0.3f;
		}
		
		if(!ActionInGameInfoSetup.PlayerFocusSlowOn){
		animation["Looping"].speed = 1f;
		}
	}
}
