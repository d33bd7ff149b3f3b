/*
 * Every physics step, if the page stored under TargetPageNumberName is 5 or higher, resets it to 2
 * and sets SceneCameraMovement.CameraPosition to 2; e.g. a saved 6 becomes 2.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class SceneCameraMovementControl_Fix : MonoBehaviour
{
	int CurrentPageNumber;

	public string TargetPageNumberName;

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		CurrentPageNumber = PlayerPrefs.GetInt(TargetPageNumberName);
		if (CurrentPageNumber >= 5)
		{
			SceneCameraMovement.CameraPosition = 2;
			PlayerPrefs.SetInt(TargetPageNumberName, 2);
			print("Forward to 2");
		}
	}

	public virtual void Main()
	{
	}

}
