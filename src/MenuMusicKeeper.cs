/*
 * On waking, destroys any existing object named "Action Menu Music" and marks this object to
 * survive scene loads, so it carries on across scenes.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class MenuMusicKeeper : MonoBehaviour
{
    public virtual void Awake()
    {
		GameObject mCurrentBGMusic = GameObject.Find("Action Menu Music");
		
		if (mCurrentBGMusic)
		{
			Destroy(mCurrentBGMusic);
		}
		
		DontDestroyOnLoad(gameObject);
    }

    public virtual void Start()
    {
        
    }

    public virtual void Update()
    {
        
    }

	public virtual void Main()
	{
	}

}
