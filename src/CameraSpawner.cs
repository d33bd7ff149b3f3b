/*
 * On Start, instantiates the CameraOBJ prefab at this object's position and rotation unless an
 * object named "Action Main Camera" already exists.
 */
using UnityEngine;

[System.Serializable]
public class CameraSpawner : MonoBehaviour 
{
	public GameObject CameraOBJ;

	virtual public void Start () 
	{
		GameObject MainCamera = GameObject.Find("Action Main Camera");
		if(!MainCamera)
		{
			GameObject NewCamera = (GameObject)Instantiate(CameraOBJ, transform.position, transform.rotation);
			// The name lets the Find above, and lookups such as the one in SpeakerIcon_MusicSW,
			// locate this copy.
			NewCamera.name = "Action Main Camera";
		}
	}
	
	virtual public void Update () 
	{
	
	}

	virtual public void Main () {}
}
