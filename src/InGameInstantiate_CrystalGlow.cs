/*
 * Spawns one crystal-glow prefab as a named child of this object at start, raised 0.1 units.
 */
using UnityEngine;
using System;

[System.Serializable]
public class InGameInstantiate_CrystalGlow : MonoBehaviour {

	
	public GameObject InstantiateCrystalGlow;
 
	
	public virtual void Start () {
		
		//				   Object obj, Vector3 position, Quaternion rotation 
		GameObject clone = (GameObject)Instantiate(InstantiateCrystalGlow, transform.position, transform.rotation);
		clone.name = "FX_CrystalGlow";
		// Parenting keeps the clone's world position, so the 0.1 lift below is in world space.
		clone.transform.parent = gameObject.transform;
		// For example, a parent at y = 0 places the glow at y = 0.1.
		clone.transform.position = new Vector3(clone.transform.position.x, clone.transform.position.y + 0.1f, clone.transform.position.z);
			

		
	}

	public virtual void Update () {


	}

	public virtual void Main () {}	
	
}
