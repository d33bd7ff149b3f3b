/*
 * Keeps this object alive across scene loads, then destroys it in the first LateUpdate that finds
 * an object named "Action Main Character".
 */
using UnityEngine;

[System.Serializable]
public class MenuDontDestroyMe : MonoBehaviour 
{
	virtual public void Start () 
	{ 
		DontDestroyOnLoad (gameObject); 
	}
	
	virtual public void LateUpdate () 
	{
		GameObject Hero= GameObject.Find("Action Main Character");
		if(Hero)
		{
			Destroy(gameObject);
		}
	}

	virtual public void Main () {}
}
