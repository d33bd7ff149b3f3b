/*
 * Pulses the object's x and y scale, growing or shrinking it by 0.05 per second. Update starts an
 * UpScale or DownScale coroutine each frame, and each one sets Enlarge when its 0.3 wait from
 * Wait.WaitForSecRealtime ends.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;
using System.Collections;

[Serializable]
public class UIPopUpDown : MonoBehaviour
{
	public bool Enlarge;

	public UIPopUpDown()
	{
		Enlarge = true;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Enlarge)
		{
			// At 60 fps, each frame adds about 0.05 / 60 ≈ 0.00083 to x and y; z is left
			// unchanged.
			transform.localScale = transform.localScale + new Vector3((0.05f * Time.deltaTime), (0.05f * Time.deltaTime), 0f);
			StartCoroutine(UpScale());
		}
		if (!Enlarge)
		{
			transform.localScale = transform.localScale + new Vector3((-0.05f * Time.deltaTime), (-0.05f * Time.deltaTime), 0f);
			StartCoroutine(DownScale());
		}
	}

	public virtual IEnumerator UpScale()
	{
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		Enlarge = false;
	}

	public virtual IEnumerator DownScale()
	{
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
		Enlarge = true;
	}

	public virtual void Main()
	{
	}

}
