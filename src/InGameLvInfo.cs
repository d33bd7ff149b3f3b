using UnityEngine;

/// <summary>
/// Shows a debug label when LvTimeMsg is ticked in the Inspector.
/// </summary>
public class InGameLvInfo : MonoBehaviour {
		
	//Level Info
	public float LvStars;
	public bool LvTimeMsg;
	public static float LvTime;
		
	//Start
	void Start () {
	}
	
	
	
		// Update is called once per frame
	void Update () {
	}
	
	//GUI Click Test
	void OnGUI() {
		if(LvTimeMsg){
			// Fixed pixel rectangle, not scaled to screen size.
			GUI.Label(new Rect(450,350,100,100), "BTN C");		
		}
	}
			
}
