/*
 * Spins a blade about its Y axis at 100 degrees per second once CubeMotor.GameStart is true. When
 * anything enters its trigger, it rises straight up in world space for half a second and is then
 * destroyed.
 */
using UnityEngine;

using System;

using System.Collections;

using System.Collections.Generic;

[Serializable]
public class OBJ_BladeRotate : MonoBehaviour
{
  public bool Moving;

  public OBJ_BladeRotate()
    {
    }

  public virtual void Start()
    {
    Moving = false;
    }

  public virtual void Update()
    {
    if (CubeMotor.GameStart)
      {
      transform.Rotate(0, (100) * Time.deltaTime, 0);
      }

    if (Moving)
      {
      // At 20 units per second for the 0.5 s delay, the blade climbs about 10 units before it is
      // removed.
      transform.Translate(0, (20) * Time.deltaTime, 0, Space.World);
      }
    }

  /// <summary>
  /// Unity runs this message as a coroutine: Moving is set at once, and the Destroy waits for the
  /// yield.
  /// </summary>
  public virtual IEnumerator OnTriggerEnter(Collider col)
    {
    Moving = true;
    yield return new WaitForSeconds(0.5f);
    UnityEngine.Object.Destroy(gameObject);
    }
}
