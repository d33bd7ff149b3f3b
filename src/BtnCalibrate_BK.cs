/*
 * Fades a GUI texture overlay. Start makes it fully transparent but leaves it enabled. FadeOutFCN
 * steps alpha through 0.2, 0.15 and 0.1 and then hides it. FadeInFCN shows it and steps alpha
 * through 0.1, 0.15, 0.2 and 0.25, with 0.01-second realtime waits between steps.
 */
using UnityEngine;
using System.Collections;

public class BtnCalibrate_BK : MonoBehaviour 
{	
	//源地退色
	void Start()
	{
		float TempN = 0;
		// Color is a struct, so the alpha is changed on a copy and written back.
		Color TempColor = guiTexture.color;
		TempColor.a = TempN;
		guiTexture.color = TempColor;
	}
	
	void Update()
	{
	}
	
	IEnumerator FadeOutFCN()
	{
		float TempA;
		TempA = 0.2f;
		Color TempB;
		TempB = guiTexture.color;
		TempB.a = TempA;
		guiTexture.color = TempB;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		TempA = 0.15f;
		TempB = guiTexture.color;
		TempB.a = TempA;
		guiTexture.color = TempB;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

		TempA = 0.1f;
		TempB = guiTexture.color;
		TempB.a = TempA;
		guiTexture.color = TempB;
		
		guiTexture.enabled = false;
	}
	
	IEnumerator FadeInFCN()
	{
		// Re-enabled first because FadeOutFCN ends with the texture disabled.
		guiTexture.enabled = true;

		float TempA;
		TempA = 0.1f;
		Color TempB;
		TempB = guiTexture.color;
		TempB.a = TempA;
		guiTexture.color = TempB;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		TempA = 0.15f;
		TempB = guiTexture.color;
		TempB.a = TempA;
		guiTexture.color = TempB;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

		TempA = 0.2f;
		TempB = guiTexture.color;
		TempB.a = TempA;
		guiTexture.color = TempB;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));	
		
		TempA = 0.25f;
		TempB = guiTexture.color;
		TempB.a = TempA;
		guiTexture.color = TempB;		
	}
	
}
