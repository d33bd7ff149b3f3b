/*
 * Each LateUpdate, sets this object's world X to one of seven Inspector values, picked by the band
 * that PlayerPrefsLevel.SysScreenRatio falls in. Running in LateUpdate applies the value after
 * other scripts' Update calls in the same frame. Y and Z keep their current values. A ratio in no
 * band, such as one below 1.0 or at 2.999 or above, leaves the position as it is.
 */
using UnityEngine;

[System.Serializable]
public class DevicePositionFix_Ratio : MonoBehaviour 
{
	        public float ObjectOffsetX;
		public float ObjectOffsetY;
		public float ObjectOffsetZ;
	
	/// <summary>
	/// X positions for each ratio band. The number in each name is the band's lower bound times
	/// 100, e.g. Input165 applies from 1.649 up to just below 1.699.
	/// </summary>
	public float Input100;
	public float Input150;
	public float Input160;
	public float Input165;
	public float Input170;
	public float Input175;
	public float Input180;
	
	virtual public void Start()
	{
		
	}
	
	virtual public void Update () 
	{
		
	}
	
	virtual public void LateUpdate () 
	{
		    
		// A ratio of 1.333 lands in this band, so X becomes Input100.
		if(PlayerPrefsLevel.SysScreenRatio >=1.0f && PlayerPrefsLevel.SysScreenRatio <1.499f)
		{
				float Temp = Input100;
				// Position is a struct, so a copy is edited and assigned back; assigning
				// transform.position.x directly does not compile.
				Vector3 temp = transform.position;
				temp.x = Temp;
				transform.position = temp;
			
		}
	
		if(PlayerPrefsLevel.SysScreenRatio >=1.5f && PlayerPrefsLevel.SysScreenRatio <1.599f)
		{
				float Temp = Input150;
				Vector3 temp = transform.position;
				temp.x = Temp;
				transform.position = temp;
		}
		
		if(PlayerPrefsLevel.SysScreenRatio >=1.6f && PlayerPrefsLevel.SysScreenRatio <1.649f)
		{
				float Temp = Input160;
				Vector3 temp = transform.position;
				temp.x = Temp;
				transform.position = temp;			
		}
		
		if(PlayerPrefsLevel.SysScreenRatio >=1.649f && PlayerPrefsLevel.SysScreenRatio <1.699f)
		{
				float Temp = Input165;
				Vector3 temp = transform.position;
				temp.x = Temp;
				transform.position = temp;			
				
		}
		if(PlayerPrefsLevel.SysScreenRatio >=1.7f && PlayerPrefsLevel.SysScreenRatio <1.749f)
		{
				float Temp = Input170;
				Vector3 temp = transform.position;
				temp.x = Temp;
				transform.position = temp;			
		}
		
		if(PlayerPrefsLevel.SysScreenRatio >=1.749f && PlayerPrefsLevel.SysScreenRatio <1.799f)
		{
				float Temp = Input175;
				Vector3 temp = transform.position;
				temp.x = Temp;
				transform.position = temp;			
			
		}
		
		// The top band spans 1.8 up to 2.999, so a ratio of 2.0 picks Input180.
		if(PlayerPrefsLevel.SysScreenRatio >=1.8f && PlayerPrefsLevel.SysScreenRatio <2.999f)
		{
				float Temp = Input180;
				Vector3 temp = transform.position;
				temp.x = Temp;
				transform.position = temp;			
			
		}

	}

	virtual public void Main () {}
}
