/*
 * Drives a looping grinder through one of five On/Off clip pairs chosen by GrinderSpeedCode, where
 * A to E map to V1 to V5. Each FixedUpdate scales all ten clip speeds by
 * ActionInGameInfoSetup.SlowPercent. While CubeMotor.GameStart is true, it alternates On and Off
 * on the object named TargetAnimationObject and starts GrinderSoundFCN for each new clip. Setting
 * the shared static DestroyMe destroys every instance at its next physics step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;   // 引用Stack所在的命名空間;
using System;
using Random = UnityEngine.Random;

[RequireComponent (typeof (AudioSource))]
[System.Serializable]
public class Grinder_Loop : MonoBehaviour
{
    public string TargetAnimationObject;    // 要控制的動畫名稱
    /// <summary>
    /// Matched exactly and case-sensitively. A code other than A to E plays nothing, but the speed
    /// scaling still runs.
    /// </summary>
    public string GrinderSpeedCode;         // Grinder 速度碼: A,B,C,D,E

    /// <summary>
    /// 1 means GrinderOn plays next and 2 means GrinderOff plays next; each call flips it.
    /// </summary>
    public int AnimationKey;
	public AudioClip GrinderSound;
	
	/// <summary>
	/// Set to true and back to false inside one call, so it is false between calls.
	/// </summary>
	bool	RunOnceToggle = false;
    /// <summary>
    /// Static, so it is shared by every instance. Start resets it to false, which also clears a
    /// pending request for instances that have not yet stepped.
    /// </summary>
    [System.NonSerialized]
    public static bool DestroyMe = false;
    public int Music;


	// Use this for initialization
	public virtual void Start()
	{
	    DestroyMe = false;

        // Grinder 是否為靜音模式;
        Music = PlayerPrefs.GetInt("Music");
        // With sound off, volume 0 plus ignoreListenerVolume keeps this AudioSource silent even if
        // the global listener volume is raised. GrinderSoundFCN also checks Music before it plays.
        if (Music == 0)
        {
            audio.ignoreListenerVolume = true;
            audio.volume = 0;
        }
	}
	
	
	// Update is called once per frame
    public virtual void Update()
	{
	}
	
    public virtual void FixedUpdate()
    {
        // GameObject.Find returns null when no object has this name, and the GetComponent call on
        // it then throws, so the scene needs an object named Grinder_Head_Animator.
        Grinder_Sound s1 = (Grinder_Sound)GameObject.Find("Grinder_Head_Animator").GetComponent(typeof(Grinder_Sound));

        // Every clip's speed is set to the slow factor on every step; for example, a SlowPercent
        // of 0.5 plays each cycle at half rate. Indexing a clip name that the Animation lacks
        // returns null and throws here.
        animation["V1_On"].speed = ActionInGameInfoSetup.SlowPercent;
        animation["V1_Off"].speed = ActionInGameInfoSetup.SlowPercent;

        animation["V2_On"].speed = ActionInGameInfoSetup.SlowPercent;
        animation["V2_Off"].speed = ActionInGameInfoSetup.SlowPercent;

        animation["V3_On"].speed = ActionInGameInfoSetup.SlowPercent;
        animation["V3_Off"].speed = ActionInGameInfoSetup.SlowPercent;

        animation["V4_On"].speed = ActionInGameInfoSetup.SlowPercent;
        animation["V4_Off"].speed = ActionInGameInfoSetup.SlowPercent;

        animation["V5_On"].speed = ActionInGameInfoSetup.SlowPercent;
        animation["V5_Off"].speed = ActionInGameInfoSetup.SlowPercent;





        // Trace for A: with key 1 and V1_Off not playing, GrinderOn plays V1_On and sets key 2.
        // The key 2 test below runs in the same step, but V1_On now reports as playing, so nothing
        // more happens until it ends; then GrinderOff plays V1_Off and sets key 1.
        if (GrinderSpeedCode == "A" && CubeMotor.GameStart == true )
        {
            // The IsPlaying checks read this object's Animation, while GrinderOn and GrinderOff
            // play on the object named TargetAnimationObject, so the alternation waits on this
            // object's clips.
            if (AnimationKey == 1)
            {
                if (!animation.IsPlaying("V1_Off"))
                {
                    GrinderOn();
                    // Started on every clip change, so the grinder sound repeats with every On and
                    // every Off.
                    StartCoroutine(GrinderSoundFCN());
                }
            }
            if (AnimationKey == 2)
            {
                if (!animation.IsPlaying("V1_On"))
                {
                    GrinderOff();
                    StartCoroutine(GrinderSoundFCN());
                }
            }
        }

        if (GrinderSpeedCode == "B" && CubeMotor.GameStart == true )
        {
            if (AnimationKey == 1)
            {
                if (!animation.IsPlaying("V2_Off"))
                {
                    GrinderOn();
                    StartCoroutine(GrinderSoundFCN());
                }
            }
            if (AnimationKey == 2)
            {
                if (!animation.IsPlaying("V2_On"))
                {
                    GrinderOff();
                    StartCoroutine(GrinderSoundFCN());
                }
            }
        }

        if (GrinderSpeedCode == "C" && CubeMotor.GameStart == true )
        {
            if (AnimationKey == 1)
            {
                if (!animation.IsPlaying("V3_Off"))
                {
                    GrinderOn();
                    StartCoroutine(GrinderSoundFCN());
                }
            }
            if (AnimationKey == 2)
            {
                if (!animation.IsPlaying("V3_On"))
                {
                    GrinderOff();
                    StartCoroutine(GrinderSoundFCN());
                }
            }
        }

        if (GrinderSpeedCode == "D" && CubeMotor.GameStart == true )
        {
            if (AnimationKey == 1)
            {
                if (!animation.IsPlaying("V4_Off"))
                {
                    GrinderOn();
                    StartCoroutine(GrinderSoundFCN());
                }
            }
            if (AnimationKey == 2)
            {
                if (!animation.IsPlaying("V4_On"))
                {
                    GrinderOff();
                    StartCoroutine(GrinderSoundFCN());
                }
            }
        }

        if (GrinderSpeedCode == "E" && CubeMotor.GameStart == true )
        {
            if (AnimationKey == 1)
            {
                if (!animation.IsPlaying("V5_Off"))
                {
                    GrinderOn();
                    StartCoroutine(GrinderSoundFCN());
                }
            }
            if (AnimationKey == 2)
            {
                if (!animation.IsPlaying("V5_On"))
                {
                    GrinderOff();
                    StartCoroutine(GrinderSoundFCN());
                }
            }
        }

        // Checked after the animation step, so a grinder can start one last clip in the same step
        // in which it is destroyed.
        if (DestroyMe == true)
        {
            print("Delete All Grinders!!!!!");
            Destroy(gameObject);
        }
	
	}

    /// <summary>
    /// The name lookup runs before the guard on every call. If no object has that name, obj is null
    /// and Play throws.
    /// </summary>
    public virtual void GrinderOn()
    {
        GameObject obj = GameObject.Find(TargetAnimationObject);
        if (RunOnceToggle == false)
        {
            if (GrinderSpeedCode == "A")
            {
                RunOnceToggle = true;
                obj.animation.Play("V1_On");
                RunOnceToggle = false;
                AnimationKey = 2;
            }
            if (GrinderSpeedCode == "B")
            {
                RunOnceToggle = true;
                obj.animation.Play("V2_On");
                RunOnceToggle = false;
                AnimationKey = 2;
            }
            if (GrinderSpeedCode == "C")
            {
                RunOnceToggle = true;
                obj.animation.Play("V3_On");
                RunOnceToggle = false;
                AnimationKey = 2;
            }
            if (GrinderSpeedCode == "D")
            {
                RunOnceToggle = true;
                obj.animation.Play("V4_On");
                RunOnceToggle = false;
                AnimationKey = 2;
            }
            if (GrinderSpeedCode == "E")
            {
                RunOnceToggle = true;
                obj.animation.Play("V5_On");
                RunOnceToggle = false;
                AnimationKey = 2;
            }


        }
    }

    /// <summary>
    /// Mirrors GrinderOn for the Off clips and sets the key back to 1; here the lookup runs only
    /// after the guard passes.
    /// </summary>
    public virtual void GrinderOff()
    {
        if (RunOnceToggle == false)
        {
            GameObject obj = GameObject.Find(TargetAnimationObject);
            if (GrinderSpeedCode == "A")
            {
            RunOnceToggle = true;
            obj.animation.Play("V1_Off");
            RunOnceToggle = false;
                AnimationKey = 1;
            }
            if (GrinderSpeedCode == "B")
            {
                RunOnceToggle = true;
                obj.animation.Play("V2_Off");
                RunOnceToggle = false;
                AnimationKey = 1;
            }
            if (GrinderSpeedCode == "C")
            {
                RunOnceToggle = true;
                obj.animation.Play("V3_Off");
                RunOnceToggle = false;
                AnimationKey = 1;
            }
            if (GrinderSpeedCode == "D")
            {
                RunOnceToggle = true;
                obj.animation.Play("V4_Off");
                RunOnceToggle = false;
                AnimationKey = 1;
            }
            if (GrinderSpeedCode == "E")
            {
                RunOnceToggle = true;
                obj.animation.Play("V5_Off");
                RunOnceToggle = false;
                AnimationKey = 1;
            }
        }
    }


    /// <summary>
    /// Waits 0.1 through Wait.WaitForSecRealtime before playing, and does nothing when Music is not
    /// 1.
    /// </summary>
    public virtual IEnumerator GrinderSoundFCN()
	{
        if (Music == 1)
        {
            yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
            audio.PlayOneShot(GrinderSound);
        }
	}

    // Main function
    public virtual void Main()
    {
    }
	
}
