/*
 * Shows a loading popup when the object is clicked and plays a click sound. It then waits four
 * seconds of real time and reads the "AdMobReady" pref to choose a result. On 0 it sets an error
 * message and hides the popup; on 1 it spawns the purchase prefabs. Start resets that pref to 0,
 * so the purchase branch runs only if other code sets it to 1 during the wait. TouchDelayFCN
 * ignores repeat clicks for seven seconds.
 */
using UnityEngine;
using System.Collections;

public class InStore_IAP_Sample : MonoBehaviour {
		
	public GameObject PrefabOBJ_Unibill_System;
	public GameObject IAP_Prefab_Object;	
	public bool TouchDelayBtn;	
	/// <summary>
	/// Static, so other scripts can read it; it is reset to false in Start and set to true only
	/// after the IAP prefab is spawned.
	/// </summary>
	public static bool RestoreCheck;
				
	void Start () {		
			
		PlayerPrefs.SetInt("AdMobReady",0);
		TouchDelayBtn = false;	
		RestoreCheck = false;	
					
	}	
	
	void Update () {			
	}	
	
	IEnumerator OnMouseUpAsButton () {	
					
		// The seven-second lock outlasts either branch (4 + 3 seconds), so a second click cannot
		// start an overlapping run.
		if(TouchDelayBtn == false){										
			
			StartCoroutine(TouchDelayFCN());	
			Action_InMenu_Seound RunPlaybackClick =
			(Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
			RunPlaybackClick.ClickSD();				
			
			PopUpMessage_IAP_Loading PopUpMessageLoadingIAP = 
			(PopUpMessage_IAP_Loading)GameObject.Find("OBJ_PopUpMessage_IAP_Icon").GetComponent(typeof(PopUpMessage_IAP_Loading));	
			StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_FCN());
			
			// Looked up before the wait, so the check below sees whether an earlier click or scene
			// already created this object.
			GameObject Unibill_System = GameObject.Find("Prefab_Unibill_System");					
			yield return StartCoroutine(Wait.WaitForSecRealtime(4));	
			
			int AdMobReady = PlayerPrefs.GetInt("AdMobReady");
			
			if(AdMobReady == 0){
				// Sets the popup's static message code to 2, then hides the popup three seconds
				// later.
				PopUpMessage_IAP_Loading.MassageCode = 2;
				yield return StartCoroutine(Wait.WaitForSecRealtime(3));
				StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_Disable_FCN());					
			}
			
			if(AdMobReady == 1){
											
				if (!Unibill_System){								
					print ("INTERNET OK, Loading Unibill and delay for 4 seconds");
					GameObject UnibillSystemOBJ = (GameObject)Instantiate(PrefabOBJ_Unibill_System,transform.position,transform.rotation);
					// The rename lets the Find call above match this copy on later clicks, so only
					// one instance gets created.
					UnibillSystemOBJ.name = "Prefab_Unibill_System";
				}										
				
				yield return StartCoroutine(Wait.WaitForSecRealtime(3));
				print ("RESTORE PURCHASE");
				StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_Disable_FCN());
				GameObject IAP_InGameOBJ = (GameObject)Instantiate(IAP_Prefab_Object,transform.position,transform.rotation);
				RestoreCheck = true;
				}							
			}									
		}
	
		public IEnumerator TouchDelayFCN(){
			TouchDelayBtn = true;
			yield return StartCoroutine(Wait.WaitForSecRealtime(7));
			TouchDelayBtn = false;		
		}	
			
}
