/*
 * Chooses the ball's texture at start from the saved PlayerStyle, or destroys the ball for styles
 * 2 and 5.
 */
using UnityEngine;

public class Object_Character_Ball : MonoBehaviour {
	
	public int CharacterStylePlayerPrefs;
	
	public Texture2D Style01;
	public Texture2D Style02;
	public Texture2D Style03;
	public Texture2D Style04;
	public Texture2D Style05;
	public Texture2D Style06;
	public Texture2D Style07;
	public Texture2D Style08;
		
	// Use this for initialization
	void Start () {
		// GetInt returns 0 when the key is missing, so no case matches and the material keeps its
		// current texture. Values above 5 fall through the same way.
		CharacterStylePlayerPrefs = PlayerPrefs.GetInt("PlayerStyle");
		if(CharacterStylePlayerPrefs==1){renderer.material.mainTexture = Style01;}
		if(CharacterStylePlayerPrefs==2){Destroy(this.gameObject);}
		if(CharacterStylePlayerPrefs==3){renderer.material.mainTexture = Style03;}
		if(CharacterStylePlayerPrefs==4){renderer.material.mainTexture = Style04;}
		if(CharacterStylePlayerPrefs==5){Destroy(this.gameObject);}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
