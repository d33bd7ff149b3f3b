using UnityEngine;

public class GameSetup_Vibration : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseDown() 
	{
		// A missing key reads as 0, so the first tap switches vibration on.
		int FadeValue = PlayerPrefs.GetInt("Vibration");
		if (FadeValue == 0)
		{
			print("VIBRATION ON");
			PlayerPrefs.SetInt("Vibration", 1);
		}

		// Not an else branch, yet after a 0 only SetInt changes, so FadeValue stays 0 and this
		// test fails; values other than 0 or 1 change nothing.
		if (FadeValue == 1)
		{
			print("VIBRATION OFF");
			PlayerPrefs.SetInt("Vibration", 0);
		}
	}
}
