/*
 * Sets this object's material texture from the "Language" string saved in PlayerPrefs, choosing
 * between a plain set and a _Mod set of nine textures. Start caches the code in SysLANGUAGE and
 * applies the plain texture. Btn_Mod_FCN later swaps in the matching _Mod texture, so it depends
 * on Start having run first.
 */
using UnityEngine;

[System.Serializable]
public class PopUpMessageBTN_MultiLanguage : MonoBehaviour {
	
	
	
	public Texture2D ENG;
	public Texture2D JPN;
	public Texture2D CHS;
	public Texture2D CHT;
	public Texture2D KOR;
	public Texture2D DEU;
	
	public Texture2D FRA;
	public Texture2D ESP;
	public Texture2D POR;
	
	public bool DivisionLine;
	
	public Texture2D ENG_Mod;
	public Texture2D JPN_Mod;
	public Texture2D CHS_Mod;
	public Texture2D CHT_Mod;
	public Texture2D KOR_Mod;
	public Texture2D DEU_Mod;
	
	public Texture2D FRA_Mod;
	public Texture2D ESP_Mod;
	public Texture2D POR_Mod;
	
   public string SysLANGUAGE;
	
	
	
	// Use this for initialization
	public virtual void Start () 
	{
	// A code matching none of the nine tests, including an empty or unset value, leaves the
	// material's texture unchanged.
	SysLANGUAGE = PlayerPrefs.GetString("Language");

       
		if (SysLANGUAGE == "ENG")
		renderer.material.mainTexture = ENG;
			
		if (SysLANGUAGE == "JPN")
		renderer.material.mainTexture = JPN;
		
		if (SysLANGUAGE == "CHT")
		renderer.material.mainTexture = CHT;
		
		if (SysLANGUAGE == "CHS")
		renderer.material.mainTexture = CHS;
		
		if (SysLANGUAGE == "KOR")
		renderer.material.mainTexture = KOR;
		
		if (SysLANGUAGE == "DEU")
		renderer.material.mainTexture = DEU;
		
		if (SysLANGUAGE == "FRA")
		renderer.material.mainTexture = FRA;
		
		if (SysLANGUAGE == "ESP")
		renderer.material.mainTexture = ESP;
		
		if (SysLANGUAGE == "POR")
		renderer.material.mainTexture = POR;
    
    }
	
	// Update is called once per frame
	public virtual void Update () {

	}
	
	
	/// <summary>
	/// Reads the SysLANGUAGE cached in Start rather than PlayerPrefs, so a language change saved
	/// after Start is not picked up here; an unmatched code again leaves the texture as it was.
	/// </summary>
	public virtual void Btn_Mod_FCN()
	{
    print ("Replace Pop Message Successfuly");

       
		if (SysLANGUAGE == "ENG")
		renderer.material.mainTexture = ENG_Mod;
			
		if (SysLANGUAGE == "JPN")
		renderer.material.mainTexture = JPN_Mod;
		
		if (SysLANGUAGE == "CHT")
		renderer.material.mainTexture = CHT_Mod;
		
		if (SysLANGUAGE == "CHS")
		renderer.material.mainTexture = CHS_Mod;
		
		if (SysLANGUAGE == "KOR")
		renderer.material.mainTexture = KOR_Mod;
		
		if (SysLANGUAGE == "DEU")
		renderer.material.mainTexture = DEU_Mod;
		
		if (SysLANGUAGE == "FRA")
		renderer.material.mainTexture = FRA_Mod;
		
		if (SysLANGUAGE == "ESP")
		renderer.material.mainTexture = ESP_Mod;
		
		if (SysLANGUAGE == "POR")
		renderer.material.mainTexture = POR_Mod;
		
		
	}
	
	public virtual void Main () {}
}
