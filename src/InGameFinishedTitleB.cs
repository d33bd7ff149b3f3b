/*
 * Shows a title image on this object's renderer, picked by the stored language code, and fades it
 * in and out by changing the material's alpha. Start reads the "Language" preference, hides the
 * renderer and applies that language's index-0 texture. Star1, Star2, Star3 and BtnOnFadeIn then
 * swap in the index 1 to 4 textures for the same code, so Start must run first to set SysLANGUAGE.
 * FadeIn and FadeOut step alpha in quarters using the Wait helper, while BtnOnFadeIn steps it in
 * tenths with WaitForSeconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class InGameFinishedTitleB : MonoBehaviour
{
	public Texture2D GamePaused;
	public Texture2D Star01;
	public Texture2D Star02;
	public Texture2D Star03;
	public Texture2D GameOver;
	
	/// <summary>
	/// Each language has five textures with suffixes 0 to 4: Start uses 0, Star1 to Star3 use 1 to
	/// 3, and BtnOnFadeIn uses 4.
	/// </summary>
	public Texture2D ENG_0;
	public Texture2D ENG_1;
	public Texture2D ENG_2;
	public Texture2D ENG_3;
	public Texture2D ENG_4;

	public Texture2D JPN_0;
	public Texture2D JPN_1;
	public Texture2D JPN_2;
	public Texture2D JPN_3;
	public Texture2D JPN_4;

	public Texture2D CHS_0;
	public Texture2D CHS_1;
	public Texture2D CHS_2;
	public Texture2D CHS_3;
	public Texture2D CHS_4;

	public Texture2D CHT_0;
	public Texture2D CHT_1;
	public Texture2D CHT_2;
	public Texture2D CHT_3;
	public Texture2D CHT_4;

	public Texture2D KOR_0;
	public Texture2D KOR_1;
	public Texture2D KOR_2;
	public Texture2D KOR_3;
	public Texture2D KOR_4;

	public Texture2D DEU_0;
	public Texture2D DEU_1;
	public Texture2D DEU_2;
	public Texture2D DEU_3;
	public Texture2D DEU_4;

	public Texture2D FRA_0;
	public Texture2D FRA_1;
	public Texture2D FRA_2;
	public Texture2D FRA_3;
	public Texture2D FRA_4;

	public Texture2D ESP_0;
	public Texture2D ESP_1;
	public Texture2D ESP_2;
	public Texture2D ESP_3;
	public Texture2D ESP_4;

	public Texture2D POR_0;
	public Texture2D POR_1;
	public Texture2D POR_2;
	public Texture2D POR_3;
	public Texture2D POR_4;

	/// <summary>
	/// Compared case-sensitively against nine three-letter codes. A missing PlayerPrefs key gives a
	/// value that matches none of them, so no texture is swapped.
	/// </summary>
	public string SysLANGUAGE;

	public virtual void Start()
	{
		SysLANGUAGE = PlayerPrefs.GetString("Language");	
		// Stays hidden until TextureOn, FadeIn or BtnOnFadeIn enables it.
		renderer.enabled = false;

		// These are separate ifs rather than else-ifs, but the codes are distinct, so at most one
		// assigns. If none matches, the material keeps the texture it already has.
		if (SysLANGUAGE == "ENG") renderer.material.mainTexture = ENG_0;
		if (SysLANGUAGE == "JPN") renderer.material.mainTexture = JPN_0;
		if (SysLANGUAGE == "CHT") renderer.material.mainTexture = CHT_0;
		if (SysLANGUAGE == "CHS") renderer.material.mainTexture = CHS_0;
		if (SysLANGUAGE == "KOR") renderer.material.mainTexture = KOR_0;
		if (SysLANGUAGE == "DEU") renderer.material.mainTexture = DEU_0;
		if (SysLANGUAGE == "FRA") renderer.material.mainTexture = FRA_0;
		if (SysLANGUAGE == "ESP") renderer.material.mainTexture = ESP_0;
		if (SysLANGUAGE == "POR") renderer.material.mainTexture = POR_0;
		
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Only toggles visibility and leaves alpha at whatever the last fade set.
	/// </summary>
	public virtual void TextureOn()
	{
		renderer.enabled = true;
	}
	public virtual void TextureOff()
	{
		renderer.enabled = false;
	}

	/// <summary>
	/// Swaps the texture only, leaving visibility and alpha unchanged.
	/// </summary>
	public virtual void Star1()
	{
		if (SysLANGUAGE == "ENG") renderer.material.mainTexture = ENG_1;
		if (SysLANGUAGE == "JPN") renderer.material.mainTexture = JPN_1;
		if (SysLANGUAGE == "CHT") renderer.material.mainTexture = CHT_1;
		if (SysLANGUAGE == "CHS") renderer.material.mainTexture = CHS_1;
		if (SysLANGUAGE == "KOR") renderer.material.mainTexture = KOR_1;
		if (SysLANGUAGE == "DEU") renderer.material.mainTexture = DEU_1;
		if (SysLANGUAGE == "FRA") renderer.material.mainTexture = FRA_1;
		if (SysLANGUAGE == "ESP") renderer.material.mainTexture = ESP_1;
		if (SysLANGUAGE == "POR") renderer.material.mainTexture = POR_1;
	}
	public virtual void Star2()
	{
		if (SysLANGUAGE == "ENG") renderer.material.mainTexture = ENG_2;
		if (SysLANGUAGE == "JPN") renderer.material.mainTexture = JPN_2;
		if (SysLANGUAGE == "CHT") renderer.material.mainTexture = CHT_2;
		if (SysLANGUAGE == "CHS") renderer.material.mainTexture = CHS_2;
		if (SysLANGUAGE == "KOR") renderer.material.mainTexture = KOR_2;
		if (SysLANGUAGE == "DEU") renderer.material.mainTexture = DEU_2;
		if (SysLANGUAGE == "FRA") renderer.material.mainTexture = FRA_2;
		if (SysLANGUAGE == "ESP") renderer.material.mainTexture = ESP_2;
		if (SysLANGUAGE == "POR") renderer.material.mainTexture = POR_2;
	}
	public virtual void Star3()
	{
		if (SysLANGUAGE == "ENG") renderer.material.mainTexture = ENG_3;
		if (SysLANGUAGE == "JPN") renderer.material.mainTexture = JPN_3;
		if (SysLANGUAGE == "CHT") renderer.material.mainTexture = CHT_3;
		if (SysLANGUAGE == "CHS") renderer.material.mainTexture = CHS_3;
		if (SysLANGUAGE == "KOR") renderer.material.mainTexture = KOR_3;
		if (SysLANGUAGE == "DEU") renderer.material.mainTexture = DEU_3;
		if (SysLANGUAGE == "FRA") renderer.material.mainTexture = FRA_3;
		if (SysLANGUAGE == "ESP") renderer.material.mainTexture = ESP_3;
		if (SysLANGUAGE == "POR") renderer.material.mainTexture = POR_3;
	}

	/// <summary>
	/// Enables the renderer before any alpha is set, so during the first wait it shows at its
	/// current alpha, which is 0 after a FadeOut. It then sets 0.25, 0.5, 0.75 and 1, with a 0.05
	/// wait before each step.
	/// </summary>
	public virtual IEnumerator FadeIn()
	{
		renderer.enabled = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		float a = 0.25f;
		// Color is a struct, so the modified copy must be assigned back to material.color or the
		// alpha change is lost. Reading renderer.material gives this renderer its own material
		// instance, so other objects sharing the asset are not faded.
		Color t = renderer.material.color; 
		t.a = a; 
		renderer.material.color = t;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		float b = 0.5f; 
		Color x = renderer.material.color; 
		x.a = b; 
		renderer.material.color = x;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		float c = 0.75f; 
		Color y = renderer.material.color; 
		y.a = c; 
		renderer.material.color = y;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		float d = 1f; 
		Color z = renderer.material.color; 
		z.a = d; 
		renderer.material.color = z;
	}
	
	/// <summary>
	/// Sets 0.75 at once, with no wait, then 0.5, 0.25 and 0 after 0.05 waits. That makes three
	/// waits, not the four in FadeIn.
	/// </summary>
	public virtual IEnumerator FadeOut()
	{
		float a = 0.75f; 
		Color t = renderer.material.color; 
		t.a = a; 
		renderer.material.color = t;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		float b = 0.5f; 
		Color x = renderer.material.color; 
		x.a = b; 
		renderer.material.color = x;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		float c = 0.25f; 
		Color y = renderer.material.color; 
		y.a = c; 
		renderer.material.color = y;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		float d = 0f; 
		Color z = renderer.material.color; 
		z.a = d; 
		renderer.material.color = z;
		// Hides the renderer after alpha reaches 0, so TextureOn or a fade-in is needed to show it
		// again.
		renderer.enabled = false;
	}

	/// <summary>
	/// Switches to the language's index-4 texture and fades it from 0 to 1 in ten 0.1 steps. For
	/// example, after five waits of 0.03 s the alpha is 0.5, and the full fade takes about 0.3 s.
	/// </summary>
	public virtual IEnumerator BtnOnFadeIn()
	{
		if (SysLANGUAGE == "ENG") renderer.material.mainTexture = ENG_4;
		if (SysLANGUAGE == "JPN") renderer.material.mainTexture = JPN_4;
		if (SysLANGUAGE == "CHT") renderer.material.mainTexture = CHT_4;
		if (SysLANGUAGE == "CHS") renderer.material.mainTexture = CHS_4;
		if (SysLANGUAGE == "KOR") renderer.material.mainTexture = KOR_4;
		if (SysLANGUAGE == "DEU") renderer.material.mainTexture = DEU_4;
		if (SysLANGUAGE == "FRA") renderer.material.mainTexture = FRA_4;
		if (SysLANGUAGE == "ESP") renderer.material.mainTexture = ESP_4;
		if (SysLANGUAGE == "POR") renderer.material.mainTexture = POR_4;

		// Alpha is zeroed before the renderer is enabled on the next steps, so the new texture
		// never flashes at a leftover alpha.
		float a	= 0;
		Color t	= renderer.material.color; 
		t.a	= a; 
		renderer.material.color = t;
		renderer.enabled	= true;

		// WaitForSeconds uses scaled game time, unlike the Wait helper in the other fades. While
		// Time.timeScale is 0 this fade does not advance.
		yield return new WaitForSeconds (0.03f);
		a	= 0.1f; 
		t	= renderer.material.color; 
		t.a	= a; 
		renderer.material.color = t;
		
		yield return new WaitForSeconds (0.03f);
		a	= 0.2f; 
		t	= renderer.material.color; 
		t.a	= a; 
		renderer.material.color = t;
		
		yield return new WaitForSeconds (0.03f);
		a	= 0.3f; 
		t	= renderer.material.color; 
		t.a	= a; 
		renderer.material.color = t;
		
		yield return new WaitForSeconds (0.03f);
		a	= 0.4f; 
		t	= renderer.material.color; 
		t.a	= a; 
		renderer.material.color = t;
		
		yield return new WaitForSeconds (0.03f);
		a	= 0.5f; 
		t	= renderer.material.color; 
		t.a	= a; 
		renderer.material.color = t;
		
		yield return new WaitForSeconds (0.03f);
		a	= 0.6f; 
		t	= renderer.material.color; 
		t.a	= a; 
		renderer.material.color = t;
		
		yield return new WaitForSeconds (0.03f);
		a	= 0.7f; 
		t	= renderer.material.color; 
		t.a	= a; 
		renderer.material.color = t;
		
		yield return new WaitForSeconds (0.03f);
		a	= 0.8f; 
		t	= renderer.material.color; 
		t.a	= a; 
		renderer.material.color = t;
		
		yield return new WaitForSeconds (0.03f);
		a	= 0.9f; 
		t	= renderer.material.color; 
		t.a	= a; 
		renderer.material.color = t;
		
		yield return new WaitForSeconds (0.03f);
		a	= 1f; 
		t	= renderer.material.color; 
		t.a	= a; 
		renderer.material.color = t;
	}

	public virtual void Main()
	{
	}
}
