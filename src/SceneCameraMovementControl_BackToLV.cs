/*
 * Handles a clicked Next or Previous page button in a paged menu, storing the page in PlayerPrefs
 * under TargetPageNumberName and mirroring it into the static SceneCameraMovement.CameraPosition.
 * Start moves the camera to the saved page. Update re-reads the page each frame and, on a left
 * click whose ray hits an object tagged TargetObjectTag, calls DoSomething and plays a click
 * sound. Previous from page 1 leaves through FadeInOut to NextPageLevelName.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class SceneCameraMovementControl_BackToLV : MonoBehaviour
{
	/// <summary>
	/// Tag of the collider this button reacts to; clicks on other objects are ignored.
	/// </summary>
	public string TargetObjectTag;

	/// <summary>
	/// Either "Next" or "Previous"; any other value makes DoSomething do nothing.
	/// </summary>
	public string BtnPositionCode;

	public int CurrentPageNumber;

	public string TargetPageNumberName;

	public string NextPageLevelName;

	public virtual void Start()
	{
		// A missing key reads as 0, which matches no branch and leaves CameraPosition unchanged.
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
		if (Input.GetMouseButtonDown(0))
		{
			Ray mRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit mRaycastHit = new RaycastHit();
			// Only colliders within 100 units of the camera along the click ray count.
			if (Physics.Raycast(mRay, out mRaycastHit, 100f))
			{
				GameObject tmpObject = mRaycastHit.collider.gameObject;
				if (tmpObject.tag == TargetObjectTag)
				{
					DoSomething();
					Action_InMenu_Seound tmpSeound = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
					tmpSeound.ClickSD();
				}
			}
		}
	}

	/// <summary>
	/// Next steps pages 1..5 up by one and does nothing on page 6; Previous steps pages 2..6 down
	/// by one. It uses the page read in Update this frame, so one click moves one page.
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
				if (CurrentPageNumber == 4)
			{
				SceneCameraMovement.CameraPosition = 5;
				PlayerPrefs.SetInt(TargetPageNumberName, 5);
				print("Forward to 5");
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
			// Standalone check, not part of the else chain below: it sets SceneLoad.Loading so the
			// display scripts hide, stores page 4 so the next Start reading this key opens page 4,
			// and starts the fade that loads NextPageLevelName. The chain below still sees page 1
			// and does nothing.
			if (CurrentPageNumber == 1)
			{
				SceneLoad.Loading = true;
				print("JUMP TO Arcade Level");
				FadeInOut.NextLevel = NextPageLevelName;
				FadeInOut tmpFadeInOut = (FadeInOut)FindObjectOfType(typeof(FadeInOut));
				PlayerPrefs.SetInt(TargetPageNumberName, 4);
				StartCoroutine(tmpFadeInOut.FadeOutAndLoadLevel());
			}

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
