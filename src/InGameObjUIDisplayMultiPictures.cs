/*
 * Shows a localized UI picture. Start reads the Language pref, loads the A-variant texture for
 * that language code, then hides the renderer. Callers later reveal it with TextureOn or a fade
 * coroutine and switch to the B variant with TextureChange. SysLANGUAGE is read only once in Start
 * and reused by TextureChange, so a later change to the pref has no effect until Start runs again.
 */
using UnityEngine;
using System.Collections;

/*
 * Game UI Display Multiple-Language Controller
 * Version: 2013-08-02
 * 
 * - 2013-08-02: Rewrite with Unity 4 standards.
 */

[System.Serializable]
public class InGameObjUIDisplayMultiPictures : MonoBehaviour
{
	public Texture2D ENG_A;
	public Texture2D ENG_B;
	public Texture2D JPN_A;
	public Texture2D JPN_B;
	public Texture2D CHS_A;
	public Texture2D CHS_B;
	public Texture2D CHT_A;
	public Texture2D CHT_B;
	public Texture2D KOR_A;
	public Texture2D KOR_B;
	public Texture2D DEU_A;
	public Texture2D DEU_B;
	public Texture2D FRA_A;
	public Texture2D FRA_B;
	public Texture2D ESP_A;
	public Texture2D ESP_B;
	public Texture2D POR_A;
	public Texture2D POR_B;
	
	public string SysLANGUAGE;
	
	// Use this for initialization
	public virtual void  Start (){
		SysLANGUAGE = PlayerPrefs.GetString("Language");
		
		// There are nine independent checks, one per supported code. If the stored code matches
		// none of them, the material keeps whatever texture it already had.
		if(SysLANGUAGE == "ENG")
		{
			renderer.material.mainTexture = ENG_A;
		}
		
		if(SysLANGUAGE == "JPN")
		{
			renderer.material.mainTexture = JPN_A;
		}
		
		if(SysLANGUAGE == "CHT")
		{
			renderer.material.mainTexture = CHT_A;
		}
		
		if(SysLANGUAGE == "CHS")
		{
			renderer.material.mainTexture = CHS_A;
		}
		
		if(SysLANGUAGE == "KOR")
		{
			renderer.material.mainTexture = KOR_A;
		}
		
		if(SysLANGUAGE == "DEU")
		{
			renderer.material.mainTexture = DEU_A;
		}
		
		if(SysLANGUAGE == "FRA")
		{
			renderer.material.mainTexture = FRA_A;
		}
		
		if(SysLANGUAGE == "ESP")
		{
			renderer.material.mainTexture = ESP_A;
		}
		
		if(SysLANGUAGE == "POR")
		{
			renderer.material.mainTexture = POR_A;
		}
		// The renderer is hidden after the texture is picked, so the picture stays invisible until
		// TextureOn or a fade enables it.
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	}
	
	
	//====================== START OF UI PICTURE CHANGE ==========
	
	public virtual void  TextureChange (){
		// Uses the same code-to-texture mapping as Start but with the B variant; for example,
		// "JPN" switches from JPN_A to JPN_B. It does not touch visibility or alpha.
		if(SysLANGUAGE == "ENG")
		{
			renderer.material.mainTexture = ENG_B;
		}
		
		if(SysLANGUAGE == "JPN")
		{
			renderer.material.mainTexture = JPN_B;
		}
		
		if(SysLANGUAGE == "CHT")
		{
			renderer.material.mainTexture = CHT_B;
		}
		
		if(SysLANGUAGE == "CHS")
		{
			renderer.material.mainTexture = CHS_B;
		}
		
		if(SysLANGUAGE == "KOR")
		{
			renderer.material.mainTexture = KOR_B;
		}
		
		if(SysLANGUAGE == "DEU")
		{
			renderer.material.mainTexture = DEU_B;
		}
		
		if(SysLANGUAGE == "FRA")
		{
			renderer.material.mainTexture = FRA_B;
		}
		
		if(SysLANGUAGE == "ESP")
		{
			renderer.material.mainTexture = ESP_B;
		}
		
		if(SysLANGUAGE == "POR")
		{
			renderer.material.mainTexture = POR_B;
		}
	}
	
	
	public virtual void  TextureOn (){
		renderer.enabled = true;
	}
	
	public virtual void  TextureOff (){
		renderer.enabled = false;
	}
	
	//====================== END OF UI PICTURE CHANGE ==========
	
	public virtual void  Opacity0 (){
		SetAlpha(0f);
	}
	
	public virtual void  Opacity20 (){
		SetAlpha(0.2f);
	}
	
	public virtual void  Opacity50 (){
		SetAlpha(0.5f);
	}
	
				
	/// <summary>
	/// Enables the renderer and steps alpha through 0.1 and 0.3, stopping at half opacity, 0.5.
	/// FadeInStyleB does the same but stops at 0.3.
	/// </summary>
	public virtual IEnumerator  FadeInStyleA (){
		SetAlpha(0f);
		renderer.enabled = true;
		SetAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		SetAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
        SetAlpha(0.5f);
        yield break;
	}
	
	
	public virtual IEnumerator  FadeInStyleB (){
		SetAlpha(0f);
		renderer.enabled = true;
		SetAlpha(0.1f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
		SetAlpha(0.3f);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
        yield break;
	}
	
	/// <summary>
	/// Color is a struct, so the modified copy is written back. The change lands on this renderer's
	/// own material instance.
	/// </summary>
	private void  SetAlpha (float alpha){
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
	
	public virtual void  Main (){
	}
}
