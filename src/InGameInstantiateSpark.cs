/*
 * An invisible spawn point that creates a spark prefab as its child on request, and can draw a
 * random number from 1 to 10.
 */
using UnityEngine;
using System;

[System.Serializable]
public class InGameInstantiateSpark : MonoBehaviour {

	
	public GameObject InstantiateSpark;
	public int RandomNum;

	public virtual void Start () {
			// Hides this point's own mesh so that only the spawned sparks are seen.
			renderer.enabled = false;
	}

	public virtual void Update () {
		

	}

	public virtual void SparkOn () {
		
		//				   Object obj, Vector3 position, Quaternion rotation 
		GameObject clone = (GameObject)Instantiate(InstantiateSpark, transform.position, transform.rotation);
		// Parented to this point, so each spark follows it if it moves.
		clone.transform.parent = gameObject.transform;
		
	}
			
	public virtual void RaondomNumGenerator () {
		// With integers, Random.Range excludes the upper bound, so the result is 1 to 10; each of
		// those values has exactly one print below.
		RandomNum = UnityEngine.Random.Range(1,11);
		if (RandomNum==1) print("1");
		if (RandomNum==2) print("2");
		if (RandomNum==3) print("3");
		if (RandomNum==4) print("4");
		if (RandomNum==5) print("5");
		if (RandomNum==6) print("6");
		if (RandomNum==7) print("7");
		if (RandomNum==8) print("8");
		if (RandomNum==9) print("9");
		if (RandomNum==10) print("10");
	}
	
	public virtual void Main () {}	
	
}
