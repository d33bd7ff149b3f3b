/*
 * While the static FadeBetweenToggle is set, alpha oscillates between alphaStart and alphaEnd;
 * otherwise it keeps its last value, starting at 0.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundFadeBetween : MonoBehaviour
{
	public float alphaStart;
	public float alphaEnd = 1f;
	public float duration = 1f;
	[System.NonSerialized]
	public static bool FadeBetweenToggle;

	public virtual void  Start ()
	{
		Color startColor = renderer.material.color;
		startColor.a = 0;
		renderer.material.color = startColor;
		
	}
	
	public virtual void  Update ()
	{
		if(FadeBetweenToggle){
			
			// This gives a 0-to-1 ramp: with duration 1 and Time.time 1.5, PingPong returns 0.5,
			// so alpha sits halfway.
			float lerp = Mathf.PingPong (Time.time, duration) / duration;
			
			Color fadeColor = renderer.material.color;
			fadeColor.a = Mathf.Lerp (alphaStart, alphaEnd, lerp);
			renderer.material.color = fadeColor;
			}
	}
}
