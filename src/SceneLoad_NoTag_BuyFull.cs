/*
 * Runs a buy-premium button. Start clears the IAP_Processing PlayerPrefs flag, replaces any
 * Prefab_ActionAdMobBanner with a fresh AutoDeleteAdMobBanner instance and sets
 * CubeMotor.GameStart. A press runs OnMouseUpAsButton as a coroutine. It uses the flag as a guard,
 * shows a fade mask and a loading popup, then reads the AdMobReady PlayerPrefs value after a wait
 * to choose between an error message and loading the purchase prefabs. The other coroutines follow
 * similar timed sequences; OnMouseDownOld is guarded by the static TouchDelayBtn instead.
 */
using UnityEngine;
using System.Collections;

public class SceneLoad_NoTag_BuyFull : MonoBehaviour {
	
	
	public GameObject PrefabOBJ_Unibill_System;
	public GameObject IAP_Prefab_Object;
	/// <summary>
	/// Shared by every instance of this class; TouchDelayFCN holds it true for five seconds, and
	/// Start clears it.
	/// </summary>
	static public bool TouchDelayBtn;
	public GameObject IAP_Prefab_BuyPremium;
	
	public GameObject AutoDeleteAdMobBanner;
	
	public void Awake () {
	}
	
	public void Start () {
		// Clears the guard so a press can start a purchase sequence even if a value of 1 was
		// stored before.
		PlayerPrefs.SetInt("IAP_Processing", 0);
		GameObject ActionAdMobBanner = GameObject.Find("Prefab_ActionAdMobBanner");
		if (ActionAdMobBanner){
			print("Destroy AdMobBanner");
			Destroy(ActionAdMobBanner);
		}
		GameObject AutoDeleteAdMobBannerOBJ = (GameObject)Instantiate(AutoDeleteAdMobBanner, transform.position, transform.rotation);
		
		TouchDelayBtn = false;
		CubeMotor.GameStart = true;
		
	}
	
	public void FadeInMusic(){
	}
	
	public IEnumerator OnMouseUpAsButton(){
		// The flag lives in PlayerPrefs, so any script using the same key sees it; only 0 lets the
		// sequence run.
		int IAP_Processing = PlayerPrefs.GetInt("IAP_Processing");
		if(IAP_Processing == 0){	
			print("IAP Start!!!");
			PlayerPrefs.SetInt("IAP_Processing",1);
			FadeInOutLanguageMask IAP_FadeInMask;
			IAP_FadeInMask = (FadeInOutLanguageMask)Object.FindObjectOfType(typeof(FadeInOutLanguageMask));
			StartCoroutine(IAP_FadeInMask.IAP_Premium_FadeInMask());
			
			Action_InGameSound PlaybackClick = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
			PlaybackClick.SoundClick();
			
			PopUpMessage_IAP_Loading PopUpMessageLoadingIAP = (PopUpMessage_IAP_Loading)GameObject.Find("Prefab_OBJ_PopUpMessage_IAP_Icon").GetComponent(typeof(PopUpMessage_IAP_Loading));
			StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_FCN());
			
			// Looked up before the wait, so the AdMobReady 1 branch creates a Unibill system only
			// when none existed at press time.
			GameObject Unibill_System = GameObject.Find("Prefab_Unibill_System");
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(4.0f));
			// Read after the 4 s wait: 0 shows message code 2 and undoes the mask and popup, 1
			// loads the purchase objects, and any other value runs neither branch.
			int AdMobReady = PlayerPrefs.GetInt("AdMobReady");

			if(AdMobReady == 0){
				PopUpMessage_IAP_Loading.MassageCode = 2;
				yield return StartCoroutine(Wait.WaitForSecRealtime(3.0f));
				StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_Disable_FCN());
				StartCoroutine(IAP_FadeInMask.IAP_Premium_FadeOutMask());
				yield return StartCoroutine(Wait.WaitForSecRealtime(1.0f));
				// Reached 4 + 3 + 1 = 8 s after the press; clearing the flag lets a later press
				// start again.
				PlayerPrefs.SetInt("IAP_Processing",0);
				}
				
			if(AdMobReady == 1){
				if(!Unibill_System){
					print("INTERNET OK, Loading Unibill");
					GameObject UnibillSystemOBJ = (GameObject)Instantiate(PrefabOBJ_Unibill_System, transform.position, transform.rotation);
					// Named so that later GameObject.Find calls for Prefab_Unibill_System,
					// including the one above, match it.
					UnibillSystemOBJ.name = "Prefab_Unibill_System";
				}
				
				yield return StartCoroutine(Wait.WaitForSecRealtime(4.0f));	
				
				// Created about 4 + 4 = 8 s after the press, whether or not a new Unibill system
				// was made.
				GameObject IAP_InGameOBJ = (GameObject)Instantiate(IAP_Prefab_Object, transform.position, transform.rotation);
				StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_Disable_FCN());
				StartCoroutine(IAP_FadeInMask.IAP_Premium_FadeOutMask());
				
			}
		}
		
	}
	
	
	/// <summary>
	/// Plays the click and shows the popup without the mask or a flag change. After 4 s it asks
	/// CreateAdMobBannerObject_IAP on Action Main Character to load Unibill. After 4 s more it
	/// hides the popup and creates IAP_Prefab_BuyPremium only when AdMobReady is 0.
	/// </summary>
	public IEnumerator OnMouseDown_Old_V2(){	
		int IAP_Processing = PlayerPrefs.GetInt("IAP_Processing");
		if(IAP_Processing == 0){		
			print("BUY PREMIUM");
			PopUpMessage_IAP_Loading PopUpMessageLoadingIAP = (PopUpMessage_IAP_Loading)GameObject.Find("Prefab_OBJ_PopUpMessage_IAP_Icon").GetComponent(typeof(PopUpMessage_IAP_Loading));
			
			Action_InGameSound PlaybackClick = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
			PlaybackClick.SoundClick();
			
			StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_FCN());

			print("Loading Unibill");
			yield return StartCoroutine(Wait.WaitForSecRealtime(4.0f));
			CreateAdMobBannerObject_IAP LoadingIAP = (CreateAdMobBannerObject_IAP)GameObject.Find("Action Main Character").GetComponent(typeof(CreateAdMobBannerObject_IAP));
			LoadingIAP.UniBill_Loading();

			int AdMobReady = PlayerPrefs.GetInt("AdMobReady");
			if(AdMobReady == 0)PopUpMessage_IAP_Loading.MassageCode = 2;	
		
			print("Loading Unibill buy Premium");
			yield return StartCoroutine(Wait.WaitForSecRealtime(4.0f));
			
			StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_Disable_FCN());
			if(AdMobReady == 0){
				GameObject IAP_InGameOBJ = (GameObject)Instantiate(IAP_Prefab_BuyPremium, transform.position, transform.rotation);
			}
			
		}
	}
	
	//IAP OLD Ver.
	public IEnumerator OnMouseDownOld(){
		// Starting TouchDelayFCN first blocks presses on every instance for 5 s while this
		// sequence runs its 3 + 3 = 6 s.
		if(TouchDelayBtn == false){
			StartCoroutine(TouchDelayFCN());
			print("BUY PREMIUM");
			IAP_MessageFCN();
			
			Action_InGameSound PlaybackClick = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
			PlaybackClick.SoundClick();
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(3.0f));
			CreateAdMobBannerObject_IAP LoadingIAP = (CreateAdMobBannerObject_IAP)GameObject.Find("Action Main Character").GetComponent(typeof(CreateAdMobBannerObject_IAP));
			LoadingIAP.UniBill_Loading();
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(3.0f));
			
			PopUpMessage_IAP_Loading PopUpMessageLoadingIAP = (PopUpMessage_IAP_Loading)GameObject.Find("Prefab_OBJ_PopUpMessage_IAP_Icon").GetComponent(typeof(PopUpMessage_IAP_Loading));
			StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_Disable_FCN());
			
			GameObject IAP_InGameOBJ = (GameObject)Instantiate(IAP_Prefab_BuyPremium, transform.position, transform.rotation);

		}
	}
	
	public void IAP_MessageFCN(){
	}
	public IEnumerator IAP_MessageFCNOld(){
		// Read before the 4 s wait, so a later change to AdMobReady does not affect the message
		// code.
		int AdMobReady = PlayerPrefs.GetInt("AdMobReady");

		PopUpMessage_IAP_Loading PopUpMessageLoadingIAP = (PopUpMessage_IAP_Loading)GameObject.Find("Prefab_OBJ_PopUpMessage_IAP_Icon").GetComponent(typeof(PopUpMessage_IAP_Loading));
		StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_FCN());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(4.0f));
		if(AdMobReady == 0)PopUpMessage_IAP_Loading.MassageCode = 2;	
	}	
		
		
	/// <summary>
	/// Must be started with StartCoroutine; calling it directly would not run its body, so the flag
	/// would not be set.
	/// </summary>
	public IEnumerator TouchDelayFCN (){
		TouchDelayBtn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime(5.0f));
		TouchDelayBtn = false;
	}
	
	public void Main () {
	
	}
}
