/*
 * Spawns a spark prefab at this object's position and rotation each time Spark is called, lifted 1
 * unit higher.
 */
using UnityEngine;
using System;

[System.Serializable]
public class InGameInstantiateCollidePop : MonoBehaviour {

	
	public GameObject InstantiateSpark;

	
	public virtual void Start () {

	}

	public virtual void Update () {

	}
	
	public virtual void Spark () {
		
		//				   Object obj, Vector3 position, Quaternion rotation 
		GameObject clone = (GameObject)Instantiate(InstantiateSpark, transform.position, transform.rotation);
		// The clone has no parent, so it stays where it was spawned even if this object later
		// moves.
		clone.transform.position = new Vector3(clone.transform.position.x, clone.transform.position.y + 1, clone.transform.position.z);
		
	}

	public virtual void Main () {}	
	
}
