/*
 * Holds an Inspector-assigned player object; its Start, Update and Main are empty.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class SceneCameraMovementMusic : MonoBehaviour
{
	public GameObject player;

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
