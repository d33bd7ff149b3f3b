using UnityEngine; 
public class Store_Language_Delete_CHS : MonoBehaviour {
	public string SysLANGUAGE;
	
	// Use this for initialization
	void Start () {	
		SysLANGUAGE = PlayerPrefs.GetString ("Language");
		// Only CHS removes this object. Any other or missing language keeps it.
		if (SysLANGUAGE == "CHS") {	Destroy (gameObject);	}
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
