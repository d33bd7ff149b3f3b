/*
 * Keeps this object only when the saved PlayerStyle equals Manual_CharacterStyle. Setting the
 * static DestroyMe removes every live instance on the next physics step.
 */
using UnityEngine;

public class Object_Character : MonoBehaviour {

	public int CharacterStylePlayerPrefs;
	public int Manual_CharacterStyle;
	
	[System.NonSerialized]
	public static bool DestroyMe = false;
	
	// Use this for initialization
	void Start () {
		// Statics outlive scene loads, so the flag is cleared here so that new instances are not
		// destroyed at once.
		DestroyMe = false;
		CharacterStylePlayerPrefs = PlayerPrefs.GetInt("PlayerStyle");
		if(CharacterStylePlayerPrefs!=Manual_CharacterStyle){
			Destroy(this.gameObject);	
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void FixedUpdate () {
		if(DestroyMe){
			Destroy(this.gameObject);	
		}
	}
}
