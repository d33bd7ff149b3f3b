/*
 * Each frame, sets the "PopAnimation" clip's speed to 0.15 and plays it on this object's Animation
 * component.
 */
using UnityEngine;

[System.Serializable]
public class Menu_Play_Animation : MonoBehaviour 
{
	virtual public void Start () {}

	virtual public void Update () 
	{
		animation["PopAnimation"].speed = 0.15f;
		animation.Play("PopAnimation");
	}

	virtual public void Main () {}
}
