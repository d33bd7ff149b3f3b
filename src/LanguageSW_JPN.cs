/*
 * Selects Japanese when a mouse press raycast hits an object tagged "LanguageJPN", within 100
 * units.
 */
using UnityEngine;

public class LanguageSW_JPN : MonoBehaviour {
	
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
												
						if(TouchObject.tag == "LanguageJPN" ){																
											
								// The same three static fields as the other language switches, so
								// every script showing language-dependent art changes together.
								PlayerPrefs.SetString("Language","JPN");	
								MenuBtnStart.Language = "JPN";
								HomeSetupLanguageUI.Language = "JPN";	
								HomeSetupLanguageBtn.Language = "JPN";	
								
						}						
													
			}
		}
	}
}
