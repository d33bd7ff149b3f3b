/*
 * Each mouse press casts a ray from the main camera up to 100 units, and a hit on an object tagged
 * "LanguageCHS" selects Chinese.
 */
using UnityEngine;

public class LanguageSW_CHS : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
			
		if(Input.GetMouseButtonDown(0)){
	    
            RaycastHit hit = new RaycastHit();                             
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            
            if(Physics.Raycast(ray, out hit, 100)) {	
						
                        GameObject TouchObject = hit.collider.gameObject;
												
						if(TouchObject.tag == "LanguageCHS" ){																
											
								// PlayerPrefs keeps the choice for later sessions, while the three
								// static fields update screens already loaded.
								PlayerPrefs.SetString("Language","CHS");	
								MenuBtnStart.Language = "CHS";
								HomeSetupLanguageUI.Language = "CHS";
								HomeSetupLanguageBtn.Language = "CHS";																				
								
						}						
													
			}
		}
	}
}
