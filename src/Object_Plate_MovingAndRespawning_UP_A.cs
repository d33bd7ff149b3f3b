/*
 * Moves a plate with the same local movement as the UP variant, negative X and positive Y, while
 * CubeMotor.GameStart is true. It respawns in the opposite direction: whenever world Z is at or
 * above ReachPostionZ, Z resets to ResetPositionZ.
 */
using System;
using UnityEngine;

[Serializable]
public class Object_Plate_MovingAndRespawning_UP_A : MonoBehaviour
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
        // Example: with ReachPostionZ 5 and ResetPositionZ -5, a plate at z 5.1 jumps to z -5. X
        // and Y are unchanged.
        if (!(transform.position.z < ReachPostionZ)) Respawn();
    }

    public virtual void Respawn()
    {
        Vector3 position = transform.position;
        position.z = ResetPositionZ;
        transform.position = position;
    }

    public virtual void Main()
    {
    }
}
