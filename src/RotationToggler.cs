/*
 * Tilts the object about X, toward 270° while RotateMe is 0 and toward 90° while it is 1, keeping
 * Y at 90° and Z at 0°. The move is driven by coroutines started every frame.
 */
using UnityEngine;

using System;

using System.Collections;

using System.Collections.Generic;

[Serializable]
public class RotationToggler : MonoBehaviour
{
  public float speed;

  public int RotateMe;

  public RotationToggler()
    {
    speed = 45f;
    }

  public virtual void Start()
    {
    }

  /// <summary>
  /// Starts a new coroutine on every frame. Each one applies a single MoveTowardsAngle step at
  /// once, so the rotation moves forward frame by frame.
  /// </summary>
  public virtual void Update()
    {
    if (this.RotateMe == 0)
      {
      StartCoroutine_Auto(Rotate90());
      }

    if (this.RotateMe == 1)
      {
      StartCoroutine_Auto(Rotate180());
      }
    }

  public virtual IEnumerator Rotate90()
    {
    // One step is speed × deltaTime. At 45°/s and 60 fps that is 0.75° per frame.
    float angle = Mathf.MoveTowardsAngle(transform.eulerAngles.x, 270f, speed * Time.deltaTime);
    transform.eulerAngles = new Vector3(angle, 90f, 0f);
    yield return new WaitForSeconds(2f);
    // Each coroutine flips RotateMe two seconds after it started. Coroutines from earlier frames
    // keep firing their flips after the direction has changed.
    this.RotateMe = 1;
    }

  public virtual IEnumerator Rotate180()
    {
    float angle = Mathf.MoveTowardsAngle(transform.eulerAngles.x, 90f, speed * Time.deltaTime);
    transform.eulerAngles = new Vector3(angle, 90f, 0f);
    yield return new WaitForSeconds(2f);
    this.RotateMe = 0;
    }
}
