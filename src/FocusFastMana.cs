using UnityEngine;

/// <summary>
/// Shows one speed-bar segment while the speed value has reached ManaTargetPoint and the game is
/// not over.
/// </summary>
public class FocusFastMana : MonoBehaviour {
	public int ManaTargetPoint;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Set ManaTargetPoint to this segment's position, 1 to 30, so the segments light up in
		// order as the value rises.
		if (PowerUpDisplaySpeed.PowerUpSpeedNum >= ManaTargetPoint && ! InGameLifeCount.GameOverTag){
			renderer.enabled = true;
		}
		else{
			renderer.enabled = false;}
	}
}
