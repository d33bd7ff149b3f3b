/*
 * Picks this object's texture once, at Start, from the saved "Language" code; any code other than
 * ENG, JPN, CHS or CHT, including an unset key, keeps the material's existing texture.
 */
using UnityEngine;
public class Store_Language_AutoSwitch : MonoBehaviour {
	public Texture2D ENG_Text;
	public Texture2D JPN_Text;
	public Texture2D CHS_Text;
	public Texture2D CHT_Text;

	public string SysLANGUAGE;

	
	// Use this for initialization
	void Start () {	
		SysLANGUAGE = PlayerPrefs.GetString ("Language");
		if (SysLANGUAGE == "ENG") {	renderer.material.mainTexture = ENG_Text;	}
		if (SysLANGUAGE == "JPN") {	renderer.material.mainTexture = JPN_Text;	}
		if (SysLANGUAGE == "CHS") {	renderer.material.mainTexture = CHS_Text;	}
		if (SysLANGUAGE == "CHT") {	renderer.material.mainTexture = CHT_Text;	}
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
