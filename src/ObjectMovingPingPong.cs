/*
 * Moves the object's world Z back and forth at a steady speed between -3 and 17, using
 * Mathf.PingPong. X and Y are kept.
 */
using UnityEngine;

using System;



[Serializable]
public class ObjectMovingPingPong : MonoBehaviour
{
  [NonSerialized]
  public static float MovingSpeed = 15;

  public ObjectMovingPingPong()
    {
    }

  public virtual void Update()
    {
    // PingPong on time × 15 runs from 0 to 20 and back, and subtracting 3 shifts this to -3 to 17.
    // Each leg takes 20/15 ≈ 1.33 s.
    float TempY = Mathf.PingPong(Time.time * MovingSpeed, 20f) - 3;
    Vector3 MyX = transform.position;
    MyX.z = TempY;
    transform.position = MyX;
    }
}
