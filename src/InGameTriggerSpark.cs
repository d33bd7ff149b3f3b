/*
 * Hides its own renderer and, when any collider enters its trigger, makes the named random spark
 * point spawn a spark.
 */
using UnityEngine;
using System;

[System.Serializable]
public class InGameTriggerSpark : MonoBehaviour {

	public virtual void Start () {
		renderer.enabled = false;
	}

	public virtual void Update () {


	}

	public virtual void OnTriggerEnter (Collider other) {
		print("Spark!");
		// The target is found by exact name on every entry, so a renamed or inactive object makes
		// Find return null and this throws.
		InGameInstantiateSpark ScriptA = (InGameInstantiateSpark)GameObject.Find("Action＿RandomSparkPoint").GetComponent(typeof(InGameInstantiateSpark));
		ScriptA.SparkOn();

	}		
	
	
	public virtual void Main () {}	
	
}
