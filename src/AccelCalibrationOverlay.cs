/*
 * Shows a tilt guide during calibration and, on touch or click, takes the current tilt as the new
 * reference angle. Update maps accelerometer readings to a Cali texture and sets the shared
 * CalibrationOK flag. A touch on the overlay calls GoCalibrating only while that flag and
 * InCalibrating are both set. GoCalibrating hands the angle to CubeMotor and starts FadeOut, which
 * ends in UIOff.
 */
using System;
using UnityEngine;

[Serializable]
public class AccelCalibrationOverlay : MonoBehaviour
{
	public Vector3 dir;

	public float NormalX;

	public float NormalZ;

	public float NewAngle;

	[NonSerialized]
	public static bool CalibrationOK;

	[NonSerialized]
	public static bool InCalibrating;

	public string DestroyCalibrationCountDownOBJ;

	public GameObject CalibrateCountDownOBJ;

	public float fadeSpeed;

	public float FadeTimer;

	public Texture2D Cali01;

	public Texture2D Cali02;

	public Texture2D Cali03;

	public Texture2D Cali04;

	public Texture2D Cali05;

	public Texture2D Cali06;

	public Texture2D Cali07;

	public Texture2D Cali08;

	public Texture2D Cali09;

	[NonSerialized]
	public static float TimeUsed;

	public AccelCalibrationOverlay()
	{
		dir = Vector3.zero;
		fadeSpeed = 0.5f;
		FadeTimer = 1;
	}

	public virtual void Start()
	{
		// On screens exactly 320 pixels tall the overlay gets this fixed scale; other heights keep
		// the scale set in the scene.
		if (Screen.height == 320)
		{
			transform.localScale = new Vector3(-0.5f, -0.8f, 0f);
		}
	}

	public virtual void Update()
	{
		// Only these two remapped axes feed the tilt bands below: dir.x is the negated
		// accelerometer y, and dir.z is the raw x.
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
		if (fingers > 0 && CalibrationOK && InCalibrating && !BtnCalibrate.ResetDelay)
		{
			GoCalibrating();
		}
		// Each later test that passes overwrites the earlier ones, so the deepest band wins. For
		// dir.z = -0.5 the -0.325 and -0.425 tests pass and -0.525 fails, leaving Cali06 with
		// CalibrationOK true.
		if (!(dir.z > -0.325f))
		{
			guiTexture.texture = Cali07;
			CalibrationOK = false;
		}
		if (!(dir.z > -0.425f))
		{
			guiTexture.texture = Cali06;
			CalibrationOK = true;
		}
		if (!(dir.z > -0.525f))
		{
			guiTexture.texture = Cali03;
			CalibrationOK = true;
		}
		if (!(dir.z > -0.625f))
		{
			guiTexture.texture = Cali08;
			CalibrationOK = true;
		}
		if (!(dir.z > -0.725f))
		{
			guiTexture.texture = Cali09;
			CalibrationOK = false;
		}
		// Sideways tilt is judged only at dir.z ≤ -0.425 and always clears the flag. An |dir.x| of
		// 0.2 or more overrides the texture set at ±0.05.
		if (!(dir.x < 0.05f) && !(dir.z > -0.425f))
		{
			guiTexture.texture = Cali04;
			CalibrationOK = false;
		}
		if (!(dir.x < 0.2f) && !(dir.z > -0.425f))
		{
			guiTexture.texture = Cali05;
			CalibrationOK = false;
		}
		if (!(dir.x > -0.05f) && !(dir.z > -0.425f))
		{
			guiTexture.texture = Cali02;
			CalibrationOK = false;
		}
		if (!(dir.x > -0.2f) && !(dir.z > -0.425f))
		{
			guiTexture.texture = Cali01;
			CalibrationOK = false;
		}
	}

	public virtual void OnMouseDown()
	{
		// Skips the CalibrationOK, InCalibrating and ResetDelay checks that gate touches in
		// Update.
		GoCalibrating();
	}

	public virtual void GoCalibrating()
	{
		// The raw accelerometer x at this moment becomes CubeMotor's reference angle. Setting
		// timeScale to 1 lets the fade, which runs on scaled time, advance.
		NewAngle = Input.acceleration.x;
		CubeMotor.Angle = NewAngle;
		Time.timeScale = 1f;
		BtnCalibrate.InCalibrate = false;
		InGameCalibration.CalibrationOK = false;
		CubeMotor.CanMove = true;
		StartCoroutine_Auto(FadeOut());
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
			// Alpha falls linearly from 0.5 to 0. With fadeSpeed 0.5 and FadeTimer 0.25, alpha is
			// 0.25.
			color.a = Mathf.Lerp(0.5f, 0f, FadeTimer / fadeSpeed);
			guiTexture.color = color;
			yield return null;
			FadeTimer += Time.deltaTime;
		}
		UIOff();
		// Alpha returns to 0.5 so the overlay is visible again at the next UIOn.
		Color color2 = guiTexture.color;
		color2.a = 0.5f;
		guiTexture.color = color2;
	}
}
