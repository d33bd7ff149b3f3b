/*
 * Swings an object along world X between its start X and start X + 1, following sin(time). Y and Z
 * are left as they are.
 */
using UnityEngine;

using System;



[Serializable]
public class ObjectMovingForwardMathfSin : MonoBehaviour
{
  [NonSerialized]
  public static int Speed = 5;

  public Vector3 originalPosition;

  public ObjectMovingForwardMathfSin()
    {
    }

  public virtual void Start()
    {
    originalPosition = transform.position;
    }

  public virtual void Update()
    {
    // sin ranges from -1 to 1, so sin/2 + 0.5 ranges from 0 to 1. For example, at time π/2 the
    // result is originalPosition.x + 1.
    float TempX = originalPosition.x + (Mathf.Sin(Time.time) / 2) + 0.5f;
    Vector3 MyX = transform.position;
    MyX.x = TempX;
    transform.position = MyX;
    }
}
