using UnityEngine;

public class GuiTextureHalfAlpha : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	// Color is a struct, so it must be copied, edited and assigned back.
	Color Test = guiTexture.color;
	Test.a = 0.5f;
	guiTexture.color = Test;
	}
	
	// Update is called once per frame
	//Update
	void Update () {
	}
}
