/*
 * Opens the calibration screen when a click or tap raycasts onto an object with the configured
 * tag. Update filters the click through life, touch-delay, message and game-state checks. CaliOn
 * then starts the touch-delay coroutine and the calibration UI fade-in, and a click sound plays.
 */
using UnityEngine;

public class BtnCalibrate : MonoBehaviour 
{	
	public bool showMsg;
	public float NewAngle;
	static public bool InCalibrate;
	static public bool ResetDelay = true;
	static public bool TouchDelay;

	public string TargetObjTag;

	void Start () 
	{
		
	}

	void Update ()
	{	
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The ray only reaches 100 units, so tagged objects farther away are not hit.
			if(Physics.Raycast(ray, out hit, 100))
			{
				GameObject obj = hit.collider.gameObject;
				
				// At least one life is needed; with LifeCount 0 clicks are ignored.
				if(obj.tag == TargetObjTag && InGameLifeCount.LifeCount >= 1)
				{
					if(ActionInGameInfoSetup.TouchDelayBtn == false)
					{
						if(ActionInGameInfoSetup.MessageOn == false)
						{
							if(!InGameCalibration.InCalibrating
							&& !InGameBtn_Pause.GamePaused
							&& !InGameFinishedTrigger.GameFinished
							&& !InGameFinishedTrigger.HitGoal
							&& !ActionInGameInfoSetup.DamageDelay
							)
							{
								CaliOn();
								
								//播放摁鈕SE
								Action_InGameSound T = (Action_InGameSound) GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
								T.SoundClick();
							}
						}
					}
				}
			}
		}
	}
	
	void GoCalibrate()
	{
		
	}
	
	public void CaliOn() 
	{
		ActionInGameInfoSetup TouchDelayReset = (ActionInGameInfoSetup) FindObjectOfType(typeof(ActionInGameInfoSetup));
		// Both coroutines run on this component rather than on their owners, so they end if this
		// object is deactivated.
		StartCoroutine( TouchDelayReset.TouchDelayFCN() );
		
		GameObject obj = GameObject.Find("OBJ_UI_Calibration");
		InGameCalibration T = (InGameCalibration) obj.GetComponent(typeof(InGameCalibration));
		StartCoroutine(T.FadeInAndActive());
	}
	
	void CaliOff() 
	{
		print("END Calibrate!!");
	}

	void UIOn()
	{
		guiTexture.enabled = true;
	}	

	public void UIOff()
	{
		guiTexture.enabled = false;
	}	
	
	public void DestroyFCN()
	{
		renderer.enabled = false;
	}
}
