/*
 * Runs a store button for one of three social bonuses, picked by MessageType. Update restarts
 * RefreshBK whenever TimerTGL is false, so about every 0.1 s it re-reads the claimed flags from
 * PlayerPrefs and swaps in the matching "Ok" texture once that bonus is claimed. A click while
 * Buy_FreeCubes_Dismiss.MessageOn is false runs MessageBoardOn, which either opens the shared
 * pop-up or, for a claimed bonus, repeats the action with no reward. A click while MessageOn is
 * true runs MessageBoardRedirect, which closes the pop-up, does the action, adds 500 coins and
 * sets the claimed flag. MessageBtnDelay and the IAP_Processing pref block clicks while either
 * coroutine runs.
 */
using System;
using System.Collections;
using UnityEngine;


[Serializable]
public class Buy_FreeCubes_PopBTN_150714 : MonoBehaviour
{
	/// <summary>
	/// Must equal "RateUs", "Facebook" or "Twitter" exactly; any other value matches none of the
	/// texture, pop-up or reward branches.
	/// </summary>
	public string MessageType;
	/// <summary>
	/// True from the start of MessageBoardOn or MessageBoardRedirect until each finishes its wait,
	/// so OnMouseUpAsButton ignores clicks in between.
	/// </summary>
	public bool MessageBtnDelay;
	public Texture2D RateUsOk;
	public Texture2D FacebookOk;
	public Texture2D TwitterOk;
	public GameObject iOSNativeFacebook;
	public GameObject iOSNativeTwitter;
	/// <summary>
	/// True while a RefreshBK run is pending, so Update starts at most one at a time instead of one
	/// per frame.
	/// </summary>
	public bool TimerTGL;
	/// <summary>
	/// Local copies of the PlayerPrefs claim flags: 1 means claimed, and 0 (also what GetInt
	/// returns for a missing key) means not yet.
	/// </summary>
	public int RateUsCheck;
	public int FacebookCheck;
	public int TwitterCheck;
	
	public virtual void Start()
	{
		// Start only reads the serialized Check values; the values stored in PlayerPrefs reach
		// these fields with the first RefreshBK.
		MessageBtnDelay = false;
		TimerTGL = false;
		if (MessageType == "RateUs" && RateUsCheck == 1)
		{
			renderer.material.mainTexture = RateUsOk;
		}
		if (MessageType == "Facebook" && FacebookCheck == 1)
		{
			renderer.material.mainTexture = FacebookOk;
		}
		if (MessageType == "Twitter" && TwitterCheck == 1)
		{
			renderer.material.mainTexture = TwitterOk;
		}
	}
	
	public virtual void Update()
	{
		if (!TimerTGL)
		{
			// RefreshBK sets TimerTGL before its first yield, and StartCoroutine runs up to that
			// yield at once, so the next frame already sees it true.
			StartCoroutine_Auto(RefreshBK());
		}
	}
	
	public virtual IEnumerator RefreshBK()
	{
		TimerTGL = true;
		RateUsCheck = PlayerPrefs.GetInt("RateUS");
		FacebookCheck = PlayerPrefs.GetInt("FacebookBonus");
		TwitterCheck = PlayerPrefs.GetInt("TwitterBonus");
		// Textures only ever change to the "Ok" version here; nothing in this class switches them
		// back.
		if (MessageType == "RateUs" && RateUsCheck == 1)
		{
			renderer.material.mainTexture = RateUsOk;
		}
		if (MessageType == "Facebook" && FacebookCheck == 1)
		{
			renderer.material.mainTexture = FacebookOk;
		}
		if (MessageType == "Twitter" && TwitterCheck == 1)
		{
			renderer.material.mainTexture = TwitterOk;
		}
		// The pause sets the polling rate: a flag written by MessageBoardRedirect shows on the
		// button within about 0.1 s.
		yield return new WaitForSeconds(0.1f);
		TimerTGL = false;
	}
	
	public virtual void OnMouseUpAsButton()
	{
		// This class sets the pref to 1 only for the length of MessageBoardRedirect; any nonzero
		// value blocks both paths.
		int intIAP_Processing = PlayerPrefs.GetInt("IAP_Processing");
		if (!Buy_FreeCubes_Dismiss.MessageOn && !MessageBtnDelay && intIAP_Processing == 0)
		{
			StartCoroutine_Auto(MessageBoardOn());
		}
		// When the first branch fires, MessageBoardOn sets MessageBtnDelay synchronously and sets
		// MessageOn only after its wait, so one click never runs both coroutines.
		if (Buy_FreeCubes_Dismiss.MessageOn && !MessageBtnDelay && intIAP_Processing == 0)
		{
			StartCoroutine_Auto(MessageBoardRedirect());
		}
	}
	
	public virtual IEnumerator MessageBoardOn()
	{
		MessageBtnDelay = true;
		// Objects are found by name on every click; if one is missing, Find returns null and the
		// cast or the call after it throws.
		Buy_FreeCubes_MessageBoard PopUpMessageBoardOBJ = (Buy_FreeCubes_MessageBoard) GameObject.Find("OBJ_PopUpMessage_Store").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardTextOBJ = (Buy_FreeCubes_MessageBoard) GameObject.Find("OBJ_PopUpMessage_Store_Text").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardBTNOBJ = (Buy_FreeCubes_MessageBoard) GameObject.Find("OBJ_PopUpMessage_Store_BTN").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardBTN2OBJ = (Buy_FreeCubes_MessageBoard) GameObject.Find("OBJ_PopUpMessage_Store_BTN2").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Store_Language_AutoSwitch_Social PopUpMessageContext = (Store_Language_AutoSwitch_Social) GameObject.Find("OBJ_PopUpMessage_Store_Text").GetComponent(typeof(Store_Language_AutoSwitch_Social));
		GameObject PopUpMessageBoardPOP = GameObject.Find("OBJ_PopUpMessage_Store");
		GameObject PopUpMessageBoardTextPOP = GameObject.Find("OBJ_PopUpMessage_Store_Text");
		GameObject PopUpMessageBoardBTNPOP = GameObject.Find("OBJ_PopUpMessage_Store_BTN");
		GameObject PopUpMessageBoardBTN2POP = GameObject.Find("OBJ_PopUpMessage_Store_BTN2");
		Action_InMenu_Seound AudioUpgradeClick = (Action_InMenu_Seound) GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		// The click sound plays before any branch, even when MessageType matches none.
		AudioUpgradeClick.LevelUpFCN();
		// The Check fields come from the last RefreshBK, so they can lag a claim by up to 0.1 s.
		if (MessageType == "RateUs" && RateUsCheck == 0)
		{
			print("Pop Up Rate Us Message");
			PopUpMessageBoardOBJ.RendererEnable();
			PopUpMessageBoardTextOBJ.RendererEnable();
			PopUpMessageBoardBTNOBJ.RendererEnable();
			PopUpMessageBoardBTN2OBJ.RendererEnable();
			PopUpMessageBoardPOP.animation.Play("PopAnimation");
			PopUpMessageBoardTextPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTNPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTN2POP.animation.Play("PopAnimation");
			Buy_FreeCubes_Dismiss.MessageType = "RateUs";
			PopUpMessageContext.FCN_Context_Change();
		}
		// Already claimed: this opens the rating page again and gives no reward.
		if (MessageType == "RateUs" && RateUsCheck == 1)
		{
			print("Rate Us Agagin!!");
			Application.OpenURL("http://rateus.example/app");
		}
		if (MessageType == "Facebook" && FacebookCheck == 0)
		{
			print("Pop Up Facebook Message");
			PopUpMessageBoardOBJ.RendererEnable();
			PopUpMessageBoardTextOBJ.RendererEnable();
			PopUpMessageBoardBTNOBJ.RendererEnable();
			PopUpMessageBoardBTN2OBJ.RendererEnable();
			PopUpMessageBoardPOP.animation.Play("PopAnimation");
			PopUpMessageBoardTextPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTNPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTN2POP.animation.Play("PopAnimation");
			Buy_FreeCubes_Dismiss.MessageType = "Facebook";
			PopUpMessageContext.FCN_Context_Change();
		}
		// Already claimed: this spawns a fresh iOSNativeFacebook object to post again, with no
		// coins.
		if (MessageType == "Facebook" && FacebookCheck == 1)
		{
			print("Post Facebook agagin!!");
			GameObject OBJ_Facebook = (GameObject) Instantiate(iOSNativeFacebook, transform.position, transform.rotation);
			OBJ_Facebook.name = "iOSNativeFacebook";
		}
		if (MessageType == "Twitter" && TwitterCheck == 0)
		{
			print("Pop Up Twitter Message");
			PopUpMessageBoardOBJ.RendererEnable();
			PopUpMessageBoardTextOBJ.RendererEnable();
			PopUpMessageBoardBTNOBJ.RendererEnable();
			PopUpMessageBoardBTN2OBJ.RendererEnable();
			PopUpMessageBoardPOP.animation.Play("PopAnimation");
			PopUpMessageBoardTextPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTNPOP.animation.Play("PopAnimation");
			PopUpMessageBoardBTN2POP.animation.Play("PopAnimation");
			Buy_FreeCubes_Dismiss.MessageType = "Twitter";
			PopUpMessageContext.FCN_Context_Change();
		}
		if (MessageType == "Twitter" && TwitterCheck == 1)
		{
			print("Post Twitter agagin!!");
			GameObject OBJ_Twitter = (GameObject) Instantiate(iOSNativeTwitter, transform.position, transform.rotation);
			OBJ_Twitter.name = "iOSNativeTwitter";
		}
		// MessageOn turns true only after this wait, so the next click reaches
		// MessageBoardRedirect only once the pop-up has finished opening.
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		Buy_FreeCubes_Dismiss.MessageOn = true;
		MessageBtnDelay = false;
	}
	
	public virtual IEnumerator MessageBoardRedirect()
	{
		MessageBtnDelay = true;
		// Shared through PlayerPrefs, so any code that reads IAP_Processing is blocked until the
		// end of this coroutine.
		PlayerPrefs.SetInt("IAP_Processing", 1);
		Buy_FreeCubes_MessageBoard PopUpMessageBoardOBJ = (Buy_FreeCubes_MessageBoard) GameObject.Find("OBJ_PopUpMessage_Store").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardTextOBJ = (Buy_FreeCubes_MessageBoard) GameObject.Find("OBJ_PopUpMessage_Store_Text").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardBTNOBJ = (Buy_FreeCubes_MessageBoard) GameObject.Find("OBJ_PopUpMessage_Store_BTN").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Buy_FreeCubes_MessageBoard PopUpMessageBoardBTN2OBJ = (Buy_FreeCubes_MessageBoard) GameObject.Find("OBJ_PopUpMessage_Store_BTN2").GetComponent(typeof(Buy_FreeCubes_MessageBoard));
		Action_InMenu_Seound RunPlaybackClick = (Action_InMenu_Seound) GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
		RunPlaybackClick.ClickSD();
		// These branches read the shared static Buy_FreeCubes_Dismiss.MessageType, not this
		// button's own MessageType. Any of the three buttons clicked while the pop-up is open
		// therefore acts for the bonus the pop-up was opened with.
		if (Buy_FreeCubes_Dismiss.MessageType == "RateUs" && RateUsCheck == 0)
		{
			print("Go To Rate Us");
			StartCoroutine_Auto(PopUpMessageBoardOBJ.RendererDisable());
			StartCoroutine_Auto(PopUpMessageBoardTextOBJ.RendererDisable());
			StartCoroutine_Auto(PopUpMessageBoardBTNOBJ.RendererDisable());
			StartCoroutine_Auto(PopUpMessageBoardBTN2OBJ.RendererDisable());
			Application.OpenURL("http://rateus.example/app");
			// Example: with 1200 coins this writes 1700, and RateUS=1 makes RateUsCheck 1 at the
			// next refresh, so this branch pays out once.
			int intRateUsCoin = PlayerPrefs.GetInt("Coins");
			intRateUsCoin += 500;
			PlayerPrefs.SetInt("Coins", intRateUsCoin);
			PlayerPrefs.SetInt("RateUS", 1);
			print("Rate Us REWARD +500 Crystal ONCE");
		}
		if (Buy_FreeCubes_Dismiss.MessageType == "Facebook" && FacebookCheck == 0)
		{
			print("Calling Facebook API");
			StartCoroutine_Auto(PopUpMessageBoardOBJ.RendererDisable());
			StartCoroutine_Auto(PopUpMessageBoardTextOBJ.RendererDisable());
			StartCoroutine_Auto(PopUpMessageBoardBTNOBJ.RendererDisable());
			StartCoroutine_Auto(PopUpMessageBoardBTN2OBJ.RendererDisable());
			// The spawned object is renamed to the prefab's name without "(Clone)", so other code
			// can find it by that name.
			GameObject OBJ_Facebook = (GameObject) Instantiate(iOSNativeFacebook, transform.position, transform.rotation);
			OBJ_Facebook.name = "iOSNativeFacebook";
			int intFBCoin = PlayerPrefs.GetInt("Coins");
			intFBCoin += 500;
			PlayerPrefs.SetInt("Coins", intFBCoin);
			PlayerPrefs.SetInt("FacebookBonus", 1);
			print("Facebook REWARD +500 Crystal ONCE");
		}
		if (Buy_FreeCubes_Dismiss.MessageType == "Twitter" && TwitterCheck == 0)
		{
			print("Calling Twitter API");
			StartCoroutine_Auto(PopUpMessageBoardOBJ.RendererDisable());
			StartCoroutine_Auto(PopUpMessageBoardTextOBJ.RendererDisable());
			StartCoroutine_Auto(PopUpMessageBoardBTNOBJ.RendererDisable());
			StartCoroutine_Auto(PopUpMessageBoardBTN2OBJ.RendererDisable());
			GameObject OBJ_Twitter = (GameObject) Instantiate(iOSNativeTwitter, transform.position, transform.rotation);
			OBJ_Twitter.name = "iOSNativeTwitter";
			int intTTCoin = PlayerPrefs.GetInt("Coins");
			intTTCoin += 500;
			PlayerPrefs.SetInt("Coins", intTTCoin);
			PlayerPrefs.SetInt("TwitterBonus", 1);
			print("Twitter REWARD +500 Crystal ONCE");
		}
		// MessageOn and IAP_Processing are reset only after the wait, so the pop-up's hide
		// coroutines start before clicks are accepted again.
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		Buy_FreeCubes_Dismiss.MessageOn = false;
		MessageBtnDelay = false;
		PlayerPrefs.SetInt("IAP_Processing", 0);
	}
	public virtual void Main()
	{
	}
}
