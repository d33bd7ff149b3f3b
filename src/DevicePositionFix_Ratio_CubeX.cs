/*
 * Each Update, when PlayerPrefsLevel.SysScreenRatio is from 1.0 up to just below 1.499, pins this
 * object's world X to ObjectOffsetX; other ratios leave the position untouched.
 */
using UnityEngine;

[System.Serializable]
public class DevicePositionFix_Ratio_CubeX : MonoBehaviour 
{
	 public float ObjectOffsetX;
	
	virtual public void Start()
	{
		 
	}
	
	virtual public void Update () 
	{
		
		if(PlayerPrefsLevel.SysScreenRatio >=1.0f && PlayerPrefsLevel.SysScreenRatio <1.499f)
		{
				float Temp = ObjectOffsetX;
				Vector3 temp = transform.position;
				temp.x = Temp;
				transform.position = temp;
			
		}
	}

	virtual public void LateUpdate () 
	{
	}

	virtual public void Main () {}
}
