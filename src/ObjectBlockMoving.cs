/*
 * Moves every block that has this script along its local X axis at 10 units per second while
 * CubeMotor.GameStart is true. All blocks follow one shared static ItemDir. The "Delay" values
 * pause all blocks for one second before they move Left or Right.
 */
using UnityEngine;

using System;

using System.Collections;

using System.Collections.Generic;

[Serializable]
public class ObjectBlockMoving : MonoBehaviour
{
  /// <summary>
  /// Static, so one value steers every block. Values other than the four checked strings leave the
  /// blocks still, including the empty string used during a delay.
  /// </summary>
  [NonSerialized]
  public static string ItemDir = "Left";

  public ObjectBlockMoving()
    {
    }

  public virtual void Start()
    {
    }

  public virtual void Update()
    {
    if (CubeMotor.GameStart)
      {
      if (ItemDir == "Left")
        {
        transform.Translate((10) * -Time.deltaTime, 0, 0);
        }

      if (ItemDir == "Right")
        {
        transform.Translate((10) * Time.deltaTime, 0, 0);
        }

      if (ItemDir == "LeftDelay")
        {
        // The coroutine clears ItemDir right away, before its first yield. Other blocks updating
        // in the same frame then see an empty string and do not start another delay.
        StartCoroutine_Auto(GoDelay01FCN());
        }

      if (ItemDir == "RightDelay")
        {
        StartCoroutine_Auto(GoDelay02FCN());
        }
      }
    }

  public virtual IEnumerator GoDelay01FCN()
    {
    ItemDir = string.Empty;
    yield return new WaitForSeconds(1f);
    ItemDir = "Left";
    }

  public virtual IEnumerator GoDelay02FCN()
    {
    ItemDir = string.Empty;
    yield return new WaitForSeconds(1f);
    ItemDir = "Right";
    }
}
