/*
 * Picks the texture for a menu label once at start from the stored language code, so a language
 * change shows only after the object starts again.
 */
using UnityEngine;
using System;

[Serializable]
public class InGameMenu_Text_Language : MonoBehaviour
{
	public Texture2D ENG_Text;

	public Texture2D JPN_Text;

	public Texture2D CHT_Text;

	public Texture2D CHS_Text;

	public Texture2D KOR_Text;

	public Texture2D DEU_Text;

	public Texture2D FRA_Text;

	public Texture2D ESP_Text;

	public Texture2D POR_Text;

	public string SysLANGUAGE;

	public InGameMenu_Text_Language() {}

	public virtual void Start()
	{
		// The checks are independent and compare exact three-letter codes. A code that matches
		// none of them leaves the material's current texture in place.
		SysLANGUAGE = PlayerPrefs.GetString("Language");
		if (SysLANGUAGE == "ENG")
			renderer.material.mainTexture = ENG_Text;
		if (SysLANGUAGE == "JPN")
			renderer.material.mainTexture = JPN_Text;
		if (SysLANGUAGE == "CHT")
			renderer.material.mainTexture = CHT_Text;
		if (SysLANGUAGE == "CHS")
			renderer.material.mainTexture = CHS_Text;
		if (SysLANGUAGE == "KOR")
			renderer.material.mainTexture = KOR_Text;
		if (SysLANGUAGE == "DEU")
			renderer.material.mainTexture = DEU_Text;
		if (SysLANGUAGE == "FRA")
			renderer.material.mainTexture = FRA_Text;
		if (SysLANGUAGE == "ESP")
			renderer.material.mainTexture = ESP_Text;
		if (SysLANGUAGE == "POR")
			renderer.material.mainTexture = POR_Text;
	}

	public virtual void Update()
	{
	}
}
