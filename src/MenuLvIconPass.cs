/*
 * Shows LVLocked at Start, then each frame reads the PlayerPrefs int named by
 * TargetPlayerPrefsPreviousPassedLevel and switches to LVUnlock when that value is 1.
 */
using UnityEngine;

[System.Serializable]
public class MenuLvIconPass : MonoBehaviour 
{
	public int LvPassed;
	public Texture2D LVUnlock;
	public Texture2D LVLocked;
	public string TargetPlayerPrefsPreviousPassedLevel;
	
	virtual public void Start () 
	{ 
			guiTexture.texture=LVLocked;
	}
	
	virtual public void Update () 
	{
			// GetInt returns 0 for a missing key, so an unset key keeps the locked texture.
			LvPassed = PlayerPrefs.GetInt(TargetPlayerPrefsPreviousPassedLevel);
		
			if(LvPassed ==1)
			{
				guiTexture.texture=LVUnlock;
			}
	}

	virtual public void Main () {}
}
