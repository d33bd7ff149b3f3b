using UnityEngine;
using System.Collections.Generic;   // 引用Stack所在的命名空間;

/// <summary>
/// Spins the object at per-axis speeds in degrees per second, scaled by the shared slow factor.
/// </summary>
[System.Serializable]
public class Blade_Fan_Rotation : MonoBehaviour
{
    public float RotateX;       // 風扇的X軸轉速
    public float RotateY;       // 風扇的Y軸轉速
    public float RotateZ;       // 風扇的Z軸轉速

	// Use this for initialization
	public virtual void Start()
	{
	}
	
	
	// Update is called once per frame
	public virtual void Update()
	{
        // With SlowPercent at 0.3, a RotateY of 200 gives 60 degrees per second. Multiplying by
        // deltaTime keeps the speed independent of frame rate.
        transform.Rotate(RotateX * ActionInGameInfoSetup.SlowPercent * Time.deltaTime, RotateY * ActionInGameInfoSetup.SlowPercent * Time.deltaTime, RotateZ * ActionInGameInfoSetup.SlowPercent * Time.deltaTime);
	}
	
	
	// Main function
	public virtual void Main()
	{
	}
	
	
}
