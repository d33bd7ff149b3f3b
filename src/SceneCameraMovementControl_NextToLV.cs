/*
 * Click-driven page navigation whose exit is on Next: Next from page 4 sets SceneLoad.Loading,
 * stores page 1 and fades out to NextPageLevelName. Start moves the camera to the saved page, and
 * Update re-reads it every frame and reacts to left clicks on objects tagged TargetObjectTag. Each
 * step writes both PlayerPrefs and SceneCameraMovement.CameraPosition.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class SceneCameraMovementControl_NextToLV : MonoBehaviour
{
	public string TargetObjectTag;

	public string BtnPositionCode;

	/// <summary>
	/// Refreshed from PlayerPrefs every Update, so a value set in the Inspector is overwritten at
	/// runtime.
	/// </summary>
	public int CurrentPageNumber;

	public string TargetPageNumberName;

	public string NextPageLevelName;

	public virtual void Start()
	{
		// Only values 1..6 move the camera; a missing key reads as 0 and leaves it where it is.
		CurrentPageNumber = PlayerPrefs.GetInt(TargetPageNumberName);
		if (CurrentPageNumber == 1)
		{
			SceneCameraMovement.CameraPosition = 1;
			print(("Moving Page Number to " + CurrentPageNumber));
		}
		if (CurrentPageNumber == 2)
		{
			SceneCameraMovement.CameraPosition = 2;
			print(("Moving Page Number to " + CurrentPageNumber));
		}
		if (CurrentPageNumber == 3)
		{
			SceneCameraMovement.CameraPosition = 3;
			print(("Moving Page Number to " + CurrentPageNumber));
		}
		if (CurrentPageNumber == 4)
		{
			SceneCameraMovement.CameraPosition = 4;
			print(("Moving Page Number to " + CurrentPageNumber));
		}
		if (CurrentPageNumber == 5)
		{
			SceneCameraMovement.CameraPosition = 5;
			print(("Moving Page Number to " + CurrentPageNumber));
		}
		if (CurrentPageNumber == 6)
		{
			SceneCameraMovement.CameraPosition = 6;
			print(("Moving Page Number to " + CurrentPageNumber));
		}
	}

	public virtual void Update()
	{
		CurrentPageNumber = PlayerPrefs.GetInt(TargetPageNumberName);
		// GetMouseButtonDown is true only on the frame the button goes down, so holding it does
		// not repeat the step.
		if (Input.GetMouseButtonDown(0))
		{
			Ray mRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit mRaycastHit = new RaycastHit();
			if (Physics.Raycast(mRay, out mRaycastHit, 100f))
			{
				GameObject tmpObject = mRaycastHit.collider.gameObject;
				if (tmpObject.tag == TargetObjectTag)
				{
					DoSomething();
					// Looked up by name on each hit; the click sound plays after the page has
					// changed.
					Action_InMenu_Seound tmpSeound = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
					tmpSeound.ClickSD();
				}
			}
		}
	}

	/// <summary>
	/// Next: pages 1..3 step forward, 4 leaves the scene, 5 goes to 6, and 6 does nothing.
	/// Previous: pages 2..6 step back by one, and 1 does nothing.
	/// </summary>
	public virtual void DoSomething()
	{
		//--Next Button--//
		if (BtnPositionCode == "Next")
		{
			if (CurrentPageNumber == 1)
			{
				SceneCameraMovement.CameraPosition = 2;
				PlayerPrefs.SetInt(TargetPageNumberName, 2);
				print("Forward to 2");
			}
			else
				if (CurrentPageNumber == 2)
			{
				SceneCameraMovement.CameraPosition = 3;
				PlayerPrefs.SetInt(TargetPageNumberName, 3);
				print("Forward to 3");
			}
			else
				if (CurrentPageNumber == 3)
			{
				SceneCameraMovement.CameraPosition = 4;
				PlayerPrefs.SetInt(TargetPageNumberName, 4);
				print("Forward to 4");
			}
			else
				//--CurrentPageNumber == 4
				if (CurrentPageNumber == 4)
			{
				// Storing page 1 means the next Start that reads this key opens on the first page;
				// Loading tells the display scripts to hide during the fade.
				SceneLoad.Loading = true;
				print("Loading Classic Level");
				FadeInOut.NextLevel = NextPageLevelName;
				FadeInOut tmpFadeInOut = (FadeInOut)FindObjectOfType(typeof(FadeInOut));
				PlayerPrefs.SetInt(TargetPageNumberName, 1);
				StartCoroutine(tmpFadeInOut.FadeOutAndLoadLevel());
			}
			else
				if (CurrentPageNumber == 5)
			{
				SceneCameraMovement.CameraPosition = 6;
				PlayerPrefs.SetInt(TargetPageNumberName, 6);
				print("Forward to 6");
			}
		}
		//--Previous Button--//
		if (BtnPositionCode == "Previous")
		{
			if (CurrentPageNumber == 2)
			{
				SceneCameraMovement.CameraPosition = 1;
				PlayerPrefs.SetInt(TargetPageNumberName, 1);
				print("Back to 1");
			}
			else
				if (CurrentPageNumber == 3)
			{
				SceneCameraMovement.CameraPosition = 2;
				PlayerPrefs.SetInt(TargetPageNumberName, 2);
				print("Back to 2");
			}
			else
				if (CurrentPageNumber == 4)
			{
				SceneCameraMovement.CameraPosition = 3;
				PlayerPrefs.SetInt(TargetPageNumberName, 3);
				print("Back to 3");
			}
			else
				if (CurrentPageNumber == 5)
			{
				SceneCameraMovement.CameraPosition = 4;
				PlayerPrefs.SetInt(TargetPageNumberName, 4);
				print("Back to 4");
			}
			else
				if (CurrentPageNumber == 6)
			{
				SceneCameraMovement.CameraPosition = 5;
				PlayerPrefs.SetInt(TargetPageNumberName, 5);
				print("Back to 5");
			}
		}
	}

	public virtual void Main()
	{
	}

}
