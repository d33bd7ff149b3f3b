using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the result star only when every level star was collected.
/// </summary>
public class InGameFinishedC : MonoBehaviour {
	
	//Start
	void Start () {
	//Popup Star Off
	guiTexture.enabled = false;
	}
	
	// Update is called once per frame
	//Update
	void Update () {
	}
	
	
	//Show Result
	public IEnumerator ShowResult() {
		//Finished Succ!
		if(StarCollect == LvStarsNum){
				//Waiting
				yield return StartCoroutine(Wait.WaitForSecRealtime(2.6f));
				//PopUp Star UI
				guiTexture.enabled = true;
		}
		
	}
	
	//Plz Set in Level Max Star Count
	public int LvStarsNum;
	
	//Get How Many Stars Collected
	public static int StarCollect;
}
