/*
 * Rotates a store cube continuously at RotateX, RotateY and RotateZ degrees per second, scaled by
 * deltaTime, with no gating.
 */
using System;
using UnityEngine;

[Serializable]
public class Store_Qube_Rotating : MonoBehaviour
{
    public float RotateX;

    public float RotateY;

    public float RotateZ;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(RotateX*Time.deltaTime, RotateY*Time.deltaTime, RotateZ*Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
