/*
 * Spawns an unparented copy of the spark prefab at this object's position and rotation each time
 * Spark is called.
 */
using UnityEngine;
using System;

[System.Serializable]
public class InGameInstantiateCollideSparkGameOver : MonoBehaviour {

	
	public GameObject InstantiateSpark;

	
	public virtual void Start () {

	}

	public virtual void Update () {

	}
	
	public virtual void Spark () {
		
		//				   Object obj, Vector3 position, Quaternion rotation 
		GameObject clone = (GameObject)Instantiate(InstantiateSpark, transform.position, transform.rotation);


		
	}

	public virtual void Main () {}	
	
}
