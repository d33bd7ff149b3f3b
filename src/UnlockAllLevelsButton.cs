using UnityEngine;

[System.Serializable]
public class UnlockAllLevelsButton : MonoBehaviour 
{
	public string TargetTag;

	virtual public void Start () 
	{
		
	}

	virtual public void Update () 
	{
	
	} 
	
	/// <summary>
	/// Only sets the flag. Whatever reads "UnlockAllLevels" does the unlocking.
	/// </summary>
	virtual public void OnMouseDown () 
	{
		print ("Unlock all levels");
		PlayerPrefs.SetInt("UnlockAllLevels",1);
	}

	virtual public void Main () {}
}
