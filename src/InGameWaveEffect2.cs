/*
 * Turns a trigger volume into a wave zone that publishes its WaveSpeed through the static
 * InGameWaveEffect2.SysWaveSpeed while something is inside. On entry it prints a debug line and
 * CubeMotor.Wave2Level. It then copies WaveSpeed into the static field if WaveDirection is 1 to 8.
 * On exit it resets the field to 0.
 */
using UnityEngine;

using System;



[Serializable]
public class InGameWaveEffect2 : MonoBehaviour
{
  public int WaveDirection;

  public int WaveSpeed;

  /// <summary>
  /// Static, so every instance shares it; the zone entered or left last decides the value. It is
  /// kept apart from InGameWaveEffect3's field of the same name.
  /// </summary>
  [NonSerialized]
  public static int SysWaveSpeed;

  public InGameWaveEffect2()
    {
    }

  public virtual void Start()
    {
    }

  public virtual void Update()
    {
    }

  /// <summary>
  /// Every branch from 1 to 8 stores the same value, so WaveDirection only decides whether anything
  /// is written. For example, direction 9 leaves SysWaveSpeed unchanged.
  /// </summary>
  public virtual void OnTriggerEnter(Collider other)
    {
    MonoBehaviour.print("Into Wave 2 effect!");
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
  /// WaveSpeed - WaveSpeed is always 0, e.g. 7 - 7. Leaving any zone therefore clears the shared
  /// speed, even while another zone still overlaps.
  /// </summary>
  public virtual void OnTriggerExit(Collider other)
    {
    MonoBehaviour.print("Leave Wave 2 effect!");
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
