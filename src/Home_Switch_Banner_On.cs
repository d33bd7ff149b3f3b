using UnityEngine;

[System.Serializable]
public class Home_Switch_Banner_On : MonoBehaviour
{
	public GameObject AdMobInterstitialBanner;
	
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Spawns a new copy at this button on every press; nothing here stops repeated presses from
	/// stacking copies.
	/// </summary>
	public virtual void OnMouseDown() {
		var spawnObject 		= (GameObject) Instantiate(AdMobInterstitialBanner, transform.position, transform.rotation);
	}
}
