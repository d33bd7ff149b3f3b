/*
 * Holds a DirectionSetup string; its trigger and update callbacks are empty.
 */
using UnityEngine;

using System;



[Serializable]
public class ObjectDivert : MonoBehaviour
{
  public string DirectionSetup;

  public ObjectDivert()
    {
    }

  public virtual void Start()
    {
    }

  public virtual void Update()
    {
    }

  public virtual void OnTriggerEnter(Collider other)
    {
    }
}
