using UnityEngine;

/// <summary>
/// Shows the arrow once each time the shared TutorialCode matches this arrow's code.
/// </summary>
public class Tutorial_Arrow : MonoBehaviour {

		//Target Animation PopUp Tag
	    public bool RunOnceTGL;
		public int TutorialCode;
		//Start Scripts
		void Start () {
			//Hide Arrow, Only Activate When Player Enters Trigger
			renderer.enabled = false;
		}
		
		
	 
	 		//Update Animation Per Frame!
			void Update () 
			{
					//Pop Up Animation
					if(InGameCalibration.TutorialCode == TutorialCode && !RunOnceTGL){
						// RunOnceTGL stops the pop animation restarting every frame while the code
						// stays matched.
						PopUpArrow();
					}
			
			
					//Cube Out of Trigger Area
					if(InGameCalibration.TutorialCode != TutorialCode){
						//Hide Arrow
						renderer.enabled = false;
						// Clearing the flag lets the arrow pop again the next time the code
						// matches.
						RunOnceTGL = false;
						
					}//End If Logic
				
			}
			//Pop Up Arrow Animation
						public void PopUpArrow(){
						
						//Turn Renderer On
						renderer.enabled = true;
						
						//Play PopUp Animation
						animation.Play("PopAnimation");
						
						//Avoid Repeating PopUp Arrow Actioning!
						RunOnceTGL = true;
						
			}//End Method

}//End Class
