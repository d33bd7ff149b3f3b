/*
 * Shows one language-specific title image on this object's renderer and animates how visible it
 * is. Start reads the saved language code, hides the renderer and loads that language's base
 * texture. Star1, Star2, Star3 and BtnOnFadeIn later swap in the texture numbered 1 to 4 for the
 * same code. TextureOn and TextureOff switch the renderer on and off, while the FadeIn, FadeOut
 * and BtnOnFadeIn coroutines step the material's alpha between 0 and 1. Every method works on the
 * same renderer and material. The swap methods depend on SysLANGUAGE, which Start fills in.
 */
using System;

[System.Serializable]
public class InGameFinishedTitleA : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D GamePaused;
	public UnityEngine.Texture2D Star01;
	public UnityEngine.Texture2D Star02;
	public UnityEngine.Texture2D Star03;
	public UnityEngine.Texture2D GameOver;
	/// <summary>
	/// Each language code has five textures, suffixes 0 to 4, assigned in the Inspector. Start
	/// loads suffix 0, Star1 to Star3 load suffixes 1 to 3, and BtnOnFadeIn loads suffix 4.
	/// </summary>
	public UnityEngine.Texture2D ENG_0;
	public UnityEngine.Texture2D ENG_1;
	public UnityEngine.Texture2D ENG_2;
	public UnityEngine.Texture2D ENG_3;
	public UnityEngine.Texture2D ENG_4;
	public UnityEngine.Texture2D JPN_0;
	public UnityEngine.Texture2D JPN_1;
	public UnityEngine.Texture2D JPN_2;
	public UnityEngine.Texture2D JPN_3;
	public UnityEngine.Texture2D JPN_4;
	public UnityEngine.Texture2D CHS_0;
	public UnityEngine.Texture2D CHS_1;
	public UnityEngine.Texture2D CHS_2;
	public UnityEngine.Texture2D CHS_3;
	public UnityEngine.Texture2D CHS_4;
	public UnityEngine.Texture2D CHT_0;
	public UnityEngine.Texture2D CHT_1;
	public UnityEngine.Texture2D CHT_2;
	public UnityEngine.Texture2D CHT_3;
	public UnityEngine.Texture2D CHT_4;
	public UnityEngine.Texture2D KOR_0;
	public UnityEngine.Texture2D KOR_1;
	public UnityEngine.Texture2D KOR_2;
	public UnityEngine.Texture2D KOR_3;
	public UnityEngine.Texture2D KOR_4;
	public UnityEngine.Texture2D DEU_0;
	public UnityEngine.Texture2D DEU_1;
	public UnityEngine.Texture2D DEU_2;
	public UnityEngine.Texture2D DEU_3;
	public UnityEngine.Texture2D DEU_4;
	public UnityEngine.Texture2D FRA_0;
	public UnityEngine.Texture2D FRA_1;
	public UnityEngine.Texture2D FRA_2;
	public UnityEngine.Texture2D FRA_3;
	public UnityEngine.Texture2D FRA_4;
	public UnityEngine.Texture2D ESP_0;
	public UnityEngine.Texture2D ESP_1;
	public UnityEngine.Texture2D ESP_2;
	public UnityEngine.Texture2D ESP_3;
	public UnityEngine.Texture2D ESP_4;
	public UnityEngine.Texture2D POR_0;
	public UnityEngine.Texture2D POR_1;
	public UnityEngine.Texture2D POR_2;
	public UnityEngine.Texture2D POR_3;
	public UnityEngine.Texture2D POR_4;
	/// <summary>
	/// Holds the language code read from PlayerPrefs. Start overwrites any value set in the
	/// Inspector. Only the nine exact, case-sensitive codes tested below select a texture.
	/// </summary>
	public string SysLANGUAGE;
	
	
	public InGameFinishedTitleA() : base()
	{
	}
	
	/// <summary>
	/// Needs a Renderer on the same GameObject. Every method here calls GetComponent for it, and
	/// without one each access fails.
	/// </summary>
	public virtual void Start ()
	{
		// PlayerPrefs.GetString returns an empty string when the key is absent. In that case no
		// code below matches, and the material keeps whatever texture it already had.
		SysLANGUAGE = UnityEngine.PlayerPrefs.GetString("Language");
		// The object stays hidden until TextureOn, FadeIn or BtnOnFadeIn enables the renderer. The
		// texture below is still assigned while the object is hidden.
		this.GetComponent<UnityEngine.Renderer>().enabled = false;
		// These are independent ifs, not an else chain. Each tests exact equality against a
		// distinct code, so at most one branch runs. For example, "ENG" picks ENG_0, and "eng"
		// picks nothing.
		if ((SysLANGUAGE == "ENG"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.ENG_0;
		}
		;
		if ((SysLANGUAGE == "JPN"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.JPN_0;
		}
		;
		if ((SysLANGUAGE == "CHT"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.CHT_0;
		}
		;
		if ((SysLANGUAGE == "CHS"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.CHS_0;
		}
		;
		if ((SysLANGUAGE == "KOR"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.KOR_0;
		}
		;
		if ((SysLANGUAGE == "DEU"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.DEU_0;
		}
		;
		if ((SysLANGUAGE == "FRA"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.FRA_0;
		}
		;
		if ((SysLANGUAGE == "ESP"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.ESP_0;
		}
		;
		if ((SysLANGUAGE == "POR"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.POR_0;
		}
		;
	}
	
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Shows the renderer at whatever alpha the material currently has.
	/// </summary>
	public virtual void TextureOn ()
	{
		this.GetComponent<UnityEngine.Renderer>().enabled = true;
	}
	
	/// <summary>
	/// Hides the renderer without touching alpha or texture.
	/// </summary>
	public virtual void TextureOff ()
	{
		this.GetComponent<UnityEngine.Renderer>().enabled = false;
	}
	
	/// <summary>
	/// Replaces only the texture and leaves visibility and alpha as they are. If SysLANGUAGE
	/// matches no code, the texture does not change.
	/// </summary>
	public virtual void Star1 ()
	{
		if ((SysLANGUAGE == "ENG"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.ENG_1;
		}
		;
		if ((SysLANGUAGE == "JPN"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.JPN_1;
		}
		;
		if ((SysLANGUAGE == "CHT"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.CHT_1;
		}
		;
		if ((SysLANGUAGE == "CHS"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.CHS_1;
		}
		;
		if ((SysLANGUAGE == "KOR"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.KOR_1;
		}
		;
		if ((SysLANGUAGE == "DEU"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.DEU_1;
		}
		;
		if ((SysLANGUAGE == "FRA"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.FRA_1;
		}
		;
		if ((SysLANGUAGE == "ESP"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.ESP_1;
		}
		;
		if ((SysLANGUAGE == "POR"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.POR_1;
		}
		;
	}
	
	/// <summary>
	/// Same pattern as Star1, with the suffix-2 texture.
	/// </summary>
	public virtual void Star2 ()
	{
		if ((SysLANGUAGE == "ENG"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.ENG_2;
		}
		;
		if ((SysLANGUAGE == "JPN"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.JPN_2;
		}
		;
		if ((SysLANGUAGE == "CHT"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.CHT_2;
		}
		;
		if ((SysLANGUAGE == "CHS"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.CHS_2;
		}
		;
		if ((SysLANGUAGE == "KOR"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.KOR_2;
		}
		;
		if ((SysLANGUAGE == "DEU"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.DEU_2;
		}
		;
		if ((SysLANGUAGE == "FRA"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.FRA_2;
		}
		;
		if ((SysLANGUAGE == "ESP"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.ESP_2;
		}
		;
		if ((SysLANGUAGE == "POR"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.POR_2;
		}
		;
	}
	
	/// <summary>
	/// Same pattern as Star1, with the suffix-3 texture.
	/// </summary>
	public virtual void Star3 ()
	{
		if ((SysLANGUAGE == "ENG"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.ENG_3;
		}
		;
		if ((SysLANGUAGE == "JPN"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.JPN_3;
		}
		;
		if ((SysLANGUAGE == "CHT"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.CHT_3;
		}
		;
		if ((SysLANGUAGE == "CHS"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.CHS_3;
		}
		;
		if ((SysLANGUAGE == "KOR"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.KOR_3;
		}
		;
		if ((SysLANGUAGE == "DEU"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.DEU_3;
		}
		;
		if ((SysLANGUAGE == "FRA"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.FRA_3;
		}
		;
		if ((SysLANGUAGE == "ESP"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.ESP_3;
		}
		;
		if ((SysLANGUAGE == "POR"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.POR_3;
		}
		;
	}
	
	/// <summary>
	/// Must be run through StartCoroutine, because calling it directly only creates the iterator.
	/// It waits on a nested coroutine from Wait.WaitForSecRealtime(0.05f) before each alpha step:
	/// 0.25, 0.5, 0.75, then 1. That makes four waits, roughly 0.2 seconds in total.
	/// </summary>
	public virtual System.Collections.IEnumerator FadeIn ()
	{
		// The renderer is enabled before the first wait, so it first draws at the material's
		// current alpha. That is 0 if FadeOut ran earlier.
		this.GetComponent<UnityEngine.Renderer>().enabled = true;
		yield return this.StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		// Color is a struct, so the copy has to be edited and then assigned back. Setting color.a
		// alone would leave the material unchanged. Renderer.material is this renderer's own
		// material instance, so the alpha change does not reach other objects that share the
		// asset.
		UnityEngine.Color color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.25f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return this.StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.5f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return this.StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.75f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return this.StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 1f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
	}
	
	/// <summary>
	/// Sets alpha to 0.75 at once, with no wait. It then sets 0.5, 0.25 and 0 after three
	/// 0.05-second waits. No flag stops a FadeIn already running, so two fades run together
	/// overwrite each other's alpha, and the one that writes last decides the result.
	/// </summary>
	public virtual System.Collections.IEnumerator FadeOut ()
	{
		UnityEngine.Color color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.75f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return this.StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.5f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return this.StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.25f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return this.StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		// The renderer is disabled only after alpha reaches 0. A later TextureOn alone would show
		// the object at alpha 0 until a fade raises it.
		this.GetComponent<UnityEngine.Renderer>().enabled = false;
	}
	
	/// <summary>
	/// Swaps in the suffix-4 texture, then fades from 0 to 1 in ten steps of 0.1, one every 0.03
	/// seconds, about 0.3 seconds in all. Unlike FadeIn and FadeOut, it waits with WaitForSeconds,
	/// which follows Time.timeScale. With timeScale at 0 it stays at alpha 0 after the first step.
	/// </summary>
	public virtual System.Collections.IEnumerator BtnOnFadeIn ()
	{
		if ((SysLANGUAGE == "ENG"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.ENG_4;
		}
		;
		if ((SysLANGUAGE == "JPN"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.JPN_4;
		}
		;
		if ((SysLANGUAGE == "CHT"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.CHT_4;
		}
		;
		if ((SysLANGUAGE == "CHS"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.CHS_4;
		}
		;
		if ((SysLANGUAGE == "KOR"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.KOR_4;
		}
		;
		if ((SysLANGUAGE == "DEU"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.DEU_4;
		}
		;
		if ((SysLANGUAGE == "FRA"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.FRA_4;
		}
		;
		if ((SysLANGUAGE == "ESP"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.ESP_4;
		}
		;
		if ((SysLANGUAGE == "POR"))
		{
			this.GetComponent<UnityEngine.Renderer>().material.mainTexture = this.POR_4;
		}
		;
		// Alpha is set to 0 before the renderer is enabled. This keeps the new texture from
		// appearing for a frame at a leftover alpha.
		UnityEngine.Color color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		this.GetComponent<UnityEngine.Renderer>().enabled = true;
		// Each wait is followed by a read-modify-write of the material color that raises alpha by
		// 0.1. The values are fixed, not added to the previous value, so the fade ends at exactly
		// 1 whatever alpha was before.
		yield return new UnityEngine.WaitForSeconds(0.03f);
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.1f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return new UnityEngine.WaitForSeconds(0.03f);
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.2f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return new UnityEngine.WaitForSeconds(0.03f);
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.3f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return new UnityEngine.WaitForSeconds(0.03f);
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.4f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return new UnityEngine.WaitForSeconds(0.03f);
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.5f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return new UnityEngine.WaitForSeconds(0.03f);
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.6f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return new UnityEngine.WaitForSeconds(0.03f);
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.7f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return new UnityEngine.WaitForSeconds(0.03f);
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.8f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return new UnityEngine.WaitForSeconds(0.03f);
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 0.9f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
		yield return new UnityEngine.WaitForSeconds(0.03f);
		color = this.GetComponent<UnityEngine.Renderer>().material.color;
		color.a = 1f;
		this.GetComponent<UnityEngine.Renderer>().material.color = color;
	}
	
	public virtual void Main ()
	{
	}
}
