/*
 * Shows and toggles the vibration setting stored under the "Vibration" PlayerPrefs key by swapping
 * the renderer's texture between PictureOn and PictureOff. Start loads the stored value and
 * removes the object when the screen's aspect ratio falls between 1.0 and 1.499. A click, unless a
 * message is showing, plays the click sound, flips the stored key and vibrates when turning on. It
 * then reloads the field from prefs.
 */
using UnityEngine;

[System.Serializable]
public class GameSetup_VibrationIcon : MonoBehaviour
{
	public Texture2D	PictureOn; // - Variables
	public Texture2D	PictureOff;
	public int			Vibration;

	// Use this for initialization
	public virtual void Start ()
	{
		Vibration 		= PlayerPrefs.GetInt("Vibration"); // Loads Prefs

		float iphoneRelativeX 			= Screen.width;
		float iphoneRelativeY 			= Screen.height;
		float iphoneAspectRatio 		= iphoneRelativeX / iphoneRelativeY;

		if (Vibration == 0)
			renderer.material.mainTexture = PictureOff;
		if (Vibration == 1)
			renderer.material.mainTexture = PictureOn;
		// A width/height ratio from 1.0 to 1.499 removes the button. For example, 1024x768 gives
		// 1.333 and the button is destroyed, while 1136x640 gives 1.775 and the button stays.
		if (iphoneAspectRatio >= 1.0f && iphoneAspectRatio <= 1.499f) {
			print("iPad Version delete vibration button");
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	public virtual void OnMouseUpAsButton () {
		if (ActionInGameInfoSetup.MessageOn == false && ActionInGameInfoSetup.MessageLanguageOn == false) {
			Action_InMenu_Seound action 				= (Action_InMenu_Seound) GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
			action.ClickSD();
			
			// Both checks read the field as it was before the click, and the field is updated from
			// prefs only at the end. So turning vibration on from 0 does not also fall into the
			// off branch below.
			if (Vibration == 0) {
				print("Vibration is ON");
				PlayerPrefs.SetInt("Vibration", 1);
				Handheld.Vibrate();
				renderer.material.mainTexture						= PictureOn;
			}
			if (Vibration == 1) {
				print("Vibration is OFF");
				PlayerPrefs.SetInt("Vibration", 0);
				renderer.material.mainTexture						= PictureOff;
			}
		}
		// This runs even when a message blocked the toggle, so the field always ends in step with
		// the stored key.
		Vibration 												= PlayerPrefs.GetInt("Vibration");

	}
}
