/*
 * On start, reads RemoveAD, logs a message and loads the scene CLV_007 at once through
 * Application.LoadLevel.
 */
using UnityEngine;

[System.Serializable]
public partial class SceneLoad_iOS_Redirect_To_Classic_07 : MonoBehaviour {

	public virtual void Start () {
		int SysPreBuyPremium = PlayerPrefs.GetInt("RemoveAD");
		print ("ANDROID HAS NO BUY PREMIUM");
		Application.LoadLevel("CLV_007");
	}
}
