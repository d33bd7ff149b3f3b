using UnityEngine;

/// <summary>
/// Shows blue for speed only, red for slow only, and yellow with neither when both power-ups are
/// on.
/// </summary>
public class OBJ_Trail_Renderer_Control : MonoBehaviour {


		public GameObject BallTrailRed;
		public GameObject BallTrailBlue;
		public GameObject BallTrailYellow;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame	
	void Update () {
	//Blue Power Up On
	//Yellow Power Off
	if(PowerUpDisplaySpeed.PowerOn && !PowerUpDisplaySlow.PowerOn){
	// Blue is not turned off when slow is also on; the combined block below does that.
	BallTrailBlue.active = true;}
	
	if(!PowerUpDisplaySpeed.PowerOn) {
	BallTrailBlue.active = false;
	BallTrailYellow.active = false;
	}
	
	//Red Power Up On
	//Yellow Power Off
	if(PowerUpDisplaySlow.PowerOn && !PowerUpDisplaySpeed.PowerOn){
	BallTrailRed.active = true;}
	
	if(!PowerUpDisplaySlow.PowerOn) {
	BallTrailRed.active = false;
	BallTrailYellow.active = false;
	}
	//Yellow Power Up On
	//Blue Power Off
	//Red Power Off
	if(PowerUpDisplaySpeed.PowerOn && PowerUpDisplaySlow.PowerOn){
		// Runs last so it overrides the single power-up trails set above in the same frame.
		BallTrailYellow.active = true;
		BallTrailBlue.active = false;
		BallTrailRed.active = false;
		}
	}//End Update
}//End Class
