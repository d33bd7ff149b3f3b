/*
 * Every frame, places this object at (-1.4, 11, 0.4) while InGameCalibration.TutorialCode is 4,
 * and at (-15, 11, 0) otherwise.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial_Mode_Crystal : MonoBehaviour
{
	public void Start ()
	{

	}

	public void Update ()
	{
		if (InGameCalibration.TutorialCode == 4) { transform.position = new Vector3(-1.4f, 11, 0.4f); }
		if (InGameCalibration.TutorialCode != 4) { transform.position = new Vector3(-15, 11, 0); }
	}
}
