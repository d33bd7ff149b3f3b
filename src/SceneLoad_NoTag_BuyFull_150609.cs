/*
 * Handles a buy-premium button. Start replaces any Prefab_ActionAdMobBanner with an
 * AutoDeleteAdMobBanner instance and sets CubeMotor.GameStart. A press runs OnMouseDown as a
 * coroutine, which starts a 5 s touch delay and a parallel popup coroutine. After 3 s it asks
 * CreateAdMobBannerObject_IAP to load Unibill, and after 3 s more it hides the popup and creates
 * IAP_Prefab_Object.
 */
using UnityEngine;
using System.Collections;

public class SceneLoad_NoTag_BuyFull_150609 : MonoBehaviour {
	
	public string TargetObjTag;
	/// <summary>
	/// Static, so one press blocks every instance of this class until TouchDelayFCN clears it.
	/// </summary>
	static public bool TouchDelayBtn;
	public GameObject IAP_Prefab_Object;
	
	public GameObject AutoDeleteAdMobBanner;
		
	public void Start () {
		GameObject ActionAdMobBanner = GameObject.Find("Prefab_ActionAdMobBanner");
		if (ActionAdMobBanner){
			print("Destroy AdMobBanner");
			Destroy(ActionAdMobBanner);
		}
		GameObject AutoDeleteAdMobBannerOBJ = (GameObject)Instantiate(AutoDeleteAdMobBanner, transform.position, transform.rotation);
		
		TouchDelayBtn = false;
		CubeMotor.GameStart = true;
		
	}
	
	public IEnumerator OnMouseDown(){
		if(TouchDelayBtn == false){
			
			// StartCoroutine runs TouchDelayFCN up to its first yield at once, so the flag is
			// already true before this method yields.
			StartCoroutine(TouchDelayFCN());
			
			print("BUY PREMIUM");

			// Runs alongside this method; its 4 s wait ends between the 3 s and 6 s steps below.
			StartCoroutine(IAP_MessageFCN());
			
			Action_InGameSound PlaybackClick = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
			PlaybackClick.SoundClick();
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(3.0f));
			CreateAdMobBannerObject_IAP LoadingIAP = (CreateAdMobBannerObject_IAP)GameObject.Find("Action Main Character").GetComponent(typeof(CreateAdMobBannerObject_IAP));
			LoadingIAP.UniBill_Loading();
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(3.0f));
			
			PopUpMessage_IAP_Loading PopUpMessageLoadingIAP = (PopUpMessage_IAP_Loading)GameObject.Find("Prefab_OBJ_PopUpMessage_IAP_Icon").GetComponent(typeof(PopUpMessage_IAP_Loading));
			StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_Disable_FCN());
			
			GameObject IAP_InGameOBJ = (GameObject)Instantiate(IAP_Prefab_Object, transform.position, transform.rotation);

		}
	}
	
	public IEnumerator TouchDelayFCN (){
		TouchDelayBtn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime(5.0f));
		TouchDelayBtn = false;
	}
	
	public IEnumerator IAP_MessageFCN(){
		int AdMobReady = PlayerPrefs.GetInt("AdMobReady");

		PopUpMessage_IAP_Loading PopUpMessageLoadingIAP = (PopUpMessage_IAP_Loading)GameObject.Find("Prefab_OBJ_PopUpMessage_IAP_Icon").GetComponent(typeof(PopUpMessage_IAP_Loading));
		StartCoroutine(PopUpMessageLoadingIAP.PopUpMessage_IAP_Loading_FCN());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(4.0f));
		// AdMobReady was read when the coroutine started, so only its value at press time decides
		// whether code 2 is set.
		if(AdMobReady == 0)PopUpMessage_IAP_Loading.MassageCode = 2;	
	}	
	
	public void Main () {
	
	}
}
