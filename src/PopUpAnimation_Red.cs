/*
 * When a click is released over this object's collider, plays "PopAnimation" on the scene object
 * OBJ_PotionRed, but only while the "IAP_Processing" preference is 0.
 */
using UnityEngine;

[System.Serializable]
public class PopUpAnimation_Red : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
		
	}
	
  	void OnMouseUpAsButton() {
		
		int theProcessing;
		theProcessing = PlayerPrefs.GetInt("IAP_Processing");
		if (theProcessing == 0) {
			GameObject MyPopUpAnimation_Red = GameObject.Find("OBJ_PotionRed");
			MyPopUpAnimation_Red.animation.Play("PopAnimation");
		}	
	}
}
