using UnityEngine;

[System.Serializable]
public class ObjectTextureiPadFix : MonoBehaviour
{		
	public float iPad_ScaleX;
	public float iPad_ScaleY;
	public float iPad_PositionX;
	public float iPad_PositionY;

   void  Start (){
   
   }

   void  Update (){
   
   //  4/3 = 1.33 ratio - iPhone, iPad
   //  3/2 = 1.5 ratio - iPhone 4 
   
   if (PlayerThemeStarsCollectedDisplay.SysScreenRatio >= 1 && PlayerThemeStarsCollectedDisplay.SysScreenRatio < 1.499) //  run for iPad
   {		
		iPad_Position_Modify();
   }
   
   }
   
   /// <summary>
   /// Only x position and x/y scale are overwritten; iPad_PositionY is never applied. Runs every
   /// frame while the ratio matches.
   /// </summary>
   public void  iPad_Position_Modify (){
   
		//  Grants ability to position prefab background with mesh once internal difference is detected - positions moved to center and scale adjusted for iPad
		
		float myiPad_PositionX = iPad_PositionX;
		Vector3 myPosition = transform.position;
		myPosition.x = myiPad_PositionX;
		transform.position = myPosition;
		
		float myiPad_ScaleX = iPad_ScaleX;
		Vector3 myScaleX = transform.localScale;
		myScaleX.x = myiPad_ScaleX;
		transform.localScale = myScaleX;
		
		float myiPad_ScaleY = iPad_ScaleY;
		Vector3 myScaleY = transform.localScale;
		myScaleY.y = myiPad_ScaleY;
		transform.localScale = myScaleY;
	   
   }
   
   void  Main (){}
}
