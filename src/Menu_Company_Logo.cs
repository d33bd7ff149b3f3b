/*
 * Writes default prefs on first launch, then fades the logo in and out and loads the "Menu_Home"
 * scene. First launch is detected by an empty "TinyMazeVer" pref. The fade runs in fixed real-time
 * steps set by SetAlpha.
 */
using UnityEngine;
using System.Collections;

public class Menu_Company_Logo : MonoBehaviour {
	
	public IEnumerator Start () {
		
		string TinyMazeVer = PlayerPrefs.GetString("TinyMazeVer");		
		
		// The version string is written last, so these defaults apply only while it is missing or
		// empty.
		if (string.IsNullOrEmpty(TinyMazeVer)){			
			PlayerPrefs.SetString("Language","ENG");	
			PlayerPrefs.SetInt("PlayerStyle_1_Unlocked",1);		
			PlayerPrefs.SetInt("PlayerStyle",1);
			PlayerPrefs.SetInt("Music",1);
			PlayerPrefs.SetInt("Sound",1);
			PlayerPrefs.SetInt("Vibration",1);						
			PlayerPrefs.SetInt("SectionPageNumber",1);
			PlayerPrefs.SetInt("PageLevelNumber",1);
			PlayerPrefs.SetInt("StorePageNumber",1);
			PlayerPrefs.SetInt("RemoveAD",0);
			PlayerPrefs.SetInt("DoubleCrystalsPrefs",0);	
			PlayerPrefs.SetInt("LV000Pass",1);
			PlayerPrefs.SetString("TinyMazeVer","1.0.2");						
			}
		
		// Alpha rises in steps of 0.15 with seven 0.03 s waits (0.21 s), holds for 1.5 s, then
		// falls with seven 0.02 s waits (0.14 s), about 1.85 s in total before the scene loads.
		SetAlpha(0.0f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		SetAlpha(0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		SetAlpha(0.30f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		SetAlpha(0.45f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		SetAlpha(0.60f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		SetAlpha(0.75f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		SetAlpha(0.90f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		SetAlpha(1.00f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));
		SetAlpha(0.90f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.75f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.60f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.45f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.30f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.15f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
		SetAlpha(0.00f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));			
		Application.LoadLevel("Menu_Home");			
	}	
	
	/// <summary>
	/// Only alpha changes; the material's colour is read, edited and written back, because Color is
	/// a struct and cannot be changed in place.
	/// </summary>
	void SetAlpha (float alpha) {
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
	
	void Update () {
		
	}
}
