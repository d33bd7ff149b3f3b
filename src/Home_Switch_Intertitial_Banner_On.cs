using UnityEngine;

[System.Serializable]
public class Home_Switch_Intertitial_Banner_On : MonoBehaviour
{
	public GameObject AdMobBanner;
	
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Each press instantiates another copy of the assigned prefab at this button's position.
	/// </summary>
	public virtual void OnMouseDown() {
		var spawnObject 		= (GameObject) Instantiate(AdMobBanner, transform.position, transform.rotation);
	}
}
