using UnityEngine;

[System.Serializable]
public class Game_Cheat_Disable : MonoBehaviour
{
	// Use this for initialization
	public virtual void Awake ()
	{
	}
	
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Removes its own object on the first frame, so nothing attached to it survives past one
		// Update.
		Destroy(gameObject);
	}
}
