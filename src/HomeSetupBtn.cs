using UnityEngine;
using System.Collections;

[System.Serializable]
public class HomeSetupBtn : MonoBehaviour
{
	/// <summary>
	/// Shared across all instances and not saved with the scene, so it resets only when the domain
	/// reloads.
	/// </summary>
	[System.NonSerialized]
	public static bool SetupToggleUI;

	private int prevFingerOnBtn;
	
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Count the # of fingers on Button
		int fingerOnBtn 					= 0;
		foreach (Touch t in Input.touches) {
			if (t.phase != TouchPhase.Canceled && t.phase != TouchPhase.Ended && guiTexture.HitTest(t.position))
				fingerOnBtn					++;
		}
		
		// Fires only on the frame a finger first lands on the button, so a held touch
		// starts a single toggle coroutine.
		if (fingerOnBtn > 0 && prevFingerOnBtn == 0)
			if (SetupToggleUI == false)
				StartCoroutine(UIOn());
			else if (SetupToggleUI == true)
				StartCoroutine(UIOff());
		prevFingerOnBtn = fingerOnBtn;
	}

	public virtual void OnMouseDown() {
		if (SetupToggleUI == false)
			StartCoroutine(UIOn());
		else if (SetupToggleUI == true)
			StartCoroutine(UIOff());
	}

	/// <summary>
	/// Hides the language UI before marking the setup panel open.
	/// </summary>
	public virtual IEnumerator UIOn() {
		GameObject objaB 				= GameObject.Find("SetupLanguageUI");
		HomeSetupLanguageUI objaScriptB 	= objaB.GetComponent(typeof(HomeSetupLanguageUI)) as HomeSetupLanguageUI;

		StartCoroutine(objaScriptB.UIOff());

		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));

		SetupToggleUI							= true;
	}
	
	public virtual IEnumerator UIOff() {
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));

		SetupToggleUI							= false;
	}
}
