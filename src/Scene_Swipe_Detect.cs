using System;
using UnityEngine;

/// <summary>
/// Writes the swipe flags that Scene_Swipe_Level and Scene_Swipe_Store read, and stands beside
/// them in a menu scene. It follows the first touch from Began to Ended: a sideways move farther
/// than SwipeDistance pixels, and farther than up or down, writes Swipe_Left 1 (the finger moved
/// left) or Swipe_Right 1 (the finger moved right). A shorter move, a tap on an icon, writes
/// nothing; the readers clear the flags themselves.
/// </summary>
[Serializable]
public class Scene_Swipe_Detect : MonoBehaviour
{
    public float SwipeDistance = 100f;
    private bool Following;
    private Vector2 StartPosition;

    public virtual void Update()
    {
        Touch[] touches = Input.touches;
        if (touches.Length == 0)
            return;

        if (touches[0].phase == TouchPhase.Began)
        {
            Following = true;
            StartPosition = touches[0].position;
        }
        else if (touches[0].phase == TouchPhase.Ended && Following)
        {
            Following = false;
            Vector2 Move = touches[0].position - StartPosition;
            if (Mathf.Abs(Move.x) > SwipeDistance && Mathf.Abs(Move.x) > Mathf.Abs(Move.y))
                PlayerPrefs.SetInt(Move.x < 0 ? "Swipe_Left" : "Swipe_Right", 1);
        }
    }
}
