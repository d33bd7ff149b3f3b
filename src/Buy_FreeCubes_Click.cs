/*
 * Handles the confirm button of the free-coins message board. Depending on
 * Buy_FreeCubes_Dismiss.MessageCode, it rewards rating (1), Facebook (2) or Twitter (3) with 500
 * coins, each only once. A polling coroutine keeps local copies of the three one-time flags from
 * PlayerPrefs. A click starts MessageBoardRedirect, which locks the board through MessageBtnDelay
 * and IAP_Processing, hides its four parts and grants the reward. It releases everything after a
 * short wait.
 */
using UnityEngine;
using System.Collections;

public class Buy_FreeCubes_Click : MonoBehaviour {

	// Add link to Facebook Native Object
	public GameObject iOSNativeFacebook;
	// Add link to Twitter Native Object
	public GameObject iOSNativeTwitter;


	/// <summary>
	/// True while RefreshBK is running; Update starts a new refresh only when it is false, so at
	/// most one runs and the flags are re-read about every 0.1 seconds.
	/// </summary>
	public bool TimerTGL;

	// Rate Us Check
	public int RateUsCheck;

	// Facebook Check
	public int FacebookCheck;
	
	// Twitter Check
	public int TwitterCheck;

	void Start () {

		TimerTGL = false;

	}

	void Update () {

		if (!TimerTGL) StartCoroutine(RefreshBK());
	
	}

	IEnumerator RefreshBK () {
		
		TimerTGL = true;
		
		// Rate Us Check
		RateUsCheck = PlayerPrefs.GetInt("RateUS");

		// Facebook Check
		FacebookCheck = PlayerPrefs.GetInt("FacebookBonus");

		// Twitter Check
		TwitterCheck = PlayerPrefs.GetInt("TwitterBonus");

		yield return new WaitForSeconds(.1f);

		TimerTGL = false;

	}

	void OnMouseUpAsButton () {

		int IAP_Processing = PlayerPrefs.GetInt("IAP_Processing");
		
		// Both static flags must agree, meaning the board is shown and no earlier confirm is still
		// inside its wait, so repeated clicks cannot grant a reward twice.
		if ((Buy_FreeCubes_Dismiss.MessageOn == true) && (Buy_FreeCubes_PopBTN.MessageBtnDelay == false)) StartCoroutine(MessageBoardRedirect());

	}

	IEnumerator MessageBoardRedirect () {
		
		Buy_FreeCubes_PopBTN.MessageBtnDelay = true;
		
		PlayerPrefs.SetInt("IAP_Processing" , 1);
		
		Buy_FreeCubes_MessageBoard PopUpMessageBoardOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find ("OBJ_PopUpMessage_Store").GetComponent (typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardTextOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find ("OBJ_PopUpMessage_Store_Text").GetComponent (typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardBTNOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find ("OBJ_PopUpMessage_Store_BTN").GetComponent (typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardBTN2OBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find ("OBJ_PopUpMessage_Store_BTN2").GetComponent (typeof(Buy_FreeCubes_MessageBoard));
		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)GameObject.Find ("Action Main Camera").GetComponent (typeof(Action_InMenu_Seound));


		// Rate Us
		if ((Buy_FreeCubes_Dismiss.MessageCode == 1) && (RateUsCheck == 0)) {
			
			print ("Go To Rate Us");

			// Play SD
			RunPlaybackClick.ClickSD ();

			StartCoroutine(PopUpMessageBoardOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardTextOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTNOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTN2OBJ.RendererDisable());
			
			// APPLE
			Application.OpenURL("https://itunes.apple.com/app/id000000000");
			
			int CoinsRateUs = PlayerPrefs.GetInt("Coins");
			
			// Example: 1200 coins becomes 1700; RateUS is then set to 1 so later confirms skip
			// this branch.
			CoinsRateUs += 500;
			
			PlayerPrefs.SetInt("Coins" , CoinsRateUs);
			
			PlayerPrefs.SetInt("RateUS" , 1);
		
			print ("Rate Us REWARD +500 Crystal ONCE");



		}




		// Facebook
		if ((Buy_FreeCubes_Dismiss.MessageCode == 2) && (FacebookCheck == 0)) {
			
			print ("Calling Facebook API");

			// Play SD
			RunPlaybackClick.ClickSD ();
			
			StartCoroutine(PopUpMessageBoardOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardTextOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTNOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTN2OBJ.RendererDisable());
			
			// Call Facebook
			GameObject OBJ_Facebook = (GameObject)Instantiate(iOSNativeFacebook , transform.position , transform.rotation);
			// Renamed to drop the "(Clone)" suffix that Unity adds to instantiated objects.
			OBJ_Facebook.name = "iOSNativeFacebook";
			
			int CoinsFB = PlayerPrefs.GetInt("Coins");
			
			CoinsFB += 500;
			
			PlayerPrefs.SetInt("Coins" , CoinsFB);
			
			PlayerPrefs.SetInt("FacebookBonus" , 1);
			
			print ("Facebook REWARD +500 Crystal ONCE");
			
		}



		// Twitter
		if ((Buy_FreeCubes_Dismiss.MessageCode == 3) && (TwitterCheck == 0)) {
			
			print ("Calling Twitter API");
			
			// Play SD
			RunPlaybackClick.ClickSD ();
			
			StartCoroutine(PopUpMessageBoardOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardTextOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTNOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTN2OBJ.RendererDisable());
			
			// Call Twitter
			GameObject OBJ_Twitter = (GameObject)Instantiate(iOSNativeTwitter, transform.position , transform.rotation);
			OBJ_Twitter.name = "iOSNativeTwitter";
			
			int CoinsTwitter = PlayerPrefs.GetInt("Coins");
			
			CoinsTwitter += 500;
			
			PlayerPrefs.SetInt("Coins" , CoinsTwitter);
			
			PlayerPrefs.SetInt("TwitterBonus" , 1);
			
			print ("Twitter REWARD +500 Crystal ONCE");
			
		}


		
		// The reset below runs whichever branch ran, including none, so a code whose reward was
		// already taken just clears the board flags and IAP_Processing.
		yield return StartCoroutine(Wait.WaitForSecRealtime (0.3f));
		
		Buy_FreeCubes_Dismiss.MessageOn = false;
		Buy_FreeCubes_PopBTN.MessageBtnDelay = false;

		PlayerPrefs.SetInt("IAP_Processing" , 0);
		
	}

}
