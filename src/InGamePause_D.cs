/*
 * Drives a result/pause button whose action depends on `InGameFinishedTrigger.GameFinished`. When
 * the game has finished, a touch or a click loads `NextLevel`. Otherwise only a click acts: it
 * finds the four pause buttons and three score stars by object name, hides them, restores
 * `timeScale` and clears the pause flags. Touch hit-testing uses this object's own GUITexture,
 * while `BtnOn` and `BtnOff` toggle the separately assigned `PauseBtn`.
 */
using UnityEngine;

[System.Serializable]
public class InGamePause_D : MonoBehaviour {



	public GUITexture PauseBtn;
	
public bool showMsg;

public string NextLevel;

	public void Start () {
		
		PauseBtn.enabled = false;
		
	}
	
	public void Update () {
	
		// `GoToNextLevel` is always true, so the comparison below is just a test of
		// `GameFinished`.
		var GoToNextLevel  = true;
	
		// `i` counts touches still in progress (not ended or canceled) that land inside this
		// GUITexture. One such touch is enough.
		int i = 0;
		foreach (Touch myTouch1 in Input.touches) {
			
				if ( myTouch1.phase != TouchPhase.Ended && myTouch1.phase != TouchPhase.Canceled )	{			
					
						if (guiTexture.HitTest (myTouch1.position)) {					
										
							i++;}
	
				}	
			}
		
		
		if ( i > 0 ) 
		{
		
			// Unlike `OnMouseDown`, touches do nothing while the game hasn't finished.
			if ( InGameFinishedTrigger.GameFinished == GoToNextLevel ) {
				
				Application.LoadLevel (NextLevel);
				
				}
			
		}
		
	
	}
	
		
	public void OnMouseDown () {
		
		var GoToNextLevel  = true;
		
		if ( InGameFinishedTrigger.GameFinished == GoToNextLevel ) 
		{
				
				Application.LoadLevel (NextLevel);
				
		}
		
				else 
				{
					
					// Each lookup needs an object with exactly this name and component. If either
					// is missing, the matching `BtnOff` call below throws.
					GameObject ResumeBtn = GameObject.Find("InGamePauseBtn01");
					InGamePause_A Btn = ResumeBtn.GetComponent (typeof (InGamePause_A)) as InGamePause_A;	
					
					GameObject QuitBtn = GameObject.Find("InGamePauseBtn02");
					InGamePause_B Btn2 = QuitBtn.GetComponent (typeof (InGamePause_B)) as InGamePause_B;		
					
				
					GameObject LevelSelectBtn = GameObject.Find("InGamePauseBtn03");
					InGamePause_C Btn3 = LevelSelectBtn.GetComponent (typeof (InGamePause_C)) as InGamePause_C;		
					
					GameObject NextLOnSuccessBtn = GameObject.Find("InGamePauseBtn04");
					InGamePause_D Btn4 = NextLOnSuccessBtn.GetComponent (typeof (InGamePause_D)) as InGamePause_D;		
					
					
					
							Btn.BtnOff ();
							Btn2.BtnOff ();
							Btn3.BtnOff ();
							// `Btn4` can be this component itself, which hides its own `PauseBtn`.
							Btn4.BtnOff ();
							
							
					GameObject StarA = GameObject.Find("InGamePauseScoreStarA");
					InGameFinishedDisplayStarA StarA_i = StarA.GetComponent (typeof (InGameFinishedDisplayStarA)) as InGameFinishedDisplayStarA;	
					
					GameObject StarB = GameObject.Find("InGamePauseScoreStarB");
					InGameFinishedDisplayStarB StarB_i = StarB.GetComponent (typeof (InGameFinishedDisplayStarB)) as InGameFinishedDisplayStarB;	
					
					GameObject StarC = GameObject.Find("InGamePauseScoreStarC");
					InGameFinishedDisplayStarC StarC_i = StarC.GetComponent (typeof (InGameFinishedDisplayStarC)) as InGameFinishedDisplayStarC;	
					
					
							StarA_i.TurnOffStarAOff ();
							StarB_i.TurnOffStarBOff ();
							StarC_i.TurnOffStarCOff ();
							
							
							
							
							
							
		// Unpausing comes after the menu is hidden: `timeScale` goes back to 1 and both pause
		// flags and the beat-time message are cleared.
		Time.timeScale = 1;
		InGameMenu.GamePaused = false;
		InGameFinishedDisplayBeatTime.LvTimeMsg = false;
		InGameBtn_Pause.GamePaused = false;
					
					

		}
		
		
	}
	
	
	
	public void BtnOn () {
		
		PauseBtn.enabled = true;
		
	
	}
	
	

	public void BtnOff () {
		
		print ("Hello No!!");
		PauseBtn.enabled = false;
		
	
	}
	
		public void OnGUI (){
		
		
		if ( showMsg ) {
		GUI.Label (new Rect(15,240,100,100),"BTN D");}
		
		}
	
}// Class
