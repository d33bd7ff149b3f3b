/*
 * Spawns a glow prefab as a named child of this object on demand, with three placements chosen by
 * which method is called.
 */
using UnityEngine;
using System;

[System.Serializable]
public class InGameInstantiate_Offset : MonoBehaviour {

	
	public GameObject InstantiateGlow;
 
	
	public virtual void Start () {
		

	}

	public virtual void Update () {


	}
	
	/// <summary>
	/// Clones at this object's pose, parents it, then lifts it 0.5 world units.
	/// </summary>
	public virtual void GoInstantiate () {
		GameObject clone = (GameObject)Instantiate(InstantiateGlow, transform.position, transform.rotation);
		clone.name = "FX_ShiningCrystal";
		clone.transform.parent = gameObject.transform;
		
		clone.transform.position = new Vector3(clone.transform.position.x, clone.transform.position.y + 0.5f, clone.transform.position.z);
	}
	
	/// <summary>
	/// Same as GoInstantiate, but the clone is scaled to 0.4 on X and Y relative to its new parent
	/// and lifted 1 unit instead of 0.5.
	/// </summary>
	public virtual void GoInstantiateSmall () {
		GameObject clone = (GameObject)Instantiate(InstantiateGlow, transform.position, transform.rotation);
		clone.name = "FX_ShiningCrystal";
		clone.transform.parent = gameObject.transform;
		// Scale is set after parenting, so it is local to the parent; a parent scaled 2 yields a
		// clone that appears 0.8.
		clone.transform.localScale = new Vector3(0.4f,0.4f,1);
		clone.transform.position = new Vector3(clone.transform.position.x, clone.transform.position.y + 1, clone.transform.position.z);
	}
	
	/// <summary>
	/// Two separate moves give a net offset of +0.5 on X and +0.5 on Y; for example, a parent at
	/// (1, 1, 0) puts the clone at (1.5, 1.5, 0).
	/// </summary>
	public virtual void GoInstantiateNewCoins () {
		GameObject clone = (GameObject)Instantiate(InstantiateGlow, transform.position, transform.rotation);
		clone.name = "FX_ShiningCrystal";
		clone.transform.parent = gameObject.transform;
		
		clone.transform.position = new Vector3(clone.transform.position.x, clone.transform.position.y + 0.5f, clone.transform.position.z);
		clone.transform.position = new Vector3(clone.transform.position.x + 0.5f, clone.transform.position.y, clone.transform.position.z);
	}

	public virtual void Main () {}	
	
}
