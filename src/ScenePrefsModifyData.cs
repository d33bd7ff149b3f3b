/*
 * On a left click, raycasts from the main camera through the mouse position for up to 100 units.
 * If the first collider hit has TargetTag, DoSomething sets Coins to 6000 and zeroes both potion
 * stocks.
 */
using UnityEngine;

[System.Serializable]
public class ScenePrefsModifyData : MonoBehaviour 
{
	public string TargetTag;
	public string TargetLanguage;
	public int TestNumbers;

	public ScenePrefsModifyData()
	{
		
	}

	virtual public void Start () 
	{
	}

	virtual public void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
		 	RaycastHit hit = new RaycastHit();
		 	Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		 	if(Physics.Raycast(ray,out hit,100))
			{
				GameObject obj = hit.collider.gameObject;
					if(obj.tag==TargetTag) 
					{DoSomething();}
			}
		}	
	} 
	
	virtual public void DoSomething () 
	{
					// SetInt overwrites rather than adds, so repeated clicks leave Coins at 6000.
					PlayerPrefs.SetInt("Coins",6000);
					print("Coins + 6000!");
					PlayerPrefs.SetInt("PlayerRedPotionStock",0);
					PlayerPrefs.SetInt("PlayerBluePotionStock",0);
		
	}

	virtual public void Main () {}
}
