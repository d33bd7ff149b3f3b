/*
 * Moves this object along its local z axis at CamMovingSpeed units per second according to the
 * shared static code CamMoving, and provides three shake routines for the main camera. Codes 1 and
 * 2 run only while MoveOut is false, and codes 3, 4 and 5 run only while MoveIn is false. Each
 * code stops once world height crosses its limit. Update also prints the current height to the
 * console every frame.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using Boo.Lang.Runtime;

[Serializable]
public class InGameCameraMovement_Backup : MonoBehaviour
{
    /// <summary>
    /// Units per second along local z; at the default 30 and 0.02 s per frame, each step is 0.6.
    /// </summary>
    public float CamMovingSpeed = 30;

    [NonSerialized]
    public static bool MoveIn;

    [NonSerialized]
    public static bool MoveOut;

    public bool Cali;

    [NonSerialized]
    public static int CamMoving;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        print(gameObject.transform.position.y);

        if(CamMoving == 1 && !MoveOut)
        {
            if(gameObject.transform.position.y > 7)
            {
                gameObject.transform.Translate(0, 0, Time.deltaTime * CamMovingSpeed);
            }
        }

        // Codes 2 and 5 both step toward -z until height reaches 8.8; they differ only in which
        // flag blocks them.
        if(CamMoving == 2 && !MoveOut)
        {
            if(gameObject.transform.position.y < 8.8f)
            {
                gameObject.transform.Translate(0, 0, -Time.deltaTime * CamMovingSpeed);
            }
        }

        if(CamMoving == 3 && !MoveIn)
        {
            if(gameObject.transform.position.y < 11)
            {
                gameObject.transform.Translate(0, 0, -Time.deltaTime * CamMovingSpeed);
            }
        }

        // Code 4 tests for height above 8.8, the opposite of code 2's test, and it steps the
        // opposite way.
        if(CamMoving == 4 && !MoveIn)
        {
            if(gameObject.transform.position.y > 8.8f)
            {
                gameObject.transform.Translate(0, 0, Time.deltaTime * CamMovingSpeed);
            }
        }
	
        if(CamMoving == 5 && !MoveIn)
        {
            if(gameObject.transform.position.y < 8.8f)
            {
                gameObject.transform.Translate(0, 0, -Time.deltaTime * CamMovingSpeed);
            }
        }
    }

    public virtual IEnumerator CameraShake01()
    {
        // The four translations add up to zero on both axes, so the main camera returns to its
        // start after the three 0.02 s waits.
        Camera.main.transform.Translate(-1, -2, 0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
        Camera.main.transform.Translate(2, 3, 0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
        Camera.main.transform.Translate(1, -2, 0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
        Camera.main.transform.Translate(-2, 1, 0);
    }

    public virtual IEnumerator CameraShake02()
    {
        Camera.main.transform.Translate(-2, 1, 0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
        Camera.main.transform.Translate(2, -2, 0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
        Camera.main.transform.Translate(1, 3, 0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
        Camera.main.transform.Translate(-1, -2, 0);
    }

    public virtual IEnumerator CameraShake03()
    {
        Camera.main.transform.Translate(1, -1, 0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
        Camera.main.transform.Translate(-2, 3, 0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
        Camera.main.transform.Translate(-1, -3, 0);
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.02f));
        Camera.main.transform.Translate(2, 1, 0);
    }

	public virtual void Main()
	{
	}
}
