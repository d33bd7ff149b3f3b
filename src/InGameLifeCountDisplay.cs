/*
 * Each frame, shows this renderer only while InGameLifeCount.LifeCount is at least
 * LifeCountNumber.
 */
using UnityEngine;
public class InGameLifeCountDisplay : MonoBehaviour {

	public int LifeCountNumber;

	public virtual void Start () {
	}
	
	public virtual void Update () {
		if (InGameLifeCount.LifeCount >= LifeCountNumber)
			 renderer.enabled = true;
		else 
			 renderer.enabled = false;
	}
	
	public virtual void Main () {
	}
}
