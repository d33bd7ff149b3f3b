/*
 * Spawns one copy of a glow prefab as a named child of this object when the scene starts, placed
 * 0.1 units lower.
 */
using UnityEngine;
using System;

[System.Serializable]
public class InGameInstantiate : MonoBehaviour {

	
	public GameObject InstantiateGlow;
 
	
	public virtual void Start () {
		
		//				   Object obj, Vector3 position, Quaternion rotation 
		GameObject clone = (GameObject)Instantiate(InstantiateGlow, transform.position, transform.rotation);
		clone.name = "FX_ShiningCrystal";
		// Parenting keeps the clone's world position, so the offset below is applied in world
		// space.
		clone.transform.parent = gameObject.transform;
		
		// Lowers the clone by 0.1 units on world Y; for example, a parent at y = 2 puts the clone
		// at y = 1.9.
		clone.transform.position = new Vector3(clone.transform.position.x, clone.transform.position.y - 0.1f, clone.transform.position.z);
			

		
	}

	public virtual void Update () {


	}

	public virtual void Main () {}	
	
}
