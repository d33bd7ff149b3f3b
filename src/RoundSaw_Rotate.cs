/*
 * Spins a saw about its local Z axis at a fixed 200 degrees per second, always.
 */
using System;
using UnityEngine;

[Serializable]
public class RoundSaw_Rotate : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(0, 0, 200*Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
