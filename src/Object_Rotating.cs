/*
 * Spins an object at RotateX, RotateY and RotateZ degrees per second, scaled by the shared
 * ActionInGameInfoSetup.SlowPercent. It only spins while CubeMotor.GameStart is true.
 */
using System;
using UnityEngine;

[Serializable]
public class Object_Rotating : MonoBehaviour
{
    public float RotateX;

    public float RotateY;

    public float RotateZ;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (CubeMotor.GameStart)
        {
            // Exactly one of the two branches runs each frame, and both apply the same scaled
            // rotation. The speed therefore depends on SlowPercent alone. Example: RotateY 90 with
            // SlowPercent 0.5 gives 45 degrees per second.
            if (!ActionInGameInfoSetup.PlayerFocusSlowOn)
                transform.Rotate(RotateX*ActionInGameInfoSetup.SlowPercent*Time.deltaTime, RotateY*ActionInGameInfoSetup.SlowPercent*Time.deltaTime, RotateZ*ActionInGameInfoSetup.SlowPercent*Time.deltaTime);
            if (ActionInGameInfoSetup.PlayerFocusSlowOn)
                transform.Rotate(RotateX*ActionInGameInfoSetup.SlowPercent*Time.deltaTime, RotateY*ActionInGameInfoSetup.SlowPercent*Time.deltaTime, RotateZ*ActionInGameInfoSetup.SlowPercent*Time.deltaTime);
        }
    }

    public virtual void Main()
    {
    }
}
