/*
 * Declares three axis offsets and an iPhone5_X value as Inspector-editable fields; its lifecycle
 * methods run no code.
 */
using UnityEngine;

[System.Serializable]
public class DevicePositionFix : MonoBehaviour 
{
	 public float ObjectOffsetX;
	 public float ObjectOffsetY;
	 public float ObjectOffsetZ;
	 public float iPhone5_X;
	
	virtual public void Start()
	{
		
	}
	
	virtual public void Update () 
	{

	}

	virtual public void Main () {}
}
