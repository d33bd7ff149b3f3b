/*
 * Removes its own GameObject as soon as Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class InGameDestroy : MonoBehaviour
{
    public virtual void Start()
    {
        Destroy(gameObject);
    }

	public virtual void Main()
	{
	}
}
