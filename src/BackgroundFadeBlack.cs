/*
 * Raises the material alpha from 0 toward 1 while the static FadeIn is set, and lowers it back
 * toward 0 once FadeIn is cleared.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundFadeBlack : MonoBehaviour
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
		if(FadeIn) if(renderer.material.color.a < 1){
			// Alpha changes by 2 per second, so a full fade from 0 to 1 takes about half a second.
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
