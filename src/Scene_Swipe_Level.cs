/*
 * Turns swipe flags kept in PlayerPrefs into page steps for a menu of pages 1 to 7. Start clears
 * the Swipe_Left, Swipe_Right and Swipe_Tap keys and TimeTGL. FixedUpdate starts TimeIntervalFCM
 * whenever none is pending. The coroutine reads the flags, moves the page stored under
 * TargetPageNumberName one step forward or back, copies it to SceneCameraMovement.CameraPosition,
 * resets the flags, and waits before the next poll.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Scene_Swipe_Level : MonoBehaviour
{
    /// <summary>
    /// True while a TimeIntervalFCM run is pending, so only one runs at a time.
    /// </summary>
    public bool TimeTGL;
    /// <summary>
    /// Working copy of the stored page, re-read from PlayerPrefs before each step.
    /// </summary>
    private int CurrentPageNumber;
    public string TargetPageNumberName;

    public virtual void Start()
    {
        TimeTGL = false;
        PlayerPrefs.SetInt("Swipe_Left", 0);
        PlayerPrefs.SetInt("Swipe_Right", 0);
        PlayerPrefs.SetInt("Swipe_Tap", 0);
    }

    public virtual void FixedUpdate()
    {
        // StartCoroutine runs the coroutine up to its first yield at once, so TimeTGL is already
        // true when the next FixedUpdate checks it.
        if (!TimeTGL)
            StartCoroutine(TimeIntervalFCM());
    }

    public virtual IEnumerator TimeIntervalFCM()
    {
        TimeTGL = true;

        // GetInt yields 0 for a key never set, which counts as no swipe.
        int SwipeLeft = PlayerPrefs.GetInt("Swipe_Left");
        int SwipeRight = PlayerPrefs.GetInt("Swipe_Right");
        int SwipeTap = PlayerPrefs.GetInt("Swipe_Left");
        // Left and right are tested independently. If both flags are 1, a forward step and then a
        // back step run in the same pass, e.g. page 3 goes to 4 and back to 3.
        if (SwipeLeft == 1)
        {
            CurrentPageNumber = PlayerPrefs.GetInt(TargetPageNumberName);
            // Page 0 is handled like page 1, so an unset page key, read as 0, moves forward to 2.
            if (CurrentPageNumber == 0 || CurrentPageNumber == 1)
            {
                SceneCameraMovement.CameraPosition = 2;
                PlayerPrefs.SetInt(TargetPageNumberName, 2);
                print("Forward to 2");
            }
            else if (CurrentPageNumber == 2)
            {
                SceneCameraMovement.CameraPosition = 3;
                PlayerPrefs.SetInt(TargetPageNumberName, 3);
                print("Forward to 3");
            }
            else if (CurrentPageNumber == 3)
            {
                SceneCameraMovement.CameraPosition = 4;
                PlayerPrefs.SetInt(TargetPageNumberName, 4);
                print("Forward to 4");
            }
            else if (CurrentPageNumber == 4)
            {
                SceneCameraMovement.CameraPosition = 5;
                PlayerPrefs.SetInt(TargetPageNumberName, 5);
                print("Forward to 5");
            }
            else if (CurrentPageNumber == 5)
            {
                SceneCameraMovement.CameraPosition = 6;
                PlayerPrefs.SetInt(TargetPageNumberName, 6);
                print("Forward to 6");
            }
            else if (CurrentPageNumber == 6)
            {
                // Page 7 has no forward branch, so a left swipe there leaves the page unchanged.
                SceneCameraMovement.CameraPosition = 7;
                PlayerPrefs.SetInt(TargetPageNumberName, 7);
                print("Forward to 7");
            }
        }

        if (SwipeRight == 1)
        {
            CurrentPageNumber = PlayerPrefs.GetInt(TargetPageNumberName);
            // Pages 0 and 1 have no back branch, so a right swipe on the first page does nothing.
            if (CurrentPageNumber == 2)
            {
                SceneCameraMovement.CameraPosition = 1;
                PlayerPrefs.SetInt(TargetPageNumberName, 1);
                print("Back to 1");
            }
            else if (CurrentPageNumber == 3)
            {
                SceneCameraMovement.CameraPosition = 2;
                PlayerPrefs.SetInt(TargetPageNumberName, 2);
                print("Back to 2");
            }
            else if (CurrentPageNumber == 4)
            {
                SceneCameraMovement.CameraPosition = 3;
                PlayerPrefs.SetInt(TargetPageNumberName, 3);
                print("Back to 3");
            }
            else if (CurrentPageNumber == 5)
            {
                SceneCameraMovement.CameraPosition = 4;
                PlayerPrefs.SetInt(TargetPageNumberName, 4);
                print("Back to 4");
            }
            else if (CurrentPageNumber == 6)
            {
                SceneCameraMovement.CameraPosition = 5;
                PlayerPrefs.SetInt(TargetPageNumberName, 5);
                print("Back to 5");
            }
            else if (CurrentPageNumber == 7)
            {
                SceneCameraMovement.CameraPosition = 6;
                PlayerPrefs.SetInt(TargetPageNumberName, 6);
                print("Back to 6");
            }
        }

        // Both flags are reset even when no branch matched, so a swipe past either end is dropped,
        // not kept for later.
        PlayerPrefs.SetInt("Swipe_Left", 0);
        PlayerPrefs.SetInt("Swipe_Right", 0);
        // Yielding the nested coroutine keeps TimeTGL true until Wait.WaitForSecRealtime(0.1f)
        // ends, which sets the minimum gap between polls.
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
        TimeTGL = false;
    }

    public virtual void Main()
    {
    }
}
