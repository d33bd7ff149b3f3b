/*
 * Tutorial variant of the calibration button. It uses the same tagged raycast and state checks as
 * BtnCalibrate except that lives are not checked. Its CaliOn also freezes play before fading in
 * the calibration UI.
 */
using UnityEngine;

public class BtnCalibrate_Tutorial : MonoBehaviour 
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
			if(Physics.Raycast(ray, out hit, 100))
			{
				GameObject obj = hit.collider.gameObject;
				// There is no LifeCount check here, so a click works even with zero lives.
				if(obj.tag == TargetObjTag)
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
							}
						}
					}
				}
			}
		}
	}
	
	void OnMouseDown()
	{
		
	}
	
	void GoCalibrate()
	{
		
	}
	
	void CaliOn() 
	{
		ActionInGameInfoSetup TouchDelayReset = (ActionInGameInfoSetup) FindObjectOfType(typeof(ActionInGameInfoSetup));
		StartCoroutine( TouchDelayReset.TouchDelayFCN() );
		
		// Unlike BtnCalibrate.CaliOn, this sets the calibrating flag, stops time with timeScale 0
		// and blocks CubeMotor movement before the fade starts.
		InGameCalibration.InCalibrating = true;
		Time.timeScale = 0;
		CubeMotor.CanMove = false;
		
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

	void UIOff()
	{
		guiTexture.enabled = false;
	}	
	
}
