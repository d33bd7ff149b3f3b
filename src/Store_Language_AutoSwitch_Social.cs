/*
 * Sets this object's texture to match both the saved language and the static
 * Buy_FreeCubes_Dismiss.MessageType, choosing among Facebook, Twitter and RateUs images. The
 * choice is made only when FCN_Context_Change is called, since Update does nothing, so a later
 * change to either value shows only after the next call.
 */
using UnityEngine;

public class Store_Language_AutoSwitch_Social : MonoBehaviour {
	public Texture2D ENG_FB;
	public Texture2D ENG_Twitter;
	public Texture2D ENG_RateUs;
	public Texture2D JPN_FB;
	public Texture2D JPN_Twitter;
	public Texture2D JPN_RateUs;
	public Texture2D CHT_FB;
	public Texture2D CHT_Twitter;
	public Texture2D CHT_RateUs;
	public Texture2D CHS_RateUs;

	public string SysLANGUAGE;
	
	// Update is called once per frame
	void Update () {
	}

	// For MessageType Change.
	public void FCN_Context_Change() {
		
		// Language is re-read on each call rather than cached, so a changed setting is picked up
		// the next time.
		SysLANGUAGE = PlayerPrefs.GetString ("Language");
		if (SysLANGUAGE == "ENG") {

			if (Buy_FreeCubes_Dismiss.MessageType == "Facebook") {	renderer.material.mainTexture = ENG_FB;	}
			if (Buy_FreeCubes_Dismiss.MessageType == "Twitter") {	renderer.material.mainTexture = ENG_Twitter;	}
			if (Buy_FreeCubes_Dismiss.MessageType == "RateUs") {	renderer.material.mainTexture = ENG_RateUs;	}
		}

		if (SysLANGUAGE == "JPN") {
			
			if (Buy_FreeCubes_Dismiss.MessageType == "Facebook") {	renderer.material.mainTexture = JPN_FB;	}
			if (Buy_FreeCubes_Dismiss.MessageType == "Twitter") {	renderer.material.mainTexture = JPN_Twitter;	}
			if (Buy_FreeCubes_Dismiss.MessageType == "RateUs") {	renderer.material.mainTexture = JPN_RateUs;	}
		}

		if (SysLANGUAGE == "CHT") {
			
			if (Buy_FreeCubes_Dismiss.MessageType == "Facebook") {	renderer.material.mainTexture = CHT_FB;	}
			if (Buy_FreeCubes_Dismiss.MessageType == "Twitter") {	renderer.material.mainTexture = CHT_Twitter;	}
			if (Buy_FreeCubes_Dismiss.MessageType == "RateUs") {	renderer.material.mainTexture = CHT_RateUs;	}
		}

		// CHS has only a RateUs image; a Facebook or Twitter message in CHS, or an unknown
		// language, keeps whatever texture was shown before.
		if (SysLANGUAGE == "CHS") {
			
			if (Buy_FreeCubes_Dismiss.MessageType == "RateUs") {	renderer.material.mainTexture = CHS_RateUs;	}
		}

	}
}
