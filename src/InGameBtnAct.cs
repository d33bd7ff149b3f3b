using UnityEngine;

/// <summary>
/// Picks one of four textures by the shared static InGameBtnStyle; values other than 1 to 4 leave
/// the texture unchanged.
/// </summary>
public class InGameBtnAct : MonoBehaviour {
		
		//Choose Texture
		public Texture2D BtnStyle01;
		public Texture2D BtnStyle02;
		public Texture2D BtnStyle03;
		public Texture2D BtnStyle04;
		
		/// <summary>
		/// Static and float, so one change restyles every button and is compared by exact equality.
		/// </summary>
		public static float InGameBtnStyle = 1;
		
		//Start
		void Start () {
		}
		
		// Update is called once per frame
		//Update
		void Update () {
			
			//Style 01
			if(InGameBtnStyle == 1){
				guiTexture.texture = BtnStyle01;
			}
			
			//Style 02
			if(InGameBtnStyle == 2){
				guiTexture.texture = BtnStyle02;
				}
			
			//Style 03
			if(InGameBtnStyle == 3){
				guiTexture.texture = BtnStyle03;
				}
			
			//Style 04
			if(InGameBtnStyle == 4){
				guiTexture.texture = BtnStyle04;
				}
		}
}
