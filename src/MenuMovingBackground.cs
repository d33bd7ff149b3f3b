/*
 * Sways this object back and forth diagonally. A flag picks the direction, and the flag flips
 * whenever the world z position passes −0.6 or 0.6.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuMovingBackground : MonoBehaviour
{
	public int MovingToggle;
	
	public virtual void  Start ()
	{
		MovingToggle = 0;
	}
	
	public virtual void  FixedUpdate ()
	{
		if (MovingToggle == 0)
		{
			// Translate moves along local axes at 0.1 units per second on x and on −z, but the
			// turn-around bound is checked on world z.
			transform.Translate(0.1f * Time.deltaTime, 0, 0.1f * -Time.deltaTime);
			if(transform.position.z < -0.6f)
			{
			print ("Change!");
			MovingToggle = 1;
			}
		}
		
		if (MovingToggle == 1)
		{
			transform.Translate(0.1f * -Time.deltaTime, 0, 0.1f * Time.deltaTime);
			if(transform.position.z > 0.6f)
			{
			print ("Change!");
			MovingToggle = 0;
			}
		}
		
	}
	
	public virtual void  Main (){}
}
