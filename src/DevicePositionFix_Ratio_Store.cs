/*
 * Once, at Start, when PlayerPrefsLevel.SysScreenRatio is from 1.0 up to just below 1.499, sets
 * this object's world Y to ObjectOffsetY and logs a message; Update and LateUpdate do not apply it
 * again.
 */
using UnityEngine;

[System.Serializable]
public class DevicePositionFix_Ratio_Store : MonoBehaviour 
{
	 public float ObjectOffsetY;

	
	virtual public void Start()
	{
		if(PlayerPrefsLevel.SysScreenRatio >=1.0f && PlayerPrefsLevel.SysScreenRatio <1.499f)
		{
				float Temp = ObjectOffsetY;
				Vector3 temp = transform.position;
				temp.y = Temp;
				transform.position = temp;			
			
			print("iPad Position Fix");
		}
		 
	}
	
	virtual public void Update () 
	{

		
	}
	
	virtual public void LateUpdate () 
	{
	}

	virtual public void Main () {}
}
