/*
 * Works like InGameWaveEffect2 but has its own static SysWaveSpeed, so two groups of zones can
 * publish speeds independently. Entry prints a debug line and CubeMotor.Wave2Level, then stores
 * WaveSpeed if WaveDirection is 1 to 8. Exit resets the field to 0.
 */
using UnityEngine;

using System;



[Serializable]
public class InGameWaveEffect3 : MonoBehaviour
{
  public int WaveDirection;

  public int WaveSpeed;

  /// <summary>
  /// Static and shared by all InGameWaveEffect3 instances. It is a separate field from
  /// InGameWaveEffect2.SysWaveSpeed.
  /// </summary>
  [NonSerialized]
  public static int SysWaveSpeed;

  public InGameWaveEffect3()
    {
    }

  public virtual void Start()
    {
    }

  public virtual void Update()
    {
    }

  /// <summary>
  /// All eight branches assign the same value; direction values outside 1 to 8 leave the field
  /// untouched.
  /// </summary>
  public virtual void OnTriggerEnter(Collider other)
    {
    MonoBehaviour.print("Into Wave 3 effect!");
    MonoBehaviour.print(CubeMotor.Wave2Level);
    if (WaveDirection == 1)
      {
      SysWaveSpeed = WaveSpeed;
      }

    if (WaveDirection == 2)
      {
      SysWaveSpeed = WaveSpeed;
      }

    if (WaveDirection == 3)
      {
      SysWaveSpeed = WaveSpeed;
      }

    if (WaveDirection == 4)
      {
      SysWaveSpeed = WaveSpeed;
      }

    if (WaveDirection == 5)
      {
      SysWaveSpeed = WaveSpeed;
      }

    if (WaveDirection == 6)
      {
      SysWaveSpeed = WaveSpeed;
      }

    if (WaveDirection == 7)
      {
      SysWaveSpeed = WaveSpeed;
      }

    if (WaveDirection == 8)
      {
      SysWaveSpeed = WaveSpeed;
      }
    }

  /// <summary>
  /// Each branch computes WaveSpeed - WaveSpeed, which is 0, so leaving clears the shared value no
  /// matter which zone set it.
  /// </summary>
  public virtual void OnTriggerExit(Collider other)
    {
    MonoBehaviour.print("Leave Wave 3 effect!");
    if (WaveDirection == 1)
      {
      SysWaveSpeed = WaveSpeed - WaveSpeed;
      }

    if (WaveDirection == 2)
      {
      SysWaveSpeed = WaveSpeed - WaveSpeed;
      }

    if (WaveDirection == 3)
      {
      SysWaveSpeed = WaveSpeed - WaveSpeed;
      }

    if (WaveDirection == 4)
      {
      SysWaveSpeed = WaveSpeed - WaveSpeed;
      }

    if (WaveDirection == 5)
      {
      SysWaveSpeed = WaveSpeed - WaveSpeed;
      }

    if (WaveDirection == 6)
      {
      SysWaveSpeed = WaveSpeed - WaveSpeed;
      }

    if (WaveDirection == 7)
      {
      SysWaveSpeed = WaveSpeed - WaveSpeed;
      }

    if (WaveDirection == 8)
      {
      SysWaveSpeed = WaveSpeed - WaveSpeed;
      }
    }
}
