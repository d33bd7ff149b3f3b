/*
 * Each frame shows the locked or unlocked texture on this renderer, based on the saved integer
 * stored under the key named in TargetPassCheckLevel.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuLevelSectionCheck : MonoBehaviour
{
	public Texture2D SectionLock;
	public Texture2D SectionUnlocked;
	
	public int SectionPassCheck;
	
	public string TargetPassCheckLevel;
	
	public virtual void  Start (){}
	
	public virtual void  Update ()
	{
		// A missing key reads as 0 and shows the lock. Any value other than 0 or 1 leaves the
		// current texture in place.
		SectionPassCheck = PlayerPrefs.GetInt(TargetPassCheckLevel);
		if(SectionPassCheck==0)
		this.renderer.material.mainTexture = SectionLock;
		if(SectionPassCheck==1)
		this.renderer.material.mainTexture = SectionUnlocked;
	}
	
	public virtual void  Main (){}

}
