/*
 * Runs the same tilt-guided calibration overlay as AccelCalibrationOverlay, with finer tilt bands
 * and two timed locks. Update picks a Cali texture and CalibrationOK from the accelerometer unless
 * CaliLock is set. A touch on the overlay starts the GoCalibrating coroutine only if TouchDelay is
 * clear and the calibration flags allow it. GoCalibrating sets the CubeMotor angle, starts FadeOut
 * and TouchDelayFCN, and holds CaliLock for 0.5 s.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchCalibrationOverlay : MonoBehaviour
{
	public Vector3 dir;

	public float NormalX;

	public float NormalZ;

	public bool TouchDelay;

	public float NewAngle;

	[NonSerialized]
	public static bool CalibrationOK;

	[NonSerialized]
	public static bool InCalibrating;

	public string DestroyCalibrationCountDownOBJ;

	public GameObject CalibrateCountDownOBJ;

	public float fadeSpeed;

	public float FadeTimer;

	public bool CaliLock;

	public Texture2D Cali01;

	public Texture2D Cali02;

	public Texture2D Cali03;

	public Texture2D Cali04;

	public Texture2D Cali05;

	public Texture2D Cali11;

	public Texture2D Cali12;

	public Texture2D Cali16;

	public Texture2D Cali17;

	public Texture2D Cali21;

	public Texture2D Cali26;

	[NonSerialized]
	public static float TimeUsed;

	public TouchCalibrationOverlay()
	{
		dir = Vector3.zero;
		fadeSpeed = 0.5f;
		FadeTimer = 1;
	}

	public virtual void Start()
	{
		if (Screen.height == 320)
		{
			transform.localScale = new Vector3(-0.5f, -0.8f, 0f);
		}
	}

	public virtual void Update()
	{
		dir.x = 0f - Input.acceleration.y;
		dir.z = Input.acceleration.x;
		int fingers = 0;
		int i = 0;
		Touch[] touches = Input.touches;
		int length = touches.Length;
		while (i < length)
		{
			if (touches[i].phase != TouchPhase.Ended && touches[i].phase != TouchPhase.Canceled && guiTexture.HitTest(touches[i].position))
			{
				fingers++;
			}
			i++;
		}
		// Without TouchDelay, a finger held on the overlay would restart GoCalibrating every
		// frame. TouchDelayFCN keeps the flag set for 0.5 s.
		if (fingers > 0 && !TouchDelay && CalibrationOK && InCalibrating && !BtnCalibrate.ResetDelay)
		{
			StartCoroutine_Auto(GoCalibrating());
		}
		// While CaliLock is set, the texture and CalibrationOK keep their last values.
		if (!CaliLock)
		{
			// Later tests that pass overwrite earlier ones. For dir.z = -0.55 the tests from
			// -0.325 through -0.525 pass and -0.575 fails, ending on Cali01 with CalibrationOK
			// true. Only dir.z at or below -0.425 and above -0.725 is accepted.
			if (!(dir.z > -0.325f))
			{
				guiTexture.texture = Cali04;
				CalibrationOK = false;
			}
			if (!(dir.z > -0.425f))
			{
				guiTexture.texture = Cali12;
				CalibrationOK = true;
			}
			if (!(dir.z > -0.475f))
			{
				guiTexture.texture = Cali11;
				CalibrationOK = true;
			}
			if (!(dir.z > -0.525f))
			{
				guiTexture.texture = Cali01;
				CalibrationOK = true;
			}
			if (!(dir.z > -0.575f))
			{
				guiTexture.texture = Cali16;
				CalibrationOK = true;
			}
			if (!(dir.z > -0.625f))
			{
				guiTexture.texture = Cali17;
				CalibrationOK = true;
			}
			if (!(dir.z > -0.725f))
			{
				guiTexture.texture = Cali05;
				CalibrationOK = false;
			}
			// Sideways tilt is judged only at dir.z ≤ -0.425 and always rejects. An |dir.x| of 0.2
			// or more overrides the texture set at ±0.05.
			if (!(dir.x < 0.05f) && !(dir.z > -0.425f))
			{
				guiTexture.texture = Cali26;
				CalibrationOK = false;
			}
			if (!(dir.x < 0.2f) && !(dir.z > -0.425f))
			{
				guiTexture.texture = Cali03;
				CalibrationOK = false;
			}
			if (!(dir.x > -0.05f) && !(dir.z > -0.425f))
			{
				guiTexture.texture = Cali21;
				CalibrationOK = false;
			}
			if (!(dir.x > -0.2f) && !(dir.z > -0.425f))
			{
				guiTexture.texture = Cali02;
				CalibrationOK = false;
			}
		}
	}

	public virtual void OnMouseDown()
	{
		// Starts calibration without the flag checks that gate touches in Update.
		StartCoroutine_Auto(GoCalibrating());
	}

	public virtual System.Collections.IEnumerator GoCalibrating()
	{
		// CaliLock freezes the shown texture while the overlay fades out, until the wait below
		// finishes.
		StartCoroutine_Auto(TouchDelayFCN());
		CaliLock = true;
		NewAngle = Input.acceleration.x;
		CubeMotor.Angle = NewAngle;
		Time.timeScale = 1f;
		StartCoroutine_Auto(FadeOut());
		BtnCalibrate.InCalibrate = false;
		InGameCalibration.CalibrationOK = false;
		CubeMotor.CanMove = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
		CaliLock = false;
	}

	public virtual void KillCounter()
	{
		UnityEngine.Object.Destroy(GameObject.Find(DestroyCalibrationCountDownOBJ));
	}

	public virtual void UIOn()
	{
		guiTexture.enabled = true;
		InCalibrating = true;
	}

	public virtual void UIOff()
	{
		guiTexture.enabled = false;
		InCalibrating = false;
	}

	public virtual System.Collections.IEnumerator FadeOut()
	{
		FadeTimer = 0;
		while ((double)FadeTimer < (double)fadeSpeed)
		{
			Color color = guiTexture.color;
			// Alpha falls linearly from 0.5 to 0 over fadeSpeed seconds of scaled time, which
			// GoCalibrating has just set to 1.
			color.a = Mathf.Lerp(0.5f, 0f, FadeTimer / fadeSpeed);
			guiTexture.color = color;
			yield return null;
			FadeTimer += Time.deltaTime;
		}
		UIOff();
		Color color2 = guiTexture.color;
		// Restores alpha 0.5 for the next UIOn.
		color2.a = 0.5f;
		guiTexture.color = color2;
	}

	public virtual System.Collections.IEnumerator TouchDelayFCN()
	{
		TouchDelay = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
		TouchDelay = false;
	}
}
