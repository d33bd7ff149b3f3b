/*
 * Runs a store button that pays a one-time 500-coin reward for rating the app or sharing to
 * Facebook or Twitter, with the kind chosen by MessageType. Update keeps a coroutine loop going
 * that reloads the three reward flags from PlayerPrefs every 0.1 seconds and switches the button
 * to its "done" texture once the flag for its kind is 1. A tap while the static
 * Buy_FreeCubes_Dismiss.MessageOn is false runs MessageBoardOn, and a tap while it is true runs
 * MessageBoardRedirect. MessageBoardOn either shows the four-part pop-up board or, if the reward
 * was already paid, acts at once. MessageBoardRedirect hides the board, performs the action, pays
 * the reward and sets the flag. MessageBtnDelay and the "IAP_Processing" key block further taps
 * while either coroutine runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Buy_FreeCubes_RateUs : MonoBehaviour {
	/// <summary>
	/// Must be exactly "RateUs", "Facebook" or "Twitter". Any other value matches no branch, so a
	/// tap only plays the sound and runs through the wait.
	/// </summary>
	public string MessageType;
	/// <summary>
	/// True from the start of either board coroutine until its final wait ends. Both tap paths
	/// require it to be false.
	/// </summary>
	public bool MessageBtnDelay = false;
	/// <summary>
	/// Shown in place of the normal texture once this kind's reward flag reads 1. Nothing switches
	/// it back.
	/// </summary>
	public Texture2D RateUsOk;
	public Texture2D FacebookOk;
	public Texture2D TwitterOk;
	/// <summary>
	/// Prefabs instantiated at this button's position to run a share, renamed on creation to
	/// "iOSNativeFacebook" or "iOSNativeTwitter".
	/// </summary>
	public GameObject iOSNativeFacebook;
	public GameObject iOSNativeTwitter;
	/// <summary>
	/// True while a RefreshBK run is in progress, so Update starts at most one refresh at a time.
	/// </summary>
	public bool TimerTGL = false;
	
		/// <summary>
		/// Cached copies of the PlayerPrefs flags, where 1 means the reward was paid. GetInt
		/// returns 0 for a key never written, so a fresh install reads 0.
		/// </summary>
		public int RateUsCheck;
		public int FacebookCheck;
		public int TwitterCheck;
		
	// INIT
	public virtual void Start () {
		// Clear IAP_Processing Debug
		PlayerPrefs.SetInt("IAP_Processing", 0);
		
		// Clears the tap locks, including a persisted "IAP_Processing" of 1 left by a coroutine
		// that never finished, which would otherwise block every tap.
		MessageBtnDelay = false;
		TimerTGL = false;
		// These checks use the serialized field values, because RefreshBK has not loaded
		// PlayerPrefs yet. The first Update corrects the texture either way.
		if(MessageType == "RateUs" && RateUsCheck == 1) renderer.material.mainTexture = RateUsOk;
		if(MessageType == "Facebook" && FacebookCheck == 1) renderer.material.mainTexture = FacebookOk;
		if(MessageType == "Twitter" && TwitterCheck == 1) renderer.material.mainTexture = TwitterOk;
	}
	
	// UPDATE
	public virtual void Update () {
	
		// With the 0.1-second wait in RefreshBK, this restarts the refresh about ten times a
		// second.
		if(!TimerTGL) StartCoroutine(RefreshBK());
	}
	
	/// <summary>
	/// Every instance loads all three flags, not only its own kind. MessageBoardRedirect depends on
	/// this, because it branches on the shared static type but reads this instance's check fields.
	/// </summary>
	public virtual IEnumerator RefreshBK (){
		TimerTGL = true;
		RateUsCheck = PlayerPrefs.GetInt("RateUS");
		FacebookCheck = PlayerPrefs.GetInt("FacebookBonus");
		TwitterCheck = PlayerPrefs.GetInt("TwitterBonus");
		if(MessageType == "RateUs" && RateUsCheck == 1) renderer.material.mainTexture = RateUsOk;
		if(MessageType == "Facebook" && FacebookCheck == 1) renderer.material.mainTexture = FacebookOk;
		if(MessageType == "Twitter" && TwitterCheck == 1) renderer.material.mainTexture = TwitterOk;
		// While this wait runs, TimerTGL stays true and Update starts no second refresh.
		yield return new WaitForSeconds(0.1f);
		TimerTGL = false;
	}
	
	// BTN
	public virtual void OnMouseUpAsButton () {
		
		// Read IAP_Processing Debug
		int IAP_Processing_DB = PlayerPrefs.GetInt("IAP_Processing"); 
		
		// StartCoroutine runs MessageBoardOn up to its first yield, which sets MessageBtnDelay
		// true. The condition on the next line then fails, so one tap never starts both
		// coroutines.
		if(!Buy_FreeCubes_Dismiss.MessageOn && !MessageBtnDelay && IAP_Processing_DB == 0) StartCoroutine(MessageBoardOn());
		// Reached only when the board is marked open. The branch taken inside depends on the
		// static type recorded when the board opened, not on which button was tapped.
		if(Buy_FreeCubes_Dismiss.MessageOn && !MessageBtnDelay && IAP_Processing_DB == 0) StartCoroutine(MessageBoardRedirect());
		
	}
	
	// ---------------------------------------------------------------
	// MESSAGE BOARD SET ON
	// ---------------------------------------------------------------
	public virtual IEnumerator MessageBoardOn (){
		
		// Set before any yield so the second check in OnMouseUpAsButton sees it in the same frame.
		MessageBtnDelay = true;
		
		// Set IAP_Processing Debug
		PlayerPrefs.SetInt("IAP_Processing", 1);
		
		// Get Msg Board
		Buy_FreeCubes_MessageBoard PopUpMessageBoardOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find("OBJ_PopUpMessage_Store").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		// The board parts are looked up by name on every tap. The text object also carries the
		// context component used to switch the message wording.
		Buy_FreeCubes_MessageBoard PopUpMessageBoardTextOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find("OBJ_PopUpMessage_Store_Text").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardBTNOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find("OBJ_PopUpMessage_Store_BTN").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardBTN2OBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find("OBJ_PopUpMessage_Store_BTN2").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		
		// Context
		Store_Language_AutoSwitch_Social PopUpMessageContext = (Store_Language_AutoSwitch_Social)GameObject.Find("OBJ_PopUpMessage_Store_Text").GetComponent(typeof(Store_Language_AutoSwitch_Social));
		
		
		
		// Play Ani
		GameObject PopUpMessageBoardPOP = GameObject.Find("OBJ_PopUpMessage_Store");
		GameObject PopUpMessageBoardTextPOP = GameObject.Find("OBJ_PopUpMessage_Store_Text");
		GameObject PopUpMessageBoardBTNPOP = GameObject.Find("OBJ_PopUpMessage_Store_BTN");
		GameObject PopUpMessageBoardBTN2POP = GameObject.Find("OBJ_PopUpMessage_Store_BTN2");
		
		// Get Audio Ctrl
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		
		// Audio Click
		AudioUpgradeClick.LevelUpFCN();
			
			
			
		// IF FIRST TIME RATE
		if(MessageType == "RateUs" && RateUsCheck == 0) {
		
			// First rating tap: the board is shown and nothing is paid yet. Payment happens on the
			// follow-up tap in MessageBoardRedirect.
			print("Pop Up Rate Us Message");
		
			// Display Message Board
			PopUpMessageBoardOBJ.RendererEnable();
			PopUpMessageBoardTextOBJ.RendererEnable();
			PopUpMessageBoardBTNOBJ.RendererEnable();
			PopUpMessageBoardBTN2OBJ.RendererEnable();
					
			// Play Ani
			PopUpMessageBoardPOP.animation.Play("PopAnimation");
			PopUpMessageBoardTextPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTNPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTN2POP.animation.Play("PopAnimation");
			
			// Msg
			Buy_FreeCubes_Dismiss.MessageType = "RateUs";
			// The static type is written before this call, and it is what MessageBoardRedirect
			// later branches on.
			PopUpMessageContext.FCN_Context_Change();
			
		}
		
		// IF SECOND TIME RATE
		if(MessageType == "RateUs" && RateUsCheck == 1) {
			// Reward already paid: the rating page opens directly, with no board and no further
			// coins.
			print("Rate Us Agagin!!");
			Application.OpenURL("http://rate.example/app");
		}
		
		
		// IF FIRST TIME FACEBOOK
		if(MessageType == "Facebook" && FacebookCheck == 0) {
		
			print("Pop Up Facebook Message");
		
			// Display Message Board
			PopUpMessageBoardOBJ.RendererEnable();
			PopUpMessageBoardTextOBJ.RendererEnable();
			PopUpMessageBoardBTNOBJ.RendererEnable();
			PopUpMessageBoardBTN2OBJ.RendererEnable();
					
			// Play Ani
			PopUpMessageBoardPOP.animation.Play("PopAnimation");
			PopUpMessageBoardTextPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTNPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTN2POP.animation.Play("PopAnimation");
			
			// Msg
			Buy_FreeCubes_Dismiss.MessageType = "Facebook";
			PopUpMessageContext.FCN_Context_Change();
			
		}
		
		// IF SECOND TIME FACEBOOK
		if(MessageType == "Facebook" && FacebookCheck == 1) {
		
			// Reward already paid: the share prefab is created at once, with no board shown.
			print("Post Facebook agagin!!");
			
			// CREATE OBJ
			GameObject OBJ_Facebook = (GameObject) Instantiate(iOSNativeFacebook, transform.position, transform.rotation);
			OBJ_Facebook.name = "iOSNativeFacebook";
		}
		
		
		
		// IF FIRST TIME TWITTER
		if(MessageType == "Twitter" && TwitterCheck == 0) {
		
			print("Pop Up Twitter Message");
		
			// Display Message Board
			PopUpMessageBoardOBJ.RendererEnable();
			PopUpMessageBoardTextOBJ.RendererEnable();
			PopUpMessageBoardBTNOBJ.RendererEnable();
			PopUpMessageBoardBTN2OBJ.RendererEnable();
					
			// Play Ani
			PopUpMessageBoardPOP.animation.Play("PopAnimation");
			PopUpMessageBoardTextPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTNPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTN2POP.animation.Play("PopAnimation");
			
			// Msg
			Buy_FreeCubes_Dismiss.MessageType = "Twitter";
			PopUpMessageContext.FCN_Context_Change();
			
		}
		
		// IF SECOND TIME TWITTER
		if(MessageType == "Twitter" && TwitterCheck == 1) {
		
			print("Post Twitter agagin!!");
			
			// CREATE OBJ
			GameObject OBJ_Twitter = (GameObject) Instantiate(iOSNativeTwitter, transform.position, transform.rotation);
			OBJ_Twitter.name = "iOSNativeTwitter";
		}
		
		
		
		// MessageOn is set true after the wait only when a board was shown. When the check was
		// already 1, no board is shown and the next tap opens through MessageBoardOn again.
		bool BoardShown = (MessageType == "RateUs" && RateUsCheck == 0) || (MessageType == "Facebook" && FacebookCheck == 0) || (MessageType == "Twitter" && TwitterCheck == 0);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		
		if(BoardShown) Buy_FreeCubes_Dismiss.MessageOn = true;
		
		// Cleared only after the 0.3-second wait, so taps within that window are ignored.
		MessageBtnDelay = false;
		
		// Clear IAP_Processing Debug
		PlayerPrefs.SetInt("IAP_Processing", 0);
	}
	
	// ---------------------------------------------------------------
	// MESSAGE BOARD SET OFF
	// ---------------------------------------------------------------
	public virtual IEnumerator MessageBoardRedirect (){
		
		// Same locking as MessageBoardOn, so OnMouseUpAsButton rejects taps until the wait below
		// ends.
		MessageBtnDelay = true;
		
		// Set IAP_Processing Debug
		PlayerPrefs.SetInt("IAP_Processing", 1);
		
		// Get Msg Board
		Buy_FreeCubes_MessageBoard PopUpMessageBoardOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find("OBJ_PopUpMessage_Store").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardTextOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find("OBJ_PopUpMessage_Store_Text").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardBTNOBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find("OBJ_PopUpMessage_Store_BTN").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardBTN2OBJ = (Buy_FreeCubes_MessageBoard)GameObject.Find("OBJ_PopUpMessage_Store_BTN2").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		
		// Autio Play Button
		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		
		
		// RATE US
		if(Buy_FreeCubes_Dismiss.MessageType == "RateUs" && RateUsCheck == 0) {
			
			// First confirmation for rating: the board hides, the page opens, and the reward and
			// flag are written.
			print("Go To Rate Us");
		
			// Button Play
			RunPlaybackClick.ClickSD();
			
			// Hide Message Board
			StartCoroutine(PopUpMessageBoardOBJ.RendererDisable());
			// RendererDisable runs as separate coroutines on this object, so the four parts hide
			// alongside this coroutine instead of blocking it.
			StartCoroutine(PopUpMessageBoardTextOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTNOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTN2OBJ.RendererDisable());
			
			// Rate US
			Application.OpenURL("http://rate.example/app");
			
			// Rate US Reward
			int CoinsRateUs = PlayerPrefs.GetInt("Coins"); CoinsRateUs= CoinsRateUs+500;
			// Read-modify-write of the coin total, for example 1200 becomes 1700. The flag written
			// next keeps this branch from paying again.
			PlayerPrefs.SetInt("Coins", CoinsRateUs);
			
			// Check Code
			PlayerPrefs.SetInt("RateUS", 1);
			// Once the flag is 1, the next RefreshBK swaps in the done texture, and later taps go
			// through the "already paid" paths.
			print("Rate Us REWARD +500 Crystal ONCE");
		}
		
		// AGAIN
		if(Buy_FreeCubes_Dismiss.MessageType == "RateUs" && RateUsCheck == 1) {
		
			// Button Play
			RunPlaybackClick.LevelUpFCN();
		
			// Reached only if the board is open while this kind's check already reads 1. No coins
			// are added here.
			Application.OpenURL("http://rate.example/app");
		}
		
		
		// Facebook
		if(Buy_FreeCubes_Dismiss.MessageType == "Facebook" && FacebookCheck == 0) {
			
			// Facebook follows the same pattern as rating: hide the board, create the share
			// object, add 500 coins, then set "FacebookBonus".
			print("Calling Facebook API");
		
			// Button Play
			RunPlaybackClick.ClickSD();
			
			// Hide Message Board
			StartCoroutine(PopUpMessageBoardOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardTextOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTNOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTN2OBJ.RendererDisable());
			
			// CREATE OBJ
			GameObject OBJ_Facebook = (GameObject) Instantiate(iOSNativeFacebook, transform.position, transform.rotation);
			// The copy is created at the tapped button's position. Each confirmation creates a new
			// object.
			OBJ_Facebook.name = "iOSNativeFacebook";
			
			// Facebook Reward
			int CoinsFB = PlayerPrefs.GetInt("Coins"); CoinsFB= CoinsFB+500;
			PlayerPrefs.SetInt("Coins", CoinsFB);
			
			// Check Code
			PlayerPrefs.SetInt("FacebookBonus", 1);
			print("Facebook REWARD +500 Crystal ONCE");
		}
		
		// AGAIN
		if(Buy_FreeCubes_Dismiss.MessageType == "Facebook" && FacebookCheck == 1) {
		
			// Button Play
			RunPlaybackClick.LevelUpFCN();
		
			// CREATE OBJ
			GameObject OBJ_FacebookA = (GameObject) Instantiate(iOSNativeFacebook, transform.position, transform.rotation);
			// Repeat share with no reward, for a board that is open while "FacebookBonus" is
			// already 1.
			OBJ_FacebookA.name = "iOSNativeFacebook";
		}
		
		
		// Twitter
		if(Buy_FreeCubes_Dismiss.MessageType == "Twitter" && TwitterCheck == 0) {
			
			// Twitter mirrors the Facebook branch, using "TwitterBonus" as its once-only flag.
			print("Calling Twitter API");
		
			// Button Play
			RunPlaybackClick.ClickSD();
			
			// Hide Message Board
			StartCoroutine(PopUpMessageBoardOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardTextOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTNOBJ.RendererDisable());
			StartCoroutine(PopUpMessageBoardBTN2OBJ.RendererDisable());
			
			// CREATE OBJ
			GameObject OBJ_Twitter = (GameObject) Instantiate(iOSNativeTwitter, transform.position, transform.rotation);
			OBJ_Twitter.name = "iOSNativeTwitter";
			
			// Twitter Reward
			int CoinsTwitter = PlayerPrefs.GetInt("Coins"); CoinsTwitter= CoinsTwitter+500;
			// Same 500-coin increment as the other two kinds. All three rewards add to the single
			// "Coins" key.
			PlayerPrefs.SetInt("Coins", CoinsTwitter);
			
			// Check Code
			PlayerPrefs.SetInt("TwitterBonus", 1);
			print("Twitter REWARD +500 Crystal ONCE");
		}
		
		// AGAIN
		if(Buy_FreeCubes_Dismiss.MessageType == "Twitter" && TwitterCheck == 1) {
		
			// Button Play
			RunPlaybackClick.LevelUpFCN();
		
			// CREATE OBJ
			GameObject OBJ_TwitterA = (GameObject) Instantiate(iOSNativeTwitter, transform.position, transform.rotation);
			// Repeat share with no reward, for a board that is open while "TwitterBonus" is
			// already 1.
			OBJ_TwitterA.name = "iOSNativeTwitter";
		}

		
		// Marking the board closed only after this wait means the next accepted tap starts over in
		// MessageBoardOn.
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		
		// Close Msg Board
		Buy_FreeCubes_Dismiss.MessageOn = false;
		
		// Released after MessageOn is cleared, so the next tap sees the closed state and the lock
		// released together.
		MessageBtnDelay = false;
		
		// Clear IAP_Processing Debug
		PlayerPrefs.SetInt("IAP_Processing", 0);
	}
}
