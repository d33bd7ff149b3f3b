/*
 * Drives one social-bonus button in the free-cubes store, with MessageType choosing between
 * rating, a Facebook share and a Twitter share. Update keeps a single RefreshBK coroutine cycling
 * every 0.1 s. Each run copies the saved bonus flags from PlayerPrefs and swaps in the matching
 * "Ok" texture once a flag is 1. A click passes OnMouseUpAsButton's three gates into
 * MessageBoardOn. That coroutine pops up the shared store message board for a bonus not yet
 * earned, or acts directly when the flag is already 1. The static MessageBtnDelay, the PlayerPrefs
 * key IAP_Processing and Buy_FreeCubes_Dismiss.MessageOn are shared by every button and together
 * block new clicks while a flow is running.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Buy_FreeCubes_PopBTN : MonoBehaviour
{
    /// <summary>
    /// Compared with == against exactly "RateUs", "Facebook" and "Twitter"; it picks both the
    /// texture swap and the branch taken in MessageBoardOn.
    /// </summary>
    public string MessageType;
    /// <summary>
    /// Static, so a click on any button of this type blocks clicks on all of them until
    /// MessageBoardOn clears it after its 0.5 s wait.
    /// </summary>
    [System.NonSerialized] public static bool MessageBtnDelay = false;
    public Texture2D RateUsOk;
    public Texture2D FacebookOk;
    public Texture2D TwitterOk;
    public GameObject iOSNativeFacebook;
    public GameObject iOSNativeTwitter;
    /// <summary>
    /// True while a RefreshBK run is waiting out its 0.1 s, so Update starts no second copy.
    /// </summary>
    public bool TimerTGL = false;
    /// <summary>
    /// These three hold the inspector values until the first RefreshBK overwrites them from
    /// PlayerPrefs; 1 means that bonus is already earned, and GetInt yields 0 for an unsaved key.
    /// </summary>
    public int RateUsCheck;
    public int FacebookCheck;
    public int TwitterCheck;
    
    public void Start ()
    {

   
    	// PlayerPrefs persists between sessions, so a 1 left from an interrupted flow would
    	// otherwise make OnMouseUpAsButton ignore every click.
    	PlayerPrefs.SetInt("IAP_Processing", 0);
    	MessageBtnDelay = false;
   	    	
    	TimerTGL = false;
    		
    	// Start runs before the first Update, so this first swap uses the inspector check values,
    	// not the saved ones.
    	if(MessageType == "RateUs" && RateUsCheck == 1)    	            	renderer.material.mainTexture = RateUsOk;
    	if(MessageType == "Facebook" && FacebookCheck == 1)    	            	                    	renderer.material.mainTexture = FacebookOk;
    	if(MessageType == "Twitter" && TwitterCheck == 1)    	            	          	renderer.material.mainTexture = TwitterOk;
    }

    
    public void Update()
    {       
    	//Refresh各項任務完成狀態
    	if(TimerTGL == false)
    	StartCoroutine(RefreshBK());   
    }
    
    
    //Refresh各項任務完成狀態
    public  IEnumerator RefreshBK()
    {
    	// Set before the first yield, so later Update calls see it at once and don't stack
    	// coroutines.
    	TimerTGL = true;
    	
    	// The key here is "RateUS", spelled differently from the MessageType value "RateUs".
    	RateUsCheck = PlayerPrefs.GetInt("RateUS");
    	FacebookCheck = PlayerPrefs.GetInt("FacebookBonus");
    	TwitterCheck = PlayerPrefs.GetInt("TwitterBonus");
    	
    	// The texture only ever changes to the Ok version; nothing here puts the old one back if a
    	// saved flag returns to 0.
    	if(MessageType == "RateUs" && RateUsCheck == 1)    	        	renderer.material.mainTexture = RateUsOk;
    	if(MessageType == "Facebook" && FacebookCheck == 1)    	        	renderer.material.mainTexture = FacebookOk;
    	if(MessageType == "Twitter" && TwitterCheck == 1)    	        	renderer.material.mainTexture = TwitterOk;
    	
        // With this wait the flags are polled about ten times a second.
        yield return new WaitForSeconds(0.1f);

    	TimerTGL = false;
    }        
    	
    public void OnMouseUpAsButton ()
    {
    	var IAP_Process  = PlayerPrefs.GetInt("IAP_Processing");
    
    	// A click runs only when no message board is marked on, no button's flow is in its delay,
    	// and IAP_Processing is 0.
    	if(Buy_FreeCubes_Dismiss.MessageOn == false)if(MessageBtnDelay == false)if(IAP_Process == 0)    
    	StartCoroutine(MessageBoardOn());
    }
    
    
        //點功能訊息框
    public  IEnumerator MessageBoardOn()
    {
    	// Both locks are raised before any yield, so a second click in the same frame is already
    	// rejected.
    	MessageBtnDelay = true;
    	
    	PlayerPrefs.SetInt("IAP_Processing", 1);
    	
    	//連結ＯＢＪ，訊息框、訊息文、訊息按鈕1、訊息按鈕2
    	Buy_FreeCubes_MessageBoard PopUpMessageBoardOBJ 	= GameObject.Find("OBJ_PopUpMessage_Store") .GetComponent("Buy_FreeCubes_MessageBoard") as Buy_FreeCubes_MessageBoard;
    	Buy_FreeCubes_MessageBoard PopUpMessageBoardTextOBJ	= GameObject.Find("OBJ_PopUpMessage_Store_Text") .GetComponent("Buy_FreeCubes_MessageBoard") as Buy_FreeCubes_MessageBoard;
    	Buy_FreeCubes_MessageBoard PopUpMessageBoardBTNOBJ 	= GameObject.Find("OBJ_PopUpMessage_Store_BTN") .GetComponent("Buy_FreeCubes_MessageBoard") as Buy_FreeCubes_MessageBoard;
    	Buy_FreeCubes_MessageBoard PopUpMessageBoardBTN2OBJ	= GameObject.Find("OBJ_PopUpMessage_Store_BTN2") .GetComponent("Buy_FreeCubes_MessageBoard") as Buy_FreeCubes_MessageBoard;
		Store_Language_AutoSwitch_Social              PopUpMessageContext    = GameObject.Find("OBJ_PopUpMessage_Store_Text").GetComponent("Store_Language_AutoSwitch_Social") as Store_Language_AutoSwitch_Social;
		
		GameObject PopUpMessageBoardPOP 	= GameObject.Find("OBJ_PopUpMessage_Store");
		GameObject PopUpMessageBoardTextPOP	= GameObject.Find("OBJ_PopUpMessage_Store_Text");
		GameObject PopUpMessageBoardBTNPOP	= GameObject.Find("OBJ_PopUpMessage_Store_BTN");
		GameObject PopUpMessageBoardBTN2POP	= GameObject.Find("OBJ_PopUpMessage_Store_BTN2");
		
		// The click sound plays before the branches, for every MessageType.
		Action_InMenu_Seound AudioUpgradeClick 	= GameObject.Find("Action Main Camera") .GetComponent("Action_InMenu_Seound") as Action_InMenu_Seound;
		AudioUpgradeClick.LevelUpFCN();
    	
    	
    	
    	//評價我們
    	if(MessageType == "RateUs" && RateUsCheck == 0)    
    	{
		// First-time rate request: all four board parts are shown and animated, then
		// Buy_FreeCubes_Dismiss receives the type and MessageCode 1 (Facebook uses 2, Twitter 3).
		print ("Pop Up Rate Us Message");
				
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

		Buy_FreeCubes_Dismiss.MessageCode = 1;
    	
    	yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f) );
    	
    	// MessageOn is raised only after the 0.5 s wait, and IAP_Processing stays 1, so clicks
    	// stay blocked until that key is set back to 0 elsewhere or by Start.
    	Buy_FreeCubes_Dismiss.MessageOn = true;					   
    	
    	MessageBtnDelay = false;	    	    	    	    	    	    	    	    	    	    	    	    	    	
    	}
    	
    //評價我們
    if(MessageType == "RateUs" && RateUsCheck == 1)				    
    	{	    	
    	// Already rated: the rating link opens at once and the IAP lock is released right away,
    	// with no board shown.
    	print ("Rate Us Agagin!!");
    		
    	Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_ID");

		PlayerPrefs.SetInt("IAP_Processing", 0);
    	
    	yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f) );
    	
    	// Clearing MessageOn here lets the next click through once MessageBtnDelay also drops.
    	Buy_FreeCubes_Dismiss.MessageOn = false;    
    	
    	MessageBtnDelay = false;	    	
    	}						    	
         	
    	
         	
    //facebook官方分享
    if(MessageType == "Facebook" && FacebookCheck == 0)    
    	{
		print ("Pop Up Facebook Message");
		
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
		
		Buy_FreeCubes_Dismiss.MessageCode = 2;
    	    	
    	yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f) );
    	    	    	
    	    	
    	Buy_FreeCubes_Dismiss.MessageOn = true;
    	MessageBtnDelay = false;    	    	    	    	    	    	    	    	    	    	    	    	    	    	    	    	        
    	}
        
        
    //重複facebook官方分享
    if(MessageType == "Facebook" && FacebookCheck == 1)				    
    	{	    	
    	// Example: with FacebookBonus saved as 1, FacebookCheck becomes 1 within 0.1 s, so a click
    	// skips the board and spawns the iOSNativeFacebook prefab at this button's position and
    	// rotation.
    	print ("Post Facebook agagin!!");
    		
    	GameObject OBJ_Facebook = Instantiate (iOSNativeFacebook, transform.position, transform.rotation) as GameObject;	    	
    	// Renamed to drop the "(Clone)" suffix that Instantiate adds.
    	OBJ_Facebook.name = "iOSNativeFacebook";

		PlayerPrefs.SetInt("IAP_Processing", 0);
    	
    	yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f) );
    	
    	Buy_FreeCubes_Dismiss.MessageOn = false;    
    	
    	MessageBtnDelay = false;	    	
    	}						    	        
         	      	

    //twitter官方分享
    if(MessageType == "Twitter" && TwitterCheck == 0)    
    	{
		// Same sequence as the Facebook popup, ending with MessageCode 3.
		print ("Pop Up Twitter Message"); 
		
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
		    	
		Buy_FreeCubes_Dismiss.MessageCode = 3;
    			    	    	
    	yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f) );
    	    	    	
    	    	    	
    	Buy_FreeCubes_Dismiss.MessageOn = true;
    	MessageBtnDelay = false;    	    	    	    	    	    	    	    	    	    	    	    	    	    	    	    	        
    	}    
    	
    	
    //重複twitter官方分享
    if(MessageType == "Twitter" && TwitterCheck == 1)				    
    	{	    	
    	print ("Post Twitter agagin!!");
    		
    	// Mirrors the repeat-Facebook branch, using the iOSNativeTwitter prefab.
    	GameObject OBJ_Twitter = Instantiate (iOSNativeTwitter, transform.position, transform.rotation) as GameObject;	    	
    	OBJ_Twitter.name = "iOSNativeTwitter";
		
		PlayerPrefs.SetInt("IAP_Processing", 0);
    		
    	yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f) );
    	
    	Buy_FreeCubes_Dismiss.MessageOn = false;    
    	
    	MessageBtnDelay = false;	    	
    	}						    	        
	}         	      	
}
