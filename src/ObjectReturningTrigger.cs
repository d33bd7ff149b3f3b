/*
 * Declares trigger enter and exit callbacks with empty bodies.
 */
using UnityEngine;

using System;



[Serializable]
public class ObjectReturningTrigger : MonoBehaviour
{
  public ObjectReturningTrigger()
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

  public virtual void OnTriggerExit(Collider other)
    {
    }
}
