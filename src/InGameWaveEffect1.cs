/*
 * Turns a trigger volume into a wind or wave zone that drives shared static state on CubeMotor. On
 * entry it copies its WaveSpeed into CubeMotor.SysWindForce and raises the single WaveNToggle that
 * matches WaveDirection. On exit it lowers that toggle again. Its own renderer is hidden at start,
 * so the zone is invisible and only the collider has an effect.
 */
using UnityEngine;

using System;



[Serializable]
public class InGameWaveEffect1 : MonoBehaviour
{
  /// <summary>
  /// Expected to be 1 to 8, one value per CubeMotor WaveNToggle flag. Any other value makes both
  /// trigger callbacks only print.
  /// </summary>
  public int WaveDirection;

  public float WaveSpeed;

  public bool RunOnceToggle;

  public InGameWaveEffect1()
    {
    }

  public virtual void Start()
    {
    // Hides the zone's mesh. The collider stays active, so triggers still fire.
    renderer.enabled = false;
    }

  public virtual void Update()
    {
    }

  /// <summary>
  /// Fires for any collider that enters; the other collider is never checked. Zones with different
  /// directions write the same SysWindForce, so the one entered last sets the force.
  /// </summary>
  public virtual void OnTriggerEnter(Collider other)
    {
    MonoBehaviour.print("Into Wave effect!");
    if (WaveDirection == 1)
      {
      CubeMotor.SysWindForce = WaveSpeed;
      CubeMotor.Wave1Toggle = true;
      }

    if (WaveDirection == 2)
      {
      CubeMotor.SysWindForce = WaveSpeed;
      CubeMotor.Wave2Toggle = true;
      }

    if (WaveDirection == 3)
      {
      CubeMotor.SysWindForce = WaveSpeed;
      CubeMotor.Wave3Toggle = true;
      }

    if (WaveDirection == 4)
      {
      CubeMotor.SysWindForce = WaveSpeed;
      CubeMotor.Wave4Toggle = true;
      }

    if (WaveDirection == 5)
      {
      CubeMotor.SysWindForce = WaveSpeed;
      CubeMotor.Wave5Toggle = true;
      }

    if (WaveDirection == 6)
      {
      CubeMotor.SysWindForce = WaveSpeed;
      CubeMotor.Wave6Toggle = true;
      }

    if (WaveDirection == 7)
      {
      CubeMotor.SysWindForce = WaveSpeed;
      CubeMotor.Wave7Toggle = true;
      }

    if (WaveDirection == 8)
      {
      CubeMotor.SysWindForce = WaveSpeed;
      CubeMotor.Wave8Toggle = true;
      }
    }

  /// <summary>
  /// Only the matching toggle is cleared. SysWindForce keeps the last value written until another
  /// zone is entered.
  /// </summary>
  public virtual void OnTriggerExit(Collider other)
    {
    MonoBehaviour.print("Leave Wave effect!");
    if (WaveDirection == 1)
      {
      CubeMotor.Wave1Toggle = false;
      }

    if (WaveDirection == 2)
      {
      CubeMotor.Wave2Toggle = false;
      }

    if (WaveDirection == 3)
      {
      CubeMotor.Wave3Toggle = false;
      }

    if (WaveDirection == 4)
      {
      CubeMotor.Wave4Toggle = false;
      }

    if (WaveDirection == 5)
      {
      CubeMotor.Wave5Toggle = false;
      }

    if (WaveDirection == 6)
      {
      CubeMotor.Wave6Toggle = false;
      }

    if (WaveDirection == 7)
      {
      CubeMotor.Wave7Toggle = false;
      }

    if (WaveDirection == 8)
      {
      CubeMotor.Wave8Toggle = false;
      }
    }

  /// <summary>
  /// Removes the whole GameObject, collider included, so no exit callback will follow from this
  /// zone.
  /// </summary>
  public virtual void DestroyFCN()
    {
    UnityEngine.Object.Destroy(gameObject);
    }
}
