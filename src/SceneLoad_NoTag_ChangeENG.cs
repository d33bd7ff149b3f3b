/*
 * Cycles the saved "Language" preference through ENG, JPN, CHS, CHT and back to ENG on each click,
 * and shows the matching icon on this object's renderer. Start reads the stored code and picks the
 * icon. OnMouseDown reads it again, resets DoubleCrystalsPrefs to 0, and hands off to the switch
 * method for the current code, which saves the next code and its icon. A stored value outside the
 * four codes leaves the texture as it is, and a click then only resets DoubleCrystalsPrefs.
 */
using UnityEngine;

[System.Serializable]
public partial class SceneLoad_NoTag_ChangeENG : MonoBehaviour {
	
	// Change Buttion Icon
	public Texture2D ICON_ENG;
	public Texture2D ICON_JPN;
	public Texture2D ICON_CHS;
	public Texture2D ICON_CHT;
	
	public string SysLANGUAGE;
	
	public virtual void Start () {
		SysLANGUAGE = PlayerPrefs.GetString("Language");
		if (SysLANGUAGE == "ENG") 
			renderer.material.mainTexture = ICON_ENG;
		else if (SysLANGUAGE == "JPN")
			renderer.material.mainTexture = ICON_JPN;
		else if (SysLANGUAGE == "CHS")
			renderer.material.mainTexture = ICON_CHS;
		else if (SysLANGUAGE == "CHT")
			renderer.material.mainTexture = ICON_CHT;
	}
	
	public virtual void Update () {
	}
	
	public virtual void OnMouseDown () {
		// The switch methods save the new code but never update this field, so it must be read
		// again here; otherwise a second click would repeat the switch chosen from the value read
		// in Start.
		SysLANGUAGE = PlayerPrefs.GetString("Language");
		PlayerPrefs.SetInt("DoubleCrystalsPrefs", 0);
		if (SysLANGUAGE == "ENG") 
			ENG_Switch();
		else if (SysLANGUAGE == "JPN")
			JPN_Switch();
		else if (SysLANGUAGE == "CHS")
			CHS_Switch();
		else if (SysLANGUAGE == "CHT")
			CHT_Switch();
	}
	
	/// <summary>
	/// Named after the current language, not the target: a stored "ENG" comes here and becomes
	/// "JPN" with the JPN icon.
	/// </summary>
	public virtual void ENG_Switch () {
		renderer.material.mainTexture = ICON_JPN;
		PlayerPrefs.SetString("Language", "JPN");
		print ("Language is set to JPN");
	}
	
	public virtual void JPN_Switch () {
		renderer.material.mainTexture = ICON_CHS;
		PlayerPrefs.SetString("Language", "CHS");
		print ("Language is set to CHS");
	}
	
		public virtual void CHS_Switch () {
		renderer.material.mainTexture = ICON_CHT;
		PlayerPrefs.SetString("Language", "CHT");
		print ("Language is set to CHT");
	}
	
	
		public virtual void CHT_Switch () {
		renderer.material.mainTexture = ICON_ENG;
		PlayerPrefs.SetString("Language", "ENG");
		print ("Language is set to ENG");
	}
}
