/*
 * Sets this object's texture from PlayerPrefs values only when Main is called, since Start and
 * Update are empty.
 */
using UnityEngine;

//  Texture changes based on player stars collected

[System.Serializable]
public class ObjectTexture_Stars : MonoBehaviour
{
	public string PlayerPrefsLevelSum;
	public int DisplayStarsNumber;
	public int UnlockAllLevels;
	
	public Texture2D Locked;
	public Texture2D Unlocked;
	public Texture2D Stars1;
	public Texture2D Stars2;
	public Texture2D Stars3;
	
	public int LevelPassCheck;
	public string LevelPassCheckName;
	/// <summary>
	/// 0 uses the star count as is; 1 also needs PlayerPrefsLevel.StarCollected to be at least 6
	/// before any texture is set.
	/// </summary>
	public int UnlockStarsReqiurement;
   
   void  Start (){
   
   }

   void  Update ()
   
   {
   }
   
   public void  Main (){
   
		UnlockAllLevels = PlayerPrefs.GetInt("UnlockAllLevels");
		DisplayStarsNumber = PlayerPrefs.GetInt(PlayerPrefsLevelSum);
		LevelPassCheck = PlayerPrefs.GetInt(LevelPassCheckName);
		
		// The ifs run in order and later ones overwrite earlier ones: with a pass flag of 1 and 2
		// stars, Unlocked is set and then replaced by Stars2. With 0 stars and no pass flag, the
		// texture is left alone.
		if (UnlockAllLevels == 0 && UnlockStarsReqiurement == 0)
		{
			if (LevelPassCheck == 1)
			{
				renderer.material.mainTexture = Unlocked;
		    }
		    
			if (DisplayStarsNumber == 1)
			{
				renderer.material.mainTexture = Stars1;
		    }
		    
			if (DisplayStarsNumber == 2)
			{
				renderer.material.mainTexture = Stars2;
		    }
		    
			if (DisplayStarsNumber == 3)
			{
				renderer.material.mainTexture = Stars3;
		    }
		}
		
		// This is the same choice gated on six or more collected stars; with 5, nothing is set.
		if (UnlockAllLevels == 0 && UnlockStarsReqiurement == 1 && PlayerPrefsLevel.StarCollected >= 6)
		{
			if (LevelPassCheck == 1)
			{
				renderer.material.mainTexture = Unlocked;
		    }
		    
			if (DisplayStarsNumber == 1)
			{
				renderer.material.mainTexture = Stars1;
		    }
		    
			if (DisplayStarsNumber == 2)
			{
				renderer.material.mainTexture = Stars2;
		    }
		    
			if (DisplayStarsNumber == 3)
			{
				renderer.material.mainTexture = Stars3;
		    }
		}
		
		// Here the pass flag is ignored and 0 stars shows Unlocked; negative counts or counts
		// above 3 set nothing.
		if (UnlockAllLevels == 1)
		{
			
			if (DisplayStarsNumber == 0)
			{
				renderer.material.mainTexture = Unlocked;
		    }
		    
			if (DisplayStarsNumber == 1)
			{
				renderer.material.mainTexture = Stars1;
		    }
		    
			if (DisplayStarsNumber == 2)
			{
				renderer.material.mainTexture = Stars2;
		    }
		    
			if (DisplayStarsNumber == 3)
			{
				renderer.material.mainTexture = Stars3;
		    }
		}
   
   }
}
