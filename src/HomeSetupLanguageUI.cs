/*
 * A language panel that picks its texture each frame from the static Language string and is shown
 * or hidden by the UIOn and UIOff coroutines. The static SetupToggleUI flag is what
 * HomeLanguageBtn reads to choose between them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HomeSetupLanguageUI : MonoBehaviour
{
	[System.NonSerialized]
	public static string Language;
	
	[System.NonSerialized]
	public static int SetupToggle 							= 1;

	public Texture2D BtnENG;
	public Texture2D BtnJPN;
	public Texture2D BtnCHS;

	[System.NonSerialized]
	public static bool SetupToggleUI;

	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Only these three codes change the texture; any other value leaves it as it is.
		if (Language == "ENG")
			guiTexture.texture 					= BtnENG;
		if (Language == "JPN")
			guiTexture.texture 					= BtnJPN;
		if (Language == "CHS")
			guiTexture.texture 					= BtnCHS;
	}
	
	/// <summary>
	/// Enables the texture at once but sets the flag only after 0.3 s of real time, so callers that
	/// check the flag in between still see the panel as closed.
	/// </summary>
	public virtual IEnumerator UIOn() {
		guiTexture.enabled						= true;

		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));

		SetupToggleUI							= true;
	}
	
	public virtual IEnumerator UIOff() {
		guiTexture.enabled						= false;

		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));

		SetupToggleUI							= false;
	}

	public virtual void Main() {
		guiTexture.enabled						= false;
	}
}
