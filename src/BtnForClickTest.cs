/*
 * Draws a "Hello world" label near the top-left of the screen in OnGUI while showMsg is true.
 */
using UnityEngine;

[System.Serializable]
public class BtnForClickTest : MonoBehaviour
{
	public GameObject InstantiateOBJ;
	public Vector3 InstantiateOBJPosition;
	
	public Texture2D  normalTexture;
	public Texture2D  rollOverTexture;
	
	public bool gamePaused;
	public bool showMsg;
	public double sysTime;
    /// <summary>
    /// Static, so it is shared by all instances; NonSerialized keeps it out of saved component
    /// data.
    /// </summary>
    [System.NonSerialized]
    public static float TimeUsed = 0;
	
	// Use this for initialization
	public virtual void Start()
	{
	}
	
	
	// Update is called once per frame
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		if (showMsg == true)
		{
			// The rectangle is 100 by 100 pixels at 15, 15, in GUI coordinates measured from the
			// top-left.
			GUI.Label (new Rect (15, 15, 100, 100), "Hello world");
		}
	}
		
	// Main function
	public virtual void Main()
	{
	}
	
	
}
