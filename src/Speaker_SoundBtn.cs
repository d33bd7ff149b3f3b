/*
 * On each left click, raycasts from the main camera through the mouse for up to 100 units and
 * tests whether the hit object is tagged "SoundSW".
 */
using UnityEngine;

[System.Serializable]
public class Speaker_SoundBtn : MonoBehaviour 
{
	virtual public void Start () {}
	
	virtual public void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
		 	RaycastHit hit = new RaycastHit();
		 	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		 	if(Physics.Raycast(ray,out hit,100))
			{
				GameObject obj = hit.collider.gameObject;
					if(obj.tag=="SoundSW") 
					{
					}
			}
		}	
	}

	virtual public void Main () {}
}
