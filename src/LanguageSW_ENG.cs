/*
 * Selects English when a mouse press hits an object tagged "LanguageENG" within 100 units of the
 * main camera.
 */
using UnityEngine;

public class LanguageSW_ENG : MonoBehaviour {
	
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
												
						if(TouchObject.tag == "LanguageENG" ){																
											
								// The saved pref persists the choice; the static fields let, for
								// example, MenuBtnStart swap to BtnENG on its next Update.
								PlayerPrefs.SetString("Language","ENG");	
								MenuBtnStart.Language = "ENG";
								HomeSetupLanguageUI.Language = "ENG";
								HomeSetupLanguageBtn.Language = "ENG";																				
								
						}						
													
			}
		}
	}
}
