using UnityEngine;

/// <summary>
/// Has no behaviour yet; attaching it changes nothing.
/// </summary>
public class OBJ_Destroy_Timer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	

}
