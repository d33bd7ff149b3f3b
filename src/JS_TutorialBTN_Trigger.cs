/*
 * Trigger that pops up a tutorial hint once, on the left or the right button, and plays a hint
 * sound the first time a collider stays inside it.
 */
using UnityEngine;
using System;

[System.Serializable]
public class JS_TutorialBTN_Trigger : MonoBehaviour {

	/// <summary>
	/// Latch that lets the hint fire only once; nothing in this class resets it.
	/// </summary>
	public bool OnceTGL;
	/// <summary>
	/// False selects the left button's hint and true selects the right.
	/// </summary>
	public bool LeftFALSE_RightTRUE;


	public virtual void Start () {
	}

	public virtual void Update () {

	}

	/// <summary>
	/// OnTriggerStay fires on every physics step while a collider overlaps, so the OnceTGL check
	/// keeps the sound and hint from repeating.
	/// </summary>
	public virtual void OnTriggerStay (Collider other) {

		if(OnceTGL == false) {
			print("Pop up tutorial BTN!!");
			OnceTGL = true;
			
			// The sound script is fetched from the object named "Main Camera" and must be present
			// there.
			Action_InGameSound ScriptA = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
			ScriptA.SoundClickHint();
			
			// The flag is a plain bool, so exactly one of the two branches runs.
			if(LeftFALSE_RightTRUE == false) {
				InGameBtn_Left_Right_Display ScriptLeft = (InGameBtn_Left_Right_Display)GameObject.Find("InGameBtn_Left_Obj").GetComponent(typeof(InGameBtn_Left_Right_Display));
				ScriptLeft.PopUpHintFCN ();
				print ("LEFT ON");
			} 

			if(LeftFALSE_RightTRUE == true) {
				InGameBtn_Left_Right_Display ScriptRight = (InGameBtn_Left_Right_Display)GameObject.Find("InGameBtn_Right_Obj").GetComponent(typeof(InGameBtn_Left_Right_Display));
				ScriptRight.PopUpHintFCN ();
				print ("RIGHT ON");
			} 
		
		
		}
		
		
		

	
	}		
	
	
	public virtual void Main () {}	
	
}
