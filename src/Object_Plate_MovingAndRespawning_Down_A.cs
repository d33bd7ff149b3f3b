/*
 * Moves a plate along its local X and Y axes at MovingSpeedX and MovingSpeedY units per second
 * while CubeMotor.GameStart is true. Whenever its world Z is at or above ReachPostionZ, it snaps Z
 * back to ResetPositionZ.
 */
using System;
using UnityEngine;

[Serializable]
public class Object_Plate_MovingAndRespawning_Down_A : MonoBehaviour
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
        if (CubeMotor.GameStart) transform.Translate(MovingSpeedX*Time.deltaTime, MovingSpeedY*Time.deltaTime, 0);
        // The respawn check runs even before the game starts. Example: with ReachPostionZ 10 and
        // ResetPositionZ 0, a plate at z 10.2 jumps to z 0.
        if (!(transform.position.z < ReachPostionZ)) Respawn();
    }

    public virtual void Respawn()
    {
        Vector3 position = transform.position;
        // Only Z is reset, so X and Y keep whatever drift the movement produced.
        position.z = ResetPositionZ;
        transform.position = position;
    }

    public virtual void Main()
    {
    }
}
