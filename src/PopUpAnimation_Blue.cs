/*
 * When a click is released over this object's collider, plays "PopAnimation" on the scene object
 * OBJ_PotionBlue, but only while the "IAP_Processing" preference is 0.
 */
using UnityEngine;

[System.Serializable]
public class PopUpAnimation_Blue : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
		
	}
	
  	void OnMouseUpAsButton() {
		
		int theProcessing;
		theProcessing = PlayerPrefs.GetInt("IAP_Processing");
		if (theProcessing == 0) {
			GameObject MyPopUpAnimation_Blue = GameObject.Find("OBJ_PotionBlue");
			MyPopUpAnimation_Blue.animation.Play("PopAnimation");
		}	
	}
}
