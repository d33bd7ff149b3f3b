/*
 * Raises the material alpha toward a 0.20 cap while the static FadeIn is set, and lowers it back
 * toward 0 when FadeIn is cleared, so the overlay stays faint.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundFadeWhite : MonoBehaviour
{
	[System.NonSerialized]
	public static bool FadeIn;
	[System.NonSerialized]
	public static bool FadeOut;
	
	public virtual void  Start (){
		Color startColor = renderer.material.color;
		startColor.a = 0;
		renderer.material.color = startColor;
		
	}
	
	public virtual void  Update ()
	{
		// At 2 per second, alpha reaches the 0.20 cap from 0 in about a tenth of a second.
		if(FadeIn) if(renderer.material.color.a < 0.20f){
			float a = renderer.material.color.a + 2 * Time.deltaTime;
			Color colorA = renderer.material.color;
			colorA.a = a;
			renderer.material.color = colorA;
		}

		
		if(!FadeIn) if(renderer.material.color.a > 0){
		
			float b = renderer.material.color.a - 2 * Time.deltaTime;
			Color colorB = renderer.material.color;
			colorB.a = b;
			renderer.material.color = colorB;
		}
	}
}
