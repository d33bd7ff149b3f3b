using UnityEngine;

public class InGameAnimationSpeed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Set every frame, so this overrides any other script's change to the Enlarge speed.
		animation["Enlarge"].speed = 0.8f;
	}
}
