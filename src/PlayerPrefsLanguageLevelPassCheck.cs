/*
 * Each frame sets this renderer's texture from the inspector value Test: Lock when Test is below
 * 54, Unlock at 54 or above.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerPrefsLanguageLevelPassCheck : MonoBehaviour
{
	public string Language;
	public Texture2D Lock;
	public Texture2D Unlock;
	
	public int Test;
	
	public virtual void  Start (){}
	
	
	public virtual void  Update ()
	{
		Language = PlayerPrefs.GetString("Language");
		if(Test <= 54)
		this.renderer.material.mainTexture = Lock;
		// At exactly 54 both conditions hold, and this later assignment wins, so 54 shows Unlock.
		if(Test >= 54)
		this.renderer.material.mainTexture = Unlock;
		
		}

	public virtual void  Main (){}
}
