/*
 * Copies six integer power levels stored in PlayerPrefs under PlayerStyleA_ keys into public
 * fields every frame, and sets the GUI skin font on each GUI pass.
 */
using UnityEngine;

/*
 * PlayerPrefs power levels reader
 * Version: 2013-08-02
 * 
 * - 2013-08-02: Rewrite with Unity 4 standards.
 */

[System.Serializable]
public class ActionDisplayPrefs : MonoBehaviour
{
	public int PowerSlowLevel;
	public int PowerSlowTimerLevel;
	public int PowerSlowRecoverLevel;
	public int PowerFastLevel;
	public int PowerFastTimerLevel;
	public int PowerFastRecoverLevel;
	public Font FontSize;
	
	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// These reads run every frame, so a changed pref shows up by the next Update. A missing
		// key reads as 0.
		PowerSlowLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel");
		PowerSlowTimerLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowTimerLevel");
		PowerSlowRecoverLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowRecoverLevel");
		PowerFastLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerFastLevel");
		PowerFastTimerLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerFastTimerLevel");
		PowerFastRecoverLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerFastRecoverLevel");
	}
	
	public virtual void  OnGUI (){
		GUI.skin.font = FontSize;
	}
	
	public virtual void  Main (){
	}
}
