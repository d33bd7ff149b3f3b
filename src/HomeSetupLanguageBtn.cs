/*
 * Each frame, shows the button texture that matches the static Language string. Only "ENG", "JPN"
 * and "CHS" change it, and any other value, including null, leaves the current texture in place.
 */
using UnityEngine;

[System.Serializable]
public class HomeSetupLanguageBtn : MonoBehaviour
{
	[System.NonSerialized]
	public static string Language;
	
	public Texture2D BtnENG;
	public Texture2D BtnJPN;
	public Texture2D BtnCHS;
	
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (Language == "ENG")
			guiTexture.texture 					= BtnENG;
		if (Language == "JPN")
			guiTexture.texture 					= BtnJPN;
		if (Language == "CHS")
			guiTexture.texture 					= BtnCHS;
	}
}
