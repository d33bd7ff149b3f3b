/*
 * Oscillates the object's world Z between -3 and 3, following a sine wave. The range is absolute,
 * not relative to where the object was placed.
 */
using UnityEngine;

using System;



[Serializable]
public class ObjectMovingMathfSin : MonoBehaviour
{
  [NonSerialized]
  public static float MovingSpeed = 3;

  public ObjectMovingMathfSin()
    {
    }

  public virtual void Update()
    {
    // With MovingSpeed 3, one full cycle takes 2π/3 ≈ 2.09 s. MovingSpeed is static, so changing
    // it changes every instance.
    float TempZ = Mathf.Sin(Time.time * MovingSpeed) * 3;
    Vector3 MyX = transform.position;
    MyX.z = TempZ;
    transform.position = MyX;
    }
}
