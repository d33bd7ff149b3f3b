/*
 * When the scene starts, sets the static SceneCameraMovement.CameraPosition to 1 without touching
 * any stored page number.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class Section_Page_Modify : MonoBehaviour
{
    public virtual void Start()
    {
		SceneCameraMovement.CameraPosition=1;
    }

    public virtual void Update()
    {
        
    }

	public virtual void Main()
	{
	}

}
