/*
 * Keeps the menu page that matches the number stored under "PageLevelNumber" in PlayerPrefs
 * present in the scene. Every FixedUpdate re-reads that number and looks up the matching page by
 * its name, "Prefab_Menu_Page_0N". If the page is absent, it instantiates that page's prefab at
 * this object's rotation and position, moves it to a fixed x, renames it, and destroys some other
 * pages by name. The names are the only state shared between frames, so a page is spawned once and
 * stays while its name can be found.
 */
using UnityEngine;

[System.Serializable]
public class InLevelPageIconInstantiate : MonoBehaviour
{
	/// <summary>
	/// Page prefabs 1 to 7; each is used only by the branch whose page number matches its digit.
	/// </summary>
	public GameObject InstantiatePage01;
	public GameObject InstantiatePage02;
	public GameObject InstantiatePage03;
	public GameObject InstantiatePage04;
	public GameObject InstantiatePage05;
	public GameObject InstantiatePage06;
	public GameObject InstantiatePage07;
	
	/// <summary>
	/// Overwritten from PlayerPrefs every FixedUpdate, so Inspector edits do not last; an unset key
	/// reads as 0, and 0 or any value outside 1 to 7 matches no branch and changes nothing.
	/// </summary>
	public int CurrentPageNumber;

   void  Start (){
   }

   /// <summary>
   /// Runs at the physics rate rather than once per rendered frame; the branches are separate ifs,
   /// but only one can match a given number.
   /// </summary>
   void  FixedUpdate (){
   
   CurrentPageNumber = PlayerPrefs.GetInt("PageLevelNumber");
   
   if (CurrentPageNumber == 1)
   {
	   GameObject PageClone_01 = GameObject.Find ("Prefab_Menu_Page_01");
	   // Spawning is gated on this lookup, so the cleanup below also runs only on the frame the
	   // page is created, not on later frames.
	   if (!PageClone_01)
	   {
		   GameObject page01 = (GameObject) Instantiate (InstantiatePage01, transform.position, transform.rotation);
		   // The x is a constant, not random: page N goes to x = 20 * (N - 1), so page 1 sits at
		   // 0, page 4 at 60 and page 7 at 120, while y and z keep this object's position.
		   int randomPage_01 = 0;
			   Vector3 page01Position = page01.transform.position;
			   page01Position.x = randomPage_01;
			   page01.transform.position = page01Position;
			   
		   // The name must match the Find strings exactly, or the next FixedUpdate would spawn
		   // another copy.
		   page01.name="Prefab_Menu_Page_01";
		   	GameObject PageClone_02 = GameObject.Find ("Prefab_Menu_Page_02");
		   	GameObject PageClone_03 = GameObject.Find ("Prefab_Menu_Page_03");
		   	GameObject PageClone_04 = GameObject.Find ("Prefab_Menu_Page_04");
		   	
		   // Page 1 removes pages 3 and 4 and leaves its neighbour, page 2.
		   if(PageClone_03)
			 Destroy(GameObject.Find("Prefab_Menu_Page_03"));		   
			 
		   if(PageClone_04)
			 Destroy(GameObject.Find("Prefab_Menu_Page_04"));		   
	   }
   }
   
   if (CurrentPageNumber == 2)
   {
	   GameObject PageClone_02 = GameObject.Find ("Prefab_Menu_Page_02");
	   if (!PageClone_02)
	   {
		   GameObject page02 = (GameObject) Instantiate (InstantiatePage02, transform.position, transform.rotation);
		   int randomPage_02 = 20;
			   Vector3 page02Position = page02.transform.position;
			   page02Position.x = randomPage_02;
			   page02.transform.position = page02Position;
			   
		   page02.name="Prefab_Menu_Page_02";
		   
		   	GameObject PageClone_01 = GameObject.Find ("Prefab_Menu_Page_01");
		   	GameObject PageClone_03 = GameObject.Find ("Prefab_Menu_Page_03");
		   	GameObject PageClone_04 = GameObject.Find ("Prefab_Menu_Page_04");

		   // Only page 4 is removed here; pages 1 and 3 stay.
		   if(PageClone_04)
			 Destroy(GameObject.Find("Prefab_Menu_Page_04"));     
	   }
   }
   
   if (CurrentPageNumber == 3)
   {
	   GameObject PageClone_03 = GameObject.Find ("Prefab_Menu_Page_03");
	   if (!PageClone_03)
	   {
		   GameObject page03 = (GameObject) Instantiate (InstantiatePage03, transform.position, transform.rotation);
		   int randomPage_03 = 40;
			   Vector3 page03Position = page03.transform.position;
			   page03Position.x = randomPage_03;
			   page03.transform.position = page03Position;
			   
		   page03.name="Prefab_Menu_Page_03";
		   
		   	GameObject PageClone_01 = GameObject.Find ("Prefab_Menu_Page_01");
		   	GameObject PageClone_05 = GameObject.Find ("Prefab_Menu_Page_05");
		   	GameObject PageClone_04 = GameObject.Find ("Prefab_Menu_Page_04");
		   	
		   // Pages 1 and 5, two steps away, are removed; neighbours 2 and 4 stay.
		   if(PageClone_01)
			 Destroy(GameObject.Find("Prefab_Menu_Page_01"));
			 
		   if(PageClone_05)
			 Destroy(GameObject.Find("Prefab_Menu_Page_05"));
	   }
   }
   
   if (CurrentPageNumber == 4)
   {
	   GameObject PageClone_04 = GameObject.Find ("Prefab_Menu_Page_04");
	   if (!PageClone_04)
	   {
		   GameObject page04 = (GameObject) Instantiate (InstantiatePage04, transform.position, transform.rotation);
		   int randomPage_04 = 60;
			   Vector3 page04Position = page04.transform.position;
			   page04Position.x = randomPage_04;
			   page04.transform.position = page04Position;
			   
		   page04.name="Prefab_Menu_Page_04";
			   
		   	GameObject PageClone_01 = GameObject.Find ("Prefab_Menu_Page_01");
		   	GameObject PageClone_02 = GameObject.Find ("Prefab_Menu_Page_02");
		   	GameObject PageClone_06 = GameObject.Find ("Prefab_Menu_Page_06");
		   	
		   	// Page 4 removes pages 1, 2 and 6 and keeps its neighbours 3 and 5.
		   	if(PageClone_01)
			  Destroy(GameObject.Find("Prefab_Menu_Page_01"));
			 
		   	if(PageClone_02)
			  Destroy(GameObject.Find("Prefab_Menu_Page_02"));
			  
		    if(PageClone_06)
		      Destroy(GameObject.Find("Prefab_Menu_Page_06"));	 
	   }
   }
   if (CurrentPageNumber == 5)
   {
	   GameObject PageClone_05 = GameObject.Find ("Prefab_Menu_Page_05");
	   if (!PageClone_05)
	   {
		   GameObject page05 = (GameObject) Instantiate (InstantiatePage05, transform.position, transform.rotation);
		   int randomPage_05 = 80;
			   Vector3 page05Position = page05.transform.position;
			   page05Position.x = randomPage_05;
			   page05.transform.position = page05Position;
			   
		   page05.name="Prefab_Menu_Page_05";
		   
		   	GameObject PageClone_02 = GameObject.Find ("Prefab_Menu_Page_02");
		   	GameObject PageClone_03 = GameObject.Find ("Prefab_Menu_Page_03");
		   	GameObject PageClone_07 = GameObject.Find ("Prefab_Menu_Page_07"); 
		   	
		   	// Page 5 removes pages 2, 3 and 7 and keeps 4 and 6.
		   	if(PageClone_02)
			  Destroy(GameObject.Find("Prefab_Menu_Page_02"));
			 
		   	if(PageClone_03)
			  Destroy(GameObject.Find("Prefab_Menu_Page_03"));
			  
		    if(PageClone_07)
		      Destroy(GameObject.Find("Prefab_Menu_Page_07"));	 
	   }
   }
   
   if (CurrentPageNumber == 6)
   {
	   GameObject PageClone_06 = GameObject.Find ("Prefab_Menu_Page_06");
	   if (!PageClone_06)
	   {
		   GameObject page06 = (GameObject) Instantiate (InstantiatePage06, transform.position, transform.rotation);
		   int randomPage_06 = 100;
			   Vector3 page06Position = page06.transform.position;
			   page06Position.x = randomPage_06;
			   page06.transform.position = page06Position;
			   
		   page06.name="Prefab_Menu_Page_06";
		   
		   	GameObject PageClone_04 = GameObject.Find ("Prefab_Menu_Page_04");

		    // Page 6 removes only page 4, leaving 5 and 7.
		    if(PageClone_04)
		      Destroy(GameObject.Find("Prefab_Menu_Page_04"));	     
	   }
   }
   
   if (CurrentPageNumber == 7)
   {
	   GameObject PageClone_07 = GameObject.Find ("Prefab_Menu_Page_07");
	   if (!PageClone_07)
	   {
		   GameObject page07 = (GameObject) Instantiate (InstantiatePage07, transform.position, transform.rotation);
		   int randomPage_07 = 120;
			   Vector3 page07Position = page07.transform.position;
			   page07Position.x = randomPage_07;
			   page07.transform.position = page07Position;
			   
		   page07.name="Prefab_Menu_Page_07";
		   
		   	GameObject PageClone_05 = GameObject.Find ("Prefab_Menu_Page_05");
		    // Page 7 removes only page 5, leaving page 6.
		    if(PageClone_05)
		      Destroy(GameObject.Find("Prefab_Menu_Page_05"));	     
	   }
   }
   }

   void  Main (){}
}
