/*
 * Acts as a level button. Each frame it shows LvNormal, and it loads the scene named in
 * ChangeLevel when an active touch hits its GUITexture or the object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class MenuLoadLevel : MonoBehaviour 
{
	public Texture2D LvNormal;
	public Texture2D LvLocked;
	public string ChangeLevel;
	
	public MenuLoadLevel()
	{
		// Starts empty until a scene name is set in the Inspector.
		ChangeLevel = string.Empty;
	}
	
	virtual public void Start ()
	{
		
	}
	
	virtual public void Update () 
	{	
			guiTexture.texture = LvNormal;
			
			int fingers = 0;
			
			foreach (Touch touch in Input.touches)
			{
				// Ended and Canceled touches are skipped, so a finger that has just lifted is not
				// counted.
				if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
				{
					if(guiTexture.HitTest(touch.position)){fingers++;}
						
				}
				
			}
			
			if (fingers > 0) 
			{
				Application.LoadLevel(ChangeLevel);
			}	
	}	
	
	virtual public void OnMouseDown () 
	{
			print("Test");
			Application.LoadLevel(ChangeLevel);
	}

	virtual public void Main () {}
}
