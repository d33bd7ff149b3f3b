using UnityEngine;

/// <summary>
/// The countdown number's display flag, in the shape of InGameFinishedDisplayStageNumber's;
/// InGamePause_C clears it when the player leaves the level.
/// </summary>
[System.Serializable]
public class CountDownNumber : MonoBehaviour
{
	public static bool CodeOn;
}
