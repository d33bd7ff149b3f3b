/*
 * Right-hand button art switcher: each frame BtnTOG 1, 2 or 3 selects the normal, touched or gray
 * texture, with alpha 0.5, 0.5 or 0.35.
 */
using UnityEngine;

public class BtnGui_Right : MonoBehaviour 
{
	public  Texture2D NormalBtn; 
	public  Texture2D TouchBtn; 
	public  Texture2D GrayBtn; 
	/// <summary>
	/// Btn960_Right and PowerUpTouchControl write 2 here while their button is held; the art stays
	/// as chosen until another value from 1 to 3 is written.
	/// </summary>
	static public int BtnTOG;
	
	void Start () 
	{
		guiTexture.texture = NormalBtn;
	}
	
	void Update () 
	{
		///////////////////////////
		//  Btn Normal Setting   //
		///////////////////////////
		if(BtnTOG == 1)
		{
			float TempN = 0.5f;
			Color TempColor = guiTexture.color;
			TempColor.a = TempN;
			guiTexture.color = TempColor;
			guiTexture.texture = NormalBtn;
	   }
		///////////////////////////
		//  Btn Touch Setting    //
		///////////////////////////
		if(BtnTOG == 2)
		{
			float TempN = 0.5f;
			Color TempColor = guiTexture.color;
			TempColor.a = TempN;
			guiTexture.color = TempColor;
            guiTexture.texture = TouchBtn;
		}
		///////////////////////////
		//  Btn Gray Setting     //
		///////////////////////////
		if(BtnTOG == 3)
		{
			float TempN = 0.35f;
			Color TempColor = guiTexture.color;
			TempColor.a = TempN;
			guiTexture.color = TempColor;
			guiTexture.texture = GrayBtn;
	   }

	}
	
}
