/*
 * Plays a timed star animation: swaps this GUITexture to Star02, Star03 and Star04 at 2, 3 and 4
 * seconds after level load, fades it out from 5, and destroys the object 6 seconds after Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGameStarLight_A : MonoBehaviour {
	public float CountData;
	public Texture2D Star01;
	public Texture2D Star02;
	public Texture2D Star03;
	public Texture2D Star04;
	public float fadeSpeed;
	public float t;
	public InGameStarLight_A(){
		fadeSpeed = 1;
}
	public virtual void  Start (){
		Destroy(gameObject,6);
		CountData = 2;
	}

	public virtual void  Update (){
		// CountData lets each step fire once; the ifs run in order, so an object created more than
		// 5 seconds into the level passes all four in its first Update.
		if(Time.timeSinceLevelLoad > 2 && CountData == 2){
			guiTexture.texture = Star02;
			CountData = 3;
			}
		if(Time.timeSinceLevelLoad > 3 && CountData == 3){
			guiTexture.texture = Star03;
			CountData = 4;
			}
		if(Time.timeSinceLevelLoad > 4 && CountData == 4){
			guiTexture.texture = Star04;
			CountData = 5;
			}
		if(Time.timeSinceLevelLoad > 5 && CountData == 5){
			StartCoroutine(FadeOut());
			CountData = 6;
			}
		
		
		}

	public virtual void  ChangeLight (){

		}
	public virtual IEnumerator FadeOut (){
		t = 0;
	
		while(t < fadeSpeed){
			float _AlphaSet;

			Color _color = guiTexture.color;
			_AlphaSet = Mathf.Lerp(1, 0 , t/fadeSpeed);
			
			_color.a = _AlphaSet;
			guiTexture.color = _color;

			yield return null;
	
			//TimeChange
	
			t += Time.deltaTime;
		}

		

		}
	public virtual void  Main (){
		}
}
