/*
 * Each frame, places this object at the iPhone5 coordinates when Screen.width is over 960, and at
 * the iPhone4 coordinates when it is exactly 960. Narrower screens keep their current position.
 */
using UnityEngine;

[System.Serializable]
public class ScreenWidthPositioner : MonoBehaviour 
{
	public float iPhone4_X;
	public float iPhone4_Y;
	public float iPhone4_Z;
	
	public float iPhone5_X;
	public float iPhone5_Y;
	public float iPhone5_Z;
	
	virtual public void Start () 
	{
			
	}
	
	virtual public void Update () 
	{
		if(Screen.width > 960)
		{
			transform.position = new Vector3(iPhone5_X,iPhone5_Y,iPhone5_Z);
				
		}
		
		if(Screen.width == 960)	
		{
			transform.position = new Vector3(iPhone4_X,iPhone4_Y,iPhone4_Z);	
			
		}
	}

	virtual public void Main () {}
}
