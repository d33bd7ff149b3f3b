/*
 * Every callback here is empty, so the component adds no behavior.
 */
using System;
using UnityEngine;

[Serializable]
public class InGameFailBlockPlayback : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
		
	public virtual void Main()
	{
	}
}
