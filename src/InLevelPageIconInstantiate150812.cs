/*
 * Each physics step reads the saved "PageLevelNumber" preference and, when no scene object carries
 * that page's name, spawns the matching page prefab at this object's position and rotation. It
 * then moves the new page's x to 20 × (page − 1), names it, and destroys a branch-specific set of
 * other pages found by name. The lookup by name is the only link between steps: it stops
 * duplicates and decides what gets removed. Page numbers outside 1–7 fall through every branch and
 * change nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class InLevelPageIconInstantiate150812 : MonoBehaviour
{
	/// <summary>
	/// Page prefabs for numbers one to seven. Each is instantiated only while its number is current
	/// and no object with its page name exists.
	/// </summary>
	public GameObject InstantiatePage01;
	public GameObject InstantiatePage02;
	public GameObject InstantiatePage03;
	public GameObject InstantiatePage04;
	public GameObject InstantiatePage05;
	public GameObject InstantiatePage06;
	public GameObject InstantiatePage07;
	
	/// <summary>
	/// Overwritten from PlayerPrefs on every FixedUpdate, so an inspector value here does not last.
	/// A missing key reads as 0, which matches no branch.
	/// </summary>
	public int CurrentPageNumber;
	
	public virtual void  Start ()
	{
	}
	
	public virtual void  FixedUpdate ()
	{
		// Reading the preference every fixed step lets another script switch pages by writing the
		// key; the change applies on the next step.
		CurrentPageNumber = PlayerPrefs.GetInt("PageLevelNumber");
		
		if(CurrentPageNumber==1)
		{
			GameObject page01 = GameObject.Find("Prefab_Menu_Page_01");
			// A Unity object tests false when it is null or destroyed, so this branch runs once
			// per page until that page object is gone.
			if(!page01)
			{
				GameObject page01clone = (GameObject) Instantiate(InstantiatePage01, transform.position, transform.rotation);
				Vector3 page01position = page01clone.transform.position;
				// Only x is replaced; y and z stay at this object's position. Pages sit 20 units
				// apart, for example page 1 at x 0 and page 7 at x 120.
				page01position.x = 0;
				page01clone.transform.position = page01position;
				
				// Instantiate adds a "(Clone)" suffix, so renaming is needed for the Find above to
				// match on later steps; without it a new copy would spawn every step.
				page01clone.name = "Prefab_Menu_Page_01";
				GameObject page02 = GameObject.Find("Prefab_Menu_Page_02");
				GameObject page03 = GameObject.Find("Prefab_Menu_Page_03");
				GameObject page04 = GameObject.Find("Prefab_Menu_Page_04");
				
				// Showing page 1 removes pages 3 and 4 if they exist.
				if(page03) Destroy(GameObject.Find("Prefab_Menu_Page_03")); 
				if(page04) Destroy(GameObject.Find("Prefab_Menu_Page_04"));
				}
		}
		if(CurrentPageNumber==2)
		{
			GameObject page02 = GameObject.Find("Prefab_Menu_Page_02");
			if(!page02)
			{
				GameObject page02clone = (GameObject) Instantiate(InstantiatePage02, transform.position, transform.rotation);
				Vector3 page02position = page02clone.transform.position;
				// Page 2 lands at x 20.
				page02position.x = 20;
				page02clone.transform.position = page02position;
				page02clone.name = "Prefab_Menu_Page_02";
				GameObject page01 = GameObject.Find("Prefab_Menu_Page_01");
				GameObject page03 = GameObject.Find("Prefab_Menu_Page_03");
				GameObject page04 = GameObject.Find("Prefab_Menu_Page_04");

				// Showing page 2 removes only page 4.
				if(page04) Destroy(GameObject.Find("Prefab_Menu_Page_04"));
				}
		}
		if(CurrentPageNumber==3)
		{
			GameObject page03 = GameObject.Find("Prefab_Menu_Page_03");
			if(!page03)
			{
				GameObject page03clone = (GameObject) Instantiate(InstantiatePage03, transform.position, transform.rotation);
				Vector3 page03position = page03clone.transform.position;
				page03position.x = 40;
				page03clone.transform.position = page03position;
				page03clone.name = "Prefab_Menu_Page_03";
				GameObject page01 = GameObject.Find("Prefab_Menu_Page_01");
				GameObject page05 = GameObject.Find("Prefab_Menu_Page_05");
				GameObject page04 = GameObject.Find("Prefab_Menu_Page_04");
				
				// Showing page 3, at x 40, removes pages 1 and 5.
				if(page01) Destroy(GameObject.Find("Prefab_Menu_Page_01")); 
				if(page05) Destroy(GameObject.Find("Prefab_Menu_Page_05"));
				}
		}
		if(CurrentPageNumber==4)
		{
			GameObject page04 = GameObject.Find("Prefab_Menu_Page_04");
			if(!page04)
			{
				GameObject page04clone = (GameObject) Instantiate(InstantiatePage04, transform.position, transform.rotation);
				Vector3 page04position = page04clone.transform.position;
				page04position.x = 60;
				page04clone.transform.position = page04position;
				page04clone.name = "Prefab_Menu_Page_04";
				GameObject page01 = GameObject.Find("Prefab_Menu_Page_01");
				GameObject page02 = GameObject.Find("Prefab_Menu_Page_02");
				GameObject page06 = GameObject.Find("Prefab_Menu_Page_06");
				
				// Showing page 4, at x 60, removes pages 1, 2 and 6.
				if(page01) Destroy(GameObject.Find("Prefab_Menu_Page_01")); 
				if(page02) Destroy(GameObject.Find("Prefab_Menu_Page_02"));
				if(page06) Destroy(GameObject.Find("Prefab_Menu_Page_06"));
				}
		}
		if(CurrentPageNumber==5)
		{
			GameObject page05 = GameObject.Find("Prefab_Menu_Page_05");
			if(!page05)
			{
				GameObject page05clone = (GameObject) Instantiate(InstantiatePage05, transform.position, transform.rotation);
				Vector3 page05position = page05clone.transform.position;
				page05position.x = 80;
				page05clone.transform.position = page05position;
				page05clone.name = "Prefab_Menu_Page_05";
				GameObject page02 = GameObject.Find("Prefab_Menu_Page_02");
				GameObject page03 = GameObject.Find("Prefab_Menu_Page_03");
				GameObject page07 = GameObject.Find("Prefab_Menu_Page_07");
				
				// Showing page 5, at x 80, removes pages 2, 3 and 7.
				if(page02) Destroy(GameObject.Find("Prefab_Menu_Page_02")); 
				if(page03) Destroy(GameObject.Find("Prefab_Menu_Page_03"));
				if(page07) Destroy(GameObject.Find("Prefab_Menu_Page_07"));
				}
		}
		if(CurrentPageNumber==6)
		{
			GameObject page06 = GameObject.Find("Prefab_Menu_Page_06");
			if(!page06)
			{
				GameObject page06clone = (GameObject) Instantiate(InstantiatePage06, transform.position, transform.rotation);
				Vector3 page06position = page06clone.transform.position;
				page06position.x = 100;
				page06clone.transform.position = page06position;
				page06clone.name = "Prefab_Menu_Page_06";
				GameObject page04 = GameObject.Find("Prefab_Menu_Page_04");
				
				// Showing page 6, at x 100, removes only page 4.
				if(page04) Destroy(GameObject.Find("Prefab_Menu_Page_04"));
				}
		}
		if(CurrentPageNumber==7)
		{
			GameObject page07 = GameObject.Find("Prefab_Menu_Page_07");
			if(!page07)
			{
				GameObject page07clone = (GameObject) Instantiate(InstantiatePage07, transform.position, transform.rotation);
				Vector3 page07position = page07clone.transform.position;
				page07position.x = 120;
				page07clone.transform.position = page07position;
				page07clone.name = "Prefab_Menu_Page_07";
				GameObject page05 = GameObject.Find("Prefab_Menu_Page_05");
				
				// Showing page 7 removes only page 5.
				if(page05) Destroy(GameObject.Find("Prefab_Menu_Page_05"));
				}
		}
	}
	public virtual void  Main (){}

}
