/*
 * Alternates an On clip and an Off clip on the object named TargetAnimationObject. Start schedules
 * AnimationDelay, which after AnimationDelayTime seconds copies AnimationKeyInput into
 * AnimationKey; Update then plays On at key 1 and Off at key 2, and each play flips the key. Every
 * frame also sets the speed of the On and Off clips of Grinder_001 to 0.3 while PlayerFocusSlowOn
 * is set, and to 1 otherwise.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;   // 引用Stack所在的命名空間;

[System.Serializable]
public class GrinderAnimationController : MonoBehaviour
{
    
    public string TargetAnimationObject;    // 要控制的動畫名稱
    public string TargetAnimationName;      // 動畫名稱
    public float AnimationDelayTime;        // 開始模式多久後，做動畫
    public int AnimationKeyInput;           // 預輸出Key
    /// <summary>
    /// 1 plays On next and 2 plays Off next; any other value leaves Update idle.
    /// </summary>
    public int AnimationKey;                // 1.2 轉換
    public bool RunOnceToggle;              // 1.2 轉換


    [System.NonSerialized]
    public static int SlowMotion = 0;
	
	// Use this for initialization
	public virtual void Start()
	{
        StartCoroutine(AnimationDelay());
	}
	
	
	// Update is called once per frame
    public virtual void Update()
	{
        // Waiting for the opposite clip on this object's Animation to stop keeps a new clip from
        // starting while the previous one still runs.
        if (AnimationKey == 1)
        {
            if (!animation.IsPlaying("Off"))
            {
                GrinderOn();
            }
        }
        if (AnimationKey == 2)
        {
            if (!animation.IsPlaying("On"))
            {
                GrinderOff();
            }
         }

        if (ActionInGameInfoSetup.PlayerFocusSlowOn == false)
        {
            GameObject.Find("Grinder_001").animation["On"].speed = 1;
            GameObject.Find("Grinder_001").animation["Off"].speed = 1;
        }
        if (ActionInGameInfoSetup.PlayerFocusSlowOn == true)
        {
            GameObject.Find("Grinder_001").animation["On"].speed = 0.3f;
            GameObject.Find("Grinder_001").animation["Off"].speed = 0.3f;
        }	
	}

    public virtual void GrinderOn()
    {
        // It is set and cleared within the same call, so it is false on return; only a true value
        // left from the inspector would block playback.
        if (RunOnceToggle == false)
        {
            RunOnceToggle = true;
            GameObject obj = GameObject.Find(TargetAnimationObject);
            obj.animation.Play("On");
            RunOnceToggle = false;
            AnimationKey = 2;
        }
    }

    public virtual void GrinderOff()
    {
        if (RunOnceToggle == false)
        {
            RunOnceToggle = true;
            GameObject obj = GameObject.Find(TargetAnimationObject);
            obj.animation.Play("Off");
            RunOnceToggle = false;
            AnimationKey = 1;
        }
    }

	public virtual IEnumerator AnimationDelay()
	{
            yield return new WaitForSeconds(AnimationDelayTime);
            AnimationKey = AnimationKeyInput;
	}
	
	// Main function
	public virtual void Main()
	{
	}
	
	
}
