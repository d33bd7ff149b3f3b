/*
 * Spins an object at RotateX, RotateY and RotateZ degrees per second, multiplied by
 * ActionInGameInfoSetup.SlowPercent, only while CubeMotor.GameStart is true.
 */
using System;
using UnityEngine;
[Serializable]
public class Object_Rotating1 : MonoBehaviour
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
            // Both branches rotate by the same scaled amount, so PlayerFocusSlowOn does not change
            // the rate. Example: RotateZ 60 with SlowPercent 0.25 gives 15 degrees per second.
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
