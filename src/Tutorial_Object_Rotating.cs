/*
 * Spins a tutorial object at RotateX, RotateY and RotateZ degrees per second, scaled by
 * ActionInGameInfoSetup.SlowPercent, without waiting for CubeMotor.GameStart.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial_Object_Rotating : MonoBehaviour
{
    public float RotateX;

    public float RotateY;

    public float RotateZ;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Either branch applies the same rotation, so only SlowPercent affects speed. Example:
        // RotateX 100 with SlowPercent 0.3 gives 30 degrees per second.
        if (!ActionInGameInfoSetup.PlayerFocusSlowOn)
            transform.Rotate(RotateX*ActionInGameInfoSetup.SlowPercent*Time.deltaTime, RotateY*ActionInGameInfoSetup.SlowPercent*Time.deltaTime, RotateZ*ActionInGameInfoSetup.SlowPercent*Time.deltaTime);
        if (ActionInGameInfoSetup.PlayerFocusSlowOn)
            transform.Rotate(RotateX*ActionInGameInfoSetup.SlowPercent*Time.deltaTime, RotateY*ActionInGameInfoSetup.SlowPercent*Time.deltaTime, RotateZ*ActionInGameInfoSetup.SlowPercent*Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
