/*
 * Reacts to clicks on one button of the potion popup according to shared static flags. Update
 * raycasts from the main camera on each left click and calls ClickAction when the nearest hit
 * carries TargetObjTag. ClickAction combines ActionInGameInfoSetup.MessageOn and OutOfPotionTGL
 * with the tag to print, hide the popup parts, or destroy the popup and turn on the finish-screen
 * displays. The renderer starts hidden until TextureOn or TextureOnFadeIn shows it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PopUpButton : MonoBehaviour {


	/// <summary>
	/// Matched against the clicked collider's tag, and also picks the ClickAction branch, where
	/// only "BtnD" and "BtnC" are acted on.
	/// </summary>
	public string TargetObjTag ;

	public virtual void  Start (){
		renderer.enabled = false;
	}
	
	public virtual void  Update (){
		if (Input.GetMouseButtonDown (0)) {   
			RaycastHit hit;
			hit  = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			// Only the nearest collider within 100 units is tested, so a button behind another
			// collider cannot be clicked.
			if (Physics.Raycast (ray, out hit, 100)) {
				GameObject hitObj = hit.collider.gameObject;
				if (hitObj.tag == TargetObjTag) {					
				   ClickAction();
				}
			}
		}
	}
	

	public virtual void  ClickAction (){
		// All four popup objects are looked up before any branch runs, so each must exist even for
		// BtnD clicks; GameObject.Find returns null for a missing name and GetComponent on it then
		// throws.
		PopUpMessageBTN Prefab_Multi_PopUpMessageOK = (PopUpMessageBTN)GameObject.Find("Prefab_Multi_PopUpMessageOK").GetComponent(typeof(PopUpMessageBTN));
		PopUpMessageBTN Prefab_Multi_PopUpMessageLater = (PopUpMessageBTN)GameObject.Find("Prefab_Multi_PopUpMessageLater").GetComponent(typeof(PopUpMessageBTN));
		
		InGameObjUIDisplay Prefab_Multi_PopUpMessageText = (InGameObjUIDisplay)GameObject.Find("Prefab_Multi_PopUpMessageText").GetComponent(typeof(InGameObjUIDisplay));
		PopUpMessage OBJ_PopUpMessageBoard = (PopUpMessage)GameObject.Find("OBJ_PopUpMessageBoard").GetComponent(typeof(PopUpMessage));
		
		// Nothing happens unless MessageOn is true; for BtnD either case only prints a console
		// message.
		if (ActionInGameInfoSetup.MessageOn == true && ActionInGameInfoSetup.OutOfPotionTGL == false && TargetObjTag =="BtnD"){
		print ("Okay!");
		}else if (ActionInGameInfoSetup.MessageOn == true && ActionInGameInfoSetup.OutOfPotionTGL == true && TargetObjTag =="BtnD"){
		print ("Buying Potions!!");
		}else if (ActionInGameInfoSetup.MessageOn == true && ActionInGameInfoSetup.OutOfPotionTGL == true && TargetObjTag =="BtnC"){
			print ("Skip buying potions");
			
			// The popup is hidden rather than destroyed here, and PopMessage is set true, whereas
			// the other BtnC branch clears it.
			ActionInGameInfoSetup.MessageOn = false;
			ActionInGameInfoSetup.PopMessage = true;
			SceneObjectFollowCameraPopBtn.MoveToTargetPosition = false;
		    
			Prefab_Multi_PopUpMessageOK.TextureOff();
			Prefab_Multi_PopUpMessageLater.TextureOff();	
			Prefab_Multi_PopUpMessageText.TextureOff();
			OBJ_PopUpMessageBoard.TextureOff();
		
		}else if (ActionInGameInfoSetup.MessageOn == true && ActionInGameInfoSetup.OutOfPotionTGL == false && TargetObjTag =="BtnC"){
			print ("Do it later");
			ActionInGameInfoSetup.OutOfPotionTGL = false;
			ActionInGameInfoSetup.MessageOn = false;
			ActionInGameInfoSetup.PopMessage = false;
			InGameFinishedDisplayPlayerCoins.ShowGUI = true;
			
			InGameFinishedDisplayBeatTime.LvTimeMsg = true;
			InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = true;
		
			InGameFinishedDisplayNewCoins.ShowGUI = true;
		
			
			// Destroy takes effect after the current frame, so the Find calls below still locate
			// the popup objects.
			Destroy(gameObject);
			Destroy(GameObject.Find("OBJ_PopUpMessageBoard"));
			Destroy(GameObject.Find("Prefab_Multi_PopUpMessageText"));	
			Destroy(GameObject.Find("Prefab_Multi_PopUpMessageOK"));	
			Destroy(GameObject.Find("Prefab_Multi_PopUpMessageLater"));					
		}
		
	}
	
	public virtual void  TextureOn (){
		renderer.enabled = true;
	}
	
	public virtual void  TextureOff (){
		renderer.enabled = false;
	}

	/// <summary>
	/// Alpha rises from 0 to 1 in steps of 0.1; five 0.02-second waits then five 0.01-second waits,
	/// about 0.15 seconds in all.
	/// </summary>
	public virtual IEnumerator  TextureOnFadeIn (){
		renderer.enabled = true;
		SetAlpha(0);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.1f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.2f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.3f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.4f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.5f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.6f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.7f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.8f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(0.9f);
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.01f));
		SetAlpha(1);
	}
	
	private void  SetAlpha (float alpha){
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
	
}
