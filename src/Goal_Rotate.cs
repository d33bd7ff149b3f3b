/*
 * Spins this object about its local Z axis at 100 degrees per second, and only while
 * CubeMotor.GameStart is true.
 */
using UnityEngine;
using System.Collections.Generic;   // 引用Stack所在的命名空間;

[System.Serializable]
public class Goal_Rotate : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	    if (CubeMotor.GameStart == true)
            transform.Rotate(0, 0, 100 * Time.deltaTime);
	}

    // Main function
    public virtual void Main()
    {
    }


}
