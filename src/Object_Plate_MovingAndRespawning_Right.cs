/*
 * Moves a plate along its positive local X axis at MovingSpeedX units per second, plus
 * MovingSpeedY on Y, while CubeMotor.GameStart is true. It snaps back to ResetPositionX once past
 * ReachPostionX.
 */
using System;
using UnityEngine;

[Serializable]
public class Object_Plate_MovingAndRespawning_Right : MonoBehaviour
{
    public float MovingSpeedX;

    public float MovingSpeedY;

    public float ReachPostionX;

    public float ResetPositionX;

    [NonSerialized]
    public static string ItemDir = "Left";

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Translate works in local space, so the world X checked below increases only if the
        // plate's local X points along world X.
        if (CubeMotor.GameStart) transform.Translate(MovingSpeedX*Time.deltaTime, MovingSpeedY*Time.deltaTime, 0);
        // Respawns whenever world X is at or above ReachPostionX, not only on the frame it
        // crosses.
        if (!(transform.position.x < ReachPostionX)) Respawn();
    }

    public virtual void Respawn()
    {
        Vector3 position = transform.position;
        // Example: with ReachPostionX 10 and ResetPositionX -10, x 10.3 becomes -10. Y and Z keep
        // their values.
        position.x = ResetPositionX;
        transform.position = position;
    }

    public virtual void Main()
    {
    }
}
