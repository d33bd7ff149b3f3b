/*
 * Watches this object's "Moving" animation and plays TargetAnimationName on the object named
 * TargetAnimationObject whenever "Moving" is not playing. It also sets the playback speed of
 * "Moving" from the static SlowMotion value.
 */
using System;
using UnityEngine;
[Serializable]
public class TestMovingBlock : MonoBehaviour
{
    public string TargetAnimationObject;

    public string TargetAnimationName;

    [NonSerialized]
    public static int SlowMotion;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // This fires on every frame that "Moving" is stopped, not just once.
        if (!animation.IsPlaying("Moving")) GrinderOn();
        if (SlowMotion == 0) animation["Moving"].speed = 1;
        if (SlowMotion == 1) animation["Moving"].speed = 0.3f;
    }

    public virtual void GrinderOn()
    {
        GameObject TargetAnimation = GameObject.Find(TargetAnimationObject);
        TargetAnimation.animation.Play(TargetAnimationName);
    }

    public virtual void Main()
    {
    }
}
