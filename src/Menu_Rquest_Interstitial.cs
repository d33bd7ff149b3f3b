using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu_Rquest_Interstitial : MonoBehaviour
{
	public GameObject RequestAdMobInterstitial;

   IEnumerator  Start (){
   //Destroy the local admob object then wait some time before loading a new ad
   GameObject AdMobInterstitialObject = GameObject.Find ("LoadingAdMobInterstitial");		
		if(AdMobInterstitialObject)
			Destroy(AdMobInterstitialObject);
			
		// Real-time wait, so the delay still runs when Time.timeScale is zero.
		yield return StartCoroutine(Wait.WaitForSecRealtime(1));			
		RequestAdMobInterstitialFCN();	
   }

   void  Update (){}

   public void  RequestAdMobInterstitialFCN (){
   //Instantiate AdMobInterstitial Object incase not run
   print ("iOS Loading AdMobInterstitial");
   GameObject MyClone = (GameObject) Instantiate (RequestAdMobInterstitial, transform.position, transform.rotation);
	   // Destroyed by name on the next menu Start, so this name must match the Find above.
	   MyClone.name="LoadingAdMobInterstitial";	//For Unity object reference and later manipulation			
   }
   
   void  Main (){}
}
