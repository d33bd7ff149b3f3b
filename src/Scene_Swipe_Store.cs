/*
 * Moves the store page stored under TargetPageNumberName one step per swipe flag across pages 1 to
 * 4 and copies it to SceneCameraMovement.CameraPosition. Update starts TimeIntervalFCM whenever
 * TimeTGL is false. The coroutine sets TimeTGL at once, acts on Swipe_Left and Swipe_Right, resets
 * both, waits through Wait.WaitForSecRealtime(0.1f), then clears TimeTGL.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Scene_Swipe_Store : MonoBehaviour
{
    public bool TimeTGL;
    private int CurrentPageNumber;
    public string TargetPageNumberName;

    public virtual void Start()
    {
        TimeTGL = false;
        PlayerPrefs.SetInt("Swipe_Left", 0);
        PlayerPrefs.SetInt("Swipe_Right", 0);
        PlayerPrefs.SetInt("Swipe_Tap", 0);
    }

    public virtual void Update()
    {
        // Polled from Update, so checks follow the frame rate.
        if (!TimeTGL)
            StartCoroutine(TimeIntervalFCM());
    }

    public virtual IEnumerator TimeIntervalFCM()
    {
        TimeTGL = true;

        int SwipeLeft = PlayerPrefs.GetInt("Swipe_Left");
        int SwipeRight = PlayerPrefs.GetInt("Swipe_Right");
        int SwipeTap = PlayerPrefs.GetInt("Swipe_Left");
        int IAP_Processing = PlayerPrefs.GetInt("IAP_Processing");
        // While IAP_Processing is non-zero the swipe is not applied, but the flags are still reset
        // below, so it is discarded rather than deferred.
        if (SwipeLeft == 1 && IAP_Processing == 0)
        {
            CurrentPageNumber = PlayerPrefs.GetInt(TargetPageNumberName);
            // An unset page key reads as 0 and is treated as page 1, so it moves forward to 2.
            // Page 4 has no forward branch.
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
        }

        if (SwipeRight == 1 && IAP_Processing == 0)
        {
            CurrentPageNumber = PlayerPrefs.GetInt(TargetPageNumberName);
            // Pages 0 and 1 have no back branch, so a right swipe on the first page leaves it
            // unchanged.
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
        }

        PlayerPrefs.SetInt("Swipe_Left", 0);
        PlayerPrefs.SetInt("Swipe_Right", 0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
        TimeTGL = false;
    }

    public virtual void Main()
    {
    }
}
