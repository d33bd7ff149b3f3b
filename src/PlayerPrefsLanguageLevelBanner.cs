using System;
using UnityEngine;

[Serializable]
public class PlayerPrefsLanguageLevelBanner : MonoBehaviour
{
	public string Language;
	public Texture2D ENG;
	public Texture2D JPN;

	public virtual void  Start (){}
	
	
	public virtual void  Update ()
	{
		// Only the exact strings "ENG" and "JPN" change the banner; any other value keeps the last
		// texture.
		Language = PlayerPrefs.GetString("Language");
		if(Language == "ENG")
		this.renderer.material.mainTexture = ENG;
		if(Language == "JPN")
		this.renderer.material.mainTexture = JPN;
		
		}

	public virtual void  Main (){}
}
