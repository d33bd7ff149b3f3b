/*
 * Each frame, switches this object's texture to LevelUnlocked when PlayerPrefs holds 1 under
 * TargetPlayerPrefsLevelName or under "UnlockAllLevels"; the texture is never set back here.
 */
using UnityEngine;

[System.Serializable]
public class ObjectTexture_Level : MonoBehaviour
{
	public Texture2D LevelUnlocked;
	public int LevelUnlockCheck;
	public string TargetPlayerPrefsLevelName;
	public int UnlockAllLevels;
   
   void  Start (){
   
   }

   void  Update (){
   
	 LevelUnlockCheck = PlayerPrefs.GetInt(TargetPlayerPrefsLevelName);
	 UnlockAllLevels = PlayerPrefs.GetInt("UnlockAllLevels");
	 
	   if (LevelUnlockCheck == 1 || UnlockAllLevels ==1)
       {
           renderer.material.mainTexture = LevelUnlocked;
       }
   
   }
   
   void Main (){}
}
