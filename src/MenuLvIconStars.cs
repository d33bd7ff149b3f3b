/*
 * Each frame, reads the PlayerPrefs int named by TargetPlayerPrefsLvSum and shows the matching
 * texture, Star0 to Star3.
 */
using UnityEngine;

[System.Serializable]
public class MenuLvIconStars : MonoBehaviour 
{
	public int StarsNumber;
	public string TargetPlayerPrefsLvSum;
	public Texture2D Star0;
	public Texture2D Star1;
	public Texture2D Star2;
	public Texture2D Star3;
	
	virtual public void Start () 
	{ 
		guiTexture.texture=Star0;
	}
	
	virtual public void Update () 
	{
			// A missing key reads as 0 and shows Star0. A value above 3 or below 0 matches no
			// branch, so the texture set last stays.
			StarsNumber = PlayerPrefs.GetInt(TargetPlayerPrefsLvSum);
			
			if(StarsNumber == 0)
			{
				guiTexture.texture=Star0;
			}
			if(StarsNumber == 1)
			{
				guiTexture.texture=Star1;
			}
			if(StarsNumber == 2)
			{
				guiTexture.texture=Star2;
			}
			if(StarsNumber == 3)
			{
				guiTexture.texture=Star3;
			}
	}

	virtual public void Main () {}
	
}
