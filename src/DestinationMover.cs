/*
 * Gives an object a destination Transform and a move speed that defaults to 1, and records the
 * object's starting position when the scene starts.
 */
using UnityEngine;

using System;



[Serializable]
public class DestinationMover : MonoBehaviour
{
  public Transform destination;

  private Vector3 originalPosition;

  public float moveSpeed;

  public DestinationMover()
    {
    moveSpeed = 1;
    }

  public virtual void Start()
    {
    originalPosition = transform.position;
    }

  public virtual void Update()
    {
    }
}
