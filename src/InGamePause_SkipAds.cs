/*
 * Runs a watch-ads button that starts hidden and appears with the "PopAnimation" clip. Its
 * material texture is chosen from the saved "RemoveAD" value: 0 gives the standard set, 1 gives
 * the VIP set. `LanguageChangeSkip` also picks the image by the saved "Language" code.
 */
using UnityEngine;

[System.Serializable]
public class InGamePause_SkipAds : MonoBehaviour {



	public string TargetObjTag;

	public Texture2D BtnWatchAds_ENG;
    public Texture2D BtnWatchAdsVIP_ENG;
	
	
	
	public Texture2D BtnWatchAdsSkip_ENG;
	public Texture2D BtnWatchAdsSkip_JPN;
	public Texture2D BtnWatchAdsSkip_CHS;
	public Texture2D BtnWatchAdsSkip_CHT;
	
	public Texture2D BtnWatchAdsSkipVIP_ENG;
	public Texture2D BtnWatchAdsSkipVIP_JPN;
	public Texture2D BtnWatchAdsSkipVIP_CHS;
	public Texture2D BtnWatchAdsSkipVIP_CHT;
	
	public static string LevelSkipCheckName;
	
	public GameObject PrefabOBJ_Showing_Unity_Ads;
	public GameObject PrefabOBJ_Showing_Unity_Ads_Full;

	public void Start () {
		
		renderer.enabled = false;
		
	}
	
	public void BtnOn () {
		
		renderer.enabled = true;
		animation.Play("PopAnimation");
		
	
	}
	
	
	public void LanguageChange () {
		
		string UFLanguage = PlayerPrefs.GetString("Language");
		int UFRemoveAD = PlayerPrefs.GetInt("RemoveAD");
		
		
	// `PlayerPrefs.GetInt` returns 0 for a missing key, so a RemoveAD value that was never saved
	// selects the standard texture. Values other than 0 or 1 leave the current texture unchanged.
	if (UFRemoveAD == 0 ) {	
     	   renderer.material.mainTexture = BtnWatchAds_ENG;	
		}
	
	if (UFRemoveAD == 1 ) {	
     	   renderer.material.mainTexture = BtnWatchAdsVIP_ENG;	
		}
		}
	
	
		public void LanguageChangeSkip () {
		
		string UFLanguage = PlayerPrefs.GetString("Language");
		int UFRemoveAD = PlayerPrefs.GetInt("RemoveAD");
		
		
	// The language must match one of four codes exactly. Any other value leaves the current
	// texture in place, in both the standard and VIP branches.
	if (UFRemoveAD == 0 ) {	
		if ( UFLanguage == "ENG" ) {	 
     	   renderer.material.mainTexture = BtnWatchAdsSkip_ENG;	
			}
		if ( UFLanguage == "JPN" ) { 
       	 renderer.material.mainTexture = BtnWatchAdsSkip_JPN;	
			} 
		if ( UFLanguage == "CHS" ) { 
       	 renderer.material.mainTexture = BtnWatchAdsSkip_CHS;	
			} 
		if ( UFLanguage == "CHT" ) { 
       	 renderer.material.mainTexture = BtnWatchAdsSkip_CHT;	
			} 
		}
	
	if (UFRemoveAD == 1 ) {	
		if ( UFLanguage == "ENG" ) {	 
     	   renderer.material.mainTexture = BtnWatchAdsSkipVIP_ENG;	
			}
		if ( UFLanguage == "JPN" ) { 
       	 renderer.material.mainTexture = BtnWatchAdsSkipVIP_JPN;	
			} 
		if ( UFLanguage == "CHS" ) { 
       	 renderer.material.mainTexture = BtnWatchAdsSkipVIP_CHS;	
			} 
		if ( UFLanguage == "CHT" ) { 
       	 renderer.material.mainTexture = BtnWatchAdsSkipVIP_CHT;	
			} 
		}
		
		}

	
}// Class
