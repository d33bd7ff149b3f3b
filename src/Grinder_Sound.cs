using System.Linq.Expressions;
using UnityEngine;
using System.Collections.Generic;   // 引用Stack所在的命名空間;

/// <summary>
/// Plays the grinder clip on request, with no check of the Music setting.
/// </summary>
[RequireComponent (typeof (AudioSource))]
[System.Serializable]
public class Grinder_Sound : MonoBehaviour
{
	public AudioClip GrinderSound;

	// Use this for initialization
	public virtual void Start()
	{
	}
	
	
	// Update is called once per frame
	public virtual void Update()
	{
	}
	
	
	public virtual void SoundGrinder()
	{
		// PlayOneShot lets overlapping calls layer their sounds instead of cutting each other off.
		audio.PlayOneShot(GrinderSound);
	}
	
	
	// Main function
	public virtual void Main()
	{
	}
	
	
}
