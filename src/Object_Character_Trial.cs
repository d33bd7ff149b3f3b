using UnityEngine;

public class Object_Character_Trial : MonoBehaviour {
	
	public int CharacterStylePlayerPrefs;
		
	// Use this for initialization
	void Start () {
		// Removes this object only for saved styles 2 and 5. Every other value keeps it.
		CharacterStylePlayerPrefs = PlayerPrefs.GetInt("PlayerStyle");
		if(CharacterStylePlayerPrefs==2){Destroy(this.gameObject);}
		if(CharacterStylePlayerPrefs==5){Destroy(this.gameObject);}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
