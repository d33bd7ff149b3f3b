/*
 * Toggles the panel named "SetupLanguageUI" when a left mouse press lands on a collider tagged
 * "LanguageSW". Each frame, Update casts a ray up to 100 units from the main camera through the
 * pointer. It then starts the panel's UIOn or UIOff coroutine, chosen by the panel's static
 * SetupToggleUI flag. The UIOn and UIOff coroutines here wrap the same panel calls, and UIOn also
 * clears HomeSetupBtn's flag after its wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HomeLanguageBtn : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start ()
	{

	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (Input.GetMouseButtonDown(0)){
			RaycastHit hit							= new RaycastHit();
			Ray ray 								= Camera.main.ScreenPointToRay(Input.mousePosition);
			if( Physics.Raycast(ray, out hit, 100.0f) )
			{
				GameObject objectHit				= hit.collider.gameObject;
				if (objectHit.tag == "LanguageSW") {
					GameObject langUI				= GameObject.Find("SetupLanguageUI");
					HomeSetupLanguageUI scriptLangUI	= langUI.GetComponent(typeof(HomeSetupLanguageUI)) as HomeSetupLanguageUI;

					// The panel flips SetupToggleUI only after its 0.3 s wait, so the second check
					// in this same frame still sees the old value and does not undo the first.
					if (HomeSetupLanguageUI.SetupToggleUI == false)
						StartCoroutine(scriptLangUI.UIOn());
					if (HomeSetupLanguageUI.SetupToggleUI)
						StartCoroutine(scriptLangUI.UIOff());

				}
		    }
		}
	}
	
	/// <summary>
	/// After 0.3 s of real time, this also clears HomeSetupBtn.SetupToggleUI, so that button's next
	/// press runs its own UIOn.
	/// </summary>
	public virtual IEnumerator UIOn() {
		GameObject objaB 				= GameObject.Find("SetupLanguageUI");
		HomeSetupLanguageUI objaScriptB 	= objaB.GetComponent(typeof(HomeSetupLanguageUI)) as HomeSetupLanguageUI;
		
		StartCoroutine(objaScriptB.UIOn());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		
		HomeSetupBtn.SetupToggleUI				= false;
	}
	
	public virtual IEnumerator UIOff() {
		GameObject objaB 				= GameObject.Find("SetupLanguageUI");
		HomeSetupLanguageUI objaScriptB 	= objaB.GetComponent(typeof(HomeSetupLanguageUI)) as HomeSetupLanguageUI;
		
		StartCoroutine(objaScriptB.UIOff());
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
	}
}
