/*
 * Turns a left click on a tagged collider into one of several popup-button outcomes. Update casts
 * a ray from the main camera on each press and calls ClickAction when the hit object's tag equals
 * TargetObjTag. ClickAction combines that tag with the static flags MessageOn, OutOfPotionTGL and
 * WriteReviewStatic on ActionInGameInfoSetup to pick a branch: go to the store, postpone buying,
 * take a bonus and go to the store, open a link for a bonus, or postpone. Every branch plays a
 * click sound, hides the popup's four parts and sets MessageOn false, so later branches no longer
 * match that click.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PopUpMessageBTN : MonoBehaviour {
		
	/// <summary>
	/// The tag a raycast hit must carry for this instance to act; ClickAction also tests it against
	/// "BtnD" and "BtnC" to choose a branch.
	/// </summary>
	public string TargetObjTag;
	
	
	// Use this for initialization
	public virtual void Start () {
		// Only the renderer is switched off, so a collider on this object can still be hit by the
		// ray in Update while hidden.
		renderer.enabled = false;
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		
		 
		// Fires only on the frame the button goes down; every instance casts its own ray and acts
		// only on its own TargetObjTag.
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit =  new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
			
             // Colliders beyond 100 units along the ray are not hit, so clicks on them do nothing.
             if(Physics.Raycast(ray, out hit, 100.0f ))
				{//ray has hit some collider
					GameObject targetObj = hit.collider.gameObject;
					if (targetObj.tag == TargetObjTag)
					ClickAction();
				}	
		}
	}
	
	
	
	public virtual void ClickAction()
	{
	// All four popup pieces are found by scene name on every call, before any branch is chosen.
	PopUpMessageBTN B_PopUpOk = (PopUpMessageBTN) GameObject.Find("Prefab_Multi_PopUpMessageOK").GetComponent(typeof(PopUpMessageBTN));
	PopUpMessageBTN B_PopUpLater = (PopUpMessageBTN) GameObject.Find("Prefab_Multi_PopUpMessageLater").GetComponent(typeof(PopUpMessageBTN));
	InGameObjUIDisplay B_PopUpText = (InGameObjUIDisplay) GameObject.Find("Prefab_Multi_PopUpMessageText").GetComponent(typeof(InGameObjUIDisplay));
	
	PopUpMessage B_PopUpBoard = (PopUpMessage) GameObject.Find("OBJ_PopUpMessageBoard").GetComponent(typeof(PopUpMessage));
	 
		// Out-of-potion popup, confirm button: clears the popup, restores time scale, sets
		// PopMessage and fades out to the store scene.
		if (ActionInGameInfoSetup.MessageOn == true && ActionInGameInfoSetup.OutOfPotionTGL == true && TargetObjTag == "BtnD") //To be BUY Potions Now
		{
		print ("BUY POTIONS NOW"); 
		SoundClickFCN();
			
		ActionInGameInfoSetup.MessageOn = false; 
		ActionInGameInfoSetup.PopMessage = true; 
		SceneObjectFollowCameraPopBtn.MoveToTargetPosition = false;
			
		B_PopUpOk.TextureOff();
		B_PopUpLater.TextureOff();
		B_PopUpText.TextureOff();
		B_PopUpBoard.TextureOff();	
		CubeMotor.ShowTimeMsg = false;
		BtnItemPotion_Slow.TextOn =false;
		BtnItemPotion_Speed.TextOn =false;
		
		Time.timeScale = 1;
		
		// Stored for the store scene to read: page 4 on this path, page 1 on the bonus path below.
		PlayerPrefs.SetInt("JumpFromGame",1);
        PlayerPrefs.SetInt("StorePageNumber", 4);
		
		InGameBackgroundFadeInOut B_fadeInOutBG = (InGameBackgroundFadeInOut) FindObjectOfType(typeof(InGameBackgroundFadeInOut));  
		InGameBackgroundFadeInOut.NextLevel = "Menu_Store"; 
		StartCoroutine(B_fadeInOutBG.FadeOutAndLoadLevel());
		}
		
		// Out-of-potion popup, postpone button: only hides the popup and clears MessageOn;
		// PopMessage and time scale are left as they are.
		if (ActionInGameInfoSetup.MessageOn == true && ActionInGameInfoSetup.OutOfPotionTGL == true && TargetObjTag == "BtnC") //To be BUY Later
		{
		print ("BUY POTIONS LATER"); 
		SoundClickFCN();

		ActionInGameInfoSetup.MessageOn = false;
		SceneObjectFollowCameraPopBtn.MoveToTargetPosition = false;
		
		B_PopUpOk.TextureOff();
		B_PopUpLater.TextureOff();
		B_PopUpText.TextureOff();
		B_PopUpBoard.TextureOff();	
		}
		
		
		// Regular popup, confirm button with WriteReviewStatic false: hides the popup, resets game
		// state and fades to the store.
		if (ActionInGameInfoSetup.MessageOn == true && ActionInGameInfoSetup.OutOfPotionTGL == false
		 && TargetObjTag == "BtnD" && ActionInGameInfoSetup.WriteReviewStatic == false) //To be OK (for getting bonus)
		{
		print ("REWARD and GO TO STORE"); 
		SoundClickFCN();
		
		B_PopUpOk.TextureOff();
		B_PopUpLater.TextureOff();
		B_PopUpText.TextureOff();
		B_PopUpBoard.TextureOff();	
		
		ActionInGameInfoSetup.OutOfPotionTGL = false;
		ActionInGameInfoSetup.MessageOn = false; 
		ActionInGameInfoSetup.PopMessage = false; 
		
		InGameFinishedDisplayPlayerCoins.ShowGUI = true;
		InGameFinishedDisplayBeatTime.LvTimeMsg = true;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = true;
		InGameFinishedDisplayNewCoins.ShowGUI = true;
		SceneObjectFollowCameraPopBtn.MoveToTargetPosition = false;
		
		InGameFinishedDisplayStageNumber.CodeOn=false;
		
//Reset all things after popping up message of award! (START!)
InGameMenu.GamePaused = false;
InGameBtn_Pause.GamePaused = false;
// The display flags set true a few lines above are set false again here, so ShowRecordTimeMsg,
// LvTimeMsg and both ShowGUI flags end false before the fade starts.
InGameFinishedDisplayRecordTime.ShowRecordTimeMsg=false;
InGameFinishedDisplayBeatTime.LvTimeMsg = false;
InGameBtn_Pause.LockPaused=false;
InGameFinishedTrigger.GameFinished=false;
CubeMotor.CanMove=false;
CubeMotor.ShowTimeMsg=false;
// Lives go back to 3 alongside the cleared pause, finish and motor flags.
InGameLifeCount.LifeCount=3;
BtnCalibrate.ResetDelay=true; //(pad).
CubeMotor.VibrateTGL=false;
InGameFinishedDisplayPlayerCoins.ShowGUI=false;
InGameFinishedDisplayNewCoins.ShowGUI=false;

InGameBackgroundFadeInOut B_fadeInOutBG = (InGameBackgroundFadeInOut) FindObjectOfType(typeof(InGameBackgroundFadeInOut));   
PlayerPrefs.SetInt("JumpFromGame",1);
PlayerPrefs.SetInt("StorePageNumber", 1);
InGameBackgroundFadeInOut.NextLevel = "Menu_Store"; 
StartCoroutine(B_fadeInOutBG.FadeOutAndLoadLevel());
//Reset all things after popping up message of award! (END!)

		}
		
		// Regular popup, confirm button with WriteReviewStatic true: stores RateUS 1, opens a
		// link, grants the bonus and shows the finish displays without loading a scene.
		if (ActionInGameInfoSetup.MessageOn == true && ActionInGameInfoSetup.OutOfPotionTGL == false
		 && TargetObjTag == "BtnD" && ActionInGameInfoSetup.WriteReviewStatic == true) //To be OK (only once) or REMIND ME LATER
		{
		print ("WRITE A REVIEW ONCE");
		
		PlayerPrefs.SetInt("RateUS", 1);
		
		SoundClickFCN();
		
		
		Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_ID");


			// The bonus comes from the ActionInGameInfoSetup on the object named "Action Game
			// Information", called before the popup is hidden.
			ActionInGameInfoSetup B_B_RateUS = (ActionInGameInfoSetup)GameObject.Find("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup));
			B_B_RateUS.Bonus_RateUS();
			
		
		B_PopUpOk.TextureOff();
		B_PopUpLater.TextureOff();
		B_PopUpText.TextureOff();
		B_PopUpBoard.TextureOff();	
		
		ActionInGameInfoSetup.OutOfPotionTGL = false;
		ActionInGameInfoSetup.MessageOn = false; 
		ActionInGameInfoSetup.PopMessage = false; 
		
		InGameFinishedDisplayPlayerCoins.ShowGUI = true;
		InGameFinishedDisplayBeatTime.LvTimeMsg = true;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = true;
		InGameFinishedDisplayNewCoins.ShowGUI = true;
		SceneObjectFollowCameraPopBtn.MoveToTargetPosition = false;
		}
		
		// Regular popup, postpone button: same hide-and-show-results steps as above without the
		// link or bonus; WriteReviewStatic is not tested.
		if (ActionInGameInfoSetup.MessageOn == true && ActionInGameInfoSetup.OutOfPotionTGL == false
		 && TargetObjTag == "BtnC") //To be OK (DO IT LATER)
		{
		print ("DO IT LATER"); 
		SoundClickFCN();
		
		B_PopUpOk.TextureOff();
		B_PopUpLater.TextureOff();
		B_PopUpText.TextureOff();
		B_PopUpBoard.TextureOff();	
		
		ActionInGameInfoSetup.OutOfPotionTGL = false;
		ActionInGameInfoSetup.MessageOn = false; 
		ActionInGameInfoSetup.PopMessage = false; 
		
		InGameFinishedDisplayPlayerCoins.ShowGUI = true;
		InGameFinishedDisplayBeatTime.LvTimeMsg = true;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = true;
		InGameFinishedDisplayNewCoins.ShowGUI = true;
		SceneObjectFollowCameraPopBtn.MoveToTargetPosition = false;
		}
	}
	
	
	
	public virtual void SoundClickFCN()
   {
   // Looked up on the object named "Main Camera" on every click.
   Action_InGameSound B_soundPlayPotion = (Action_InGameSound) GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
   B_soundPlayPotion.SoundClick();
   }
   
   
	
	public virtual void TextureOn()
	{
	renderer.enabled = true;
	}
	
	public virtual void TextureOff()
	{
	renderer.enabled = false;
	}
	
	
	/// <summary>
	/// Raises the material's alpha from 0 to 1 in steps of 0.1, waiting 0.02 s after each of the
	/// first five and 0.01 s after the rest: 5 × 0.02 + 5 × 0.01 = 0.15 s. Waits go through
	/// Wait.WaitForSecRealtime.
	/// </summary>
	public virtual IEnumerator TextureOnFadeIn()
	{
	renderer.enabled = true;
	Color col;
	
		// The color is reread each step so only alpha changes.
		col = renderer.material.color; col.a =  0; renderer.material.color = col;	
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		col = renderer.material.color; col.a =  0.1f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		col = renderer.material.color; col.a =  0.2f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		col = renderer.material.color; col.a =  0.3f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		col = renderer.material.color; col.a =  0.4f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		col = renderer.material.color; col.a =  0.5f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		col = renderer.material.color; col.a =  0.6f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		col = renderer.material.color; col.a =  0.7f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		col = renderer.material.color; col.a =  0.8f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		col = renderer.material.color; col.a =  0.9f; renderer.material.color = col;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		col = renderer.material.color; col.a =  1.0f; renderer.material.color = col; 
	}
	
	
	
	
	public virtual void Main () {}
}
