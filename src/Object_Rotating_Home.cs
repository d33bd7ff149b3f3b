/*
 * Spins an object every frame at RotateX, RotateY and RotateZ degrees per second, regardless of
 * game state or slow-motion scaling.
 */
using System;
using UnityEngine;

[Serializable]
public class Object_Rotating_Home : MonoBehaviour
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
