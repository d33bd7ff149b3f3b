/*
 * Steps this object along its local z axis according to the shared static CamMoving code, and
 * provides three brief shake routines that jolt the main camera. Movement happens in Update and
 * only while CubeMotor.CanMove is true: code 1 advances toward +z while world height exceeds 14,
 * code 3 retreats toward -z while height is under 24, and code 5 keeps height within 16.5 to 18.
 * While Toggle is true, code 5 is set again every frame.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using Boo.Lang.Runtime;

[Serializable]
public class InGameCameraMovement : MonoBehaviour
{
    public float CamMovingSpeed = 1;

    [NonSerialized]
    public static bool MoveIn;

    [NonSerialized]
    public static bool MoveOut;

    [NonSerialized]
    public static bool Toggle;

    public bool Cali;

    /// <summary>
    /// Static, so one value is shared by all instances and by other scripts.
    /// </summary>
    [NonSerialized]
    public static int CamMoving;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        //for camera moving effects
        if(CamMoving == 1 && CubeMotor.CanMove)
        {
            if(gameObject.transform.position.y > 14)
            {
                // This is a local-space step against a world-height test: 80 * deltaTime per
                // frame, about 1.33 units at 60 fps, so height may end past 14 by less than one
                // step.
                gameObject.transform.Translate(0, 0, Time.deltaTime * 80);
            }
        }

        if(CamMoving == 3 && CubeMotor.CanMove)
        {
            if(gameObject.transform.position.y < 24)
            {
                gameObject.transform.Translate(0, 0, -Time.deltaTime * 80);
            }
        }

        if(CamMoving == 5 && CubeMotor.CanMove)
        {
            if(gameObject.transform.position.y < 16.5f)
            {
                gameObject.transform.Translate(0, 0, -Time.deltaTime * 70);
            }
            // Uses the height after any move made by the previous branch; from 16.5 to 18 both
            // tests fail and the object stays still.
            if(gameObject.transform.position.y > 18)
            {
                gameObject.transform.Translate(0, 0, Time.deltaTime * 70);
            }
        }
        if(Toggle)
        {
            CamMoving = 5;
        }
    }

    public virtual IEnumerator CameraShake01()
    {
        // Offsets (-1,-2), (2,3), (1,-2) and (-2,1) cancel out, so the main camera ends where it
        // started, but if this object is deactivated or destroyed mid-shake, the remaining steps
        // never run.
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

    public virtual void OnGUI()
    {
    }

	public virtual void Main()
	{
	}
}
