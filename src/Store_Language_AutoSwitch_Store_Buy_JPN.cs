/*
 * Keeps this object only when the saved language is JPN, showing JPN_Text; ENG, CHS and CHT
 * destroy it, and any other value leaves it with its current texture.
 */
using UnityEngine;
public class Store_Language_AutoSwitch_Store_Buy_JPN : MonoBehaviour {
	public Texture2D ENG_Text;
	public Texture2D JPN_Text;
	public Texture2D CHS_Text;
	public Texture2D CHT_Text;
	
	public string SysLANGUAGE;
	
	// Use this for initialization
	void Start () {	
		SysLANGUAGE = PlayerPrefs.GetString ("Language");
		if (SysLANGUAGE == "ENG") {	Destroy (gameObject);	}
		if (SysLANGUAGE == "JPN") {	renderer.material.mainTexture = JPN_Text;	}
		if (SysLANGUAGE == "CHS") {	Destroy (gameObject);	}
		if (SysLANGUAGE == "CHT") {	Destroy (gameObject);	}
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
