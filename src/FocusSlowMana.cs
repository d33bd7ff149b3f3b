using UnityEngine;

/// <summary>
/// Shows one slow-bar segment while the slow value has reached ManaTargetPoint and the game is not
/// over.
/// </summary>
public class FocusSlowMana : MonoBehaviour {
	public int ManaTargetPoint;
	// Use this for initialization
	void Start () {
	}	
	// Update is called once per frame
	void Update () {
		// Set ManaTargetPoint to this segment's position so the segments light up in order as the
		// slow value rises.
		if (PowerUpDisplaySlow.PowerUpSlowNum >= ManaTargetPoint && ! InGameLifeCount.GameOverTag){
			renderer.enabled = true;
		}
		else{
			renderer.enabled = false;}
	}
}
