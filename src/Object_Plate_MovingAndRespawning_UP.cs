/*
 * Moves a plate along its negative local X axis and its local Y axis while CubeMotor.GameStart is
 * true. Whenever its world Z is at or below ReachPostionZ, it resets Z to ResetPositionZ.
 */
using System;
using UnityEngine;

[Serializable]
public class Object_Plate_MovingAndRespawning_UP : MonoBehaviour
{
    public float MovingSpeedX;

    public float MovingSpeedY;

    public float MovingSpeedZ;

    public float ResetPositionX;

    public float ResetPositionY;

    public float ResetPositionZ;

    public float ReachPostionX;

    public float ReachPostionY;

    public float ReachPostionZ;

    [NonSerialized]
    public static string ItemDir = "Left";

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (CubeMotor.GameStart) transform.Translate(MovingSpeedX*-Time.deltaTime, MovingSpeedY*Time.deltaTime, 0);
        // Reaching the limit depends on how the local X and Y movement maps onto world Z. Example:
        // ReachPostionZ -5 and ResetPositionZ 5 turn z -5.2 into 5.
        if (!(transform.position.z > ReachPostionZ)) Respawn();
    }

    public virtual void Respawn()
    {
        Vector3 position = transform.position;
        // X and Y keep their values.
        position.z = ResetPositionZ;
        transform.position = position;
    }

    public virtual void Main()
    {
    }
}
