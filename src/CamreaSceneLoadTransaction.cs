/*
 * While SceneLoad.Loading is true, moves this object forward along its own Z axis each frame.
 */
using UnityEngine;

[System.Serializable]
public class CamreaSceneLoadTransaction : MonoBehaviour 
{
	virtual public void Start()
	{
		
	}
	
	virtual public void Update () 
	{
		if(SceneLoad.Loading)
		{
			// Multiplying by deltaTime gives 6 units per second whatever the frame rate.
			transform.Translate(0,0,Time.deltaTime*6);
		}
			
	}

	virtual public void Main () {}
}
