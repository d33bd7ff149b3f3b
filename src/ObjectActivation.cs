/*
 * Declares Unity callbacks and UIOn/UIOff hooks, all with empty bodies.
 */
using UnityEngine;

using System;



[Serializable]
public class ObjectActivation : MonoBehaviour
{
  public ObjectActivation()
    {
    }

  public virtual void Start()
    {
    }

  public virtual void Update()
    {
    }

  public virtual void UIOn()
    {
    }

  public virtual void UIOff()
    {
    }
}
