/*
 * Picks a number from 1 to 10 at start unless a manual value is set. When something enters its
 * trigger, it plays a one-time "OpenBox" animation and destroys the box once that animation stops.
 * Update polls the animation each frame after the trigger raises TriggerAnimationCheck.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class InGameGiftBox : MonoBehaviour
{
    public bool TriggerAlready;

    public bool TriggerAnimationCheck;

    public int RandomNum;

    public bool RandomNumManualSetup;

    public int RandomNumManualAssign;

    public virtual void Start()
    {
        // Random.Range with ints excludes the upper bound, so 11 gives 1 to 10.
        RandomNum = UnityEngine.Random.Range(1, 11);
        if(RandomNumManualSetup)
        {
            // The manual value is not range-checked, so it can fall outside 1 to 10.
            RandomNum = RandomNumManualAssign;
        }
        print(RuntimeServices.op_Addition("Random Generate Number for Gift Box = ", RandomNum));
        if(RandomNum == 1)
        {
        }

        if(RandomNum == 2)
        {
        }

        if(RandomNum == 3)
        {
        }

        if(RandomNum == 4)
        {
        }

        if(RandomNum == 5)
        {
        }

        if(RandomNum == 6)
        {
        }

        if(RandomNum == 7)
        {
        }

        if(RandomNum == 8)
        {
        }

        if(RandomNum == 9)
        {
        }

        if(RandomNum == 10)
        {
        }
    }

    public virtual void Update()
    {
        if(TriggerAnimationCheck == true && animation.IsPlaying("OpenBox") == false)
        {
            print("AnimationFinished!!");
            Destroy(gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        // TriggerAlready is never cleared, so only the first entry opens the box.
        if(TriggerAlready == false)
        {
            // The animation plays on this object, whose animation the finish check
            // also reads.
            animation.Play("OpenBox");
            TriggerAlready = true;
            TriggerAnimationCheck = true;
        }
    }

    public virtual void SlowMotion()
    {
        animation["Rotating"].speed = 0.3f;	// 0.3x speed.
    }

    public virtual void NormalMotion()
    {
        animation["Rotating"].speed = 1;	// 1x speed.
    }
		
	public virtual void Main()
	{
	}
}
