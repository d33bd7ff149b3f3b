/*
 * Moves a plate along its negative local X axis, plus local Y, while CubeMotor.GameStart is true.
 * Whenever world X is at or below ReachPostionX, it wraps X back to ResetPositionX.
 */
using System;
using UnityEngine;

[Serializable]
public class Object_Plate_MovingAndRespawning_Left : MonoBehaviour
{
    public float MovingSpeedX;

    public float MovingSpeedY;

    public float ResetPositionX;

    public float ReachPostionX;

    [NonSerialized]
    public static string ItemDir = "Left";

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (CubeMotor.GameStart) transform.Translate(MovingSpeedX*-Time.deltaTime, MovingSpeedY*Time.deltaTime, 0);
        // Example: with ReachPostionX -10 and ResetPositionX 10, a plate at x -10.1 jumps to x 10.
        // Y and Z are left unchanged.
        if (!(transform.position.x > ReachPostionX)) Respawn();
    }

    public virtual void Respawn()
    {
        Vector3 position = transform.position;
        position.x = ResetPositionX;
        transform.position = position;
    }

    public virtual void Main()
    {
    }
}
