using UnityEngine;

/// <summary>
/// Has Active and InActive entry points, but neither does anything yet.
/// </summary>
[System.Serializable]
public class InGamePausedCrystalEmitter : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start() 
	{
	}
	
	// Update is called once per frame
	public virtual void Update() 
	{
	
	}
	
	public virtual void Active()
	{
	}
	
	public virtual void InActive()
	{
	}
	
	// Main function
	public virtual void Main()
	{
	}
	
	
}
