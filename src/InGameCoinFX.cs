/*
 * Plays a one-time spin when something enters this object's trigger, then fades the object's
 * material out once the spin ends. OnTriggerEnter starts the "Rotating" clip and raises
 * TriggerAnimationCheck. Update then polls each frame until that clip stops playing, marks
 * TriggerAnimationDone and starts FadeOutOBJ. SlowMotion and NormalMotion change the clip's
 * playback speed.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class InGameCoinFX : MonoBehaviour
{
    public bool TriggerToggle;

    public bool TriggerAnimationCheck;

    public bool TriggerAnimationDone;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Clearing the check flag below makes this branch fire once, so only one fade starts.
        if(TriggerAnimationCheck == true && animation.IsPlaying("Rotating") == false)
        {
            print("AnimationFinished!!");
            TriggerAnimationDone = true;
            TriggerAnimationCheck = false;
            StartCoroutine(FadeOutOBJ());
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        // TriggerToggle is never reset here, so later trigger entries do nothing.
        if(TriggerToggle == false)
        {
            TriggerToggle = true;
            TriggerAnimationCheck = true;
            // The spin plays on this object, and the end check reads this
            // object's animation, so both refer to the same clip.
            animation.Play("Rotating");
        }
    }

    public virtual void SlowMotion()
    {
        // At 0.3 speed the clip lasts about 3.3 times as long, which also delays the fade.
        animation["Rotating"].speed = 0.3f;	// 0.3x speed.
    }

    public virtual void NormalMotion()
    {
        animation["Rotating"].speed = 1;	// 1x speed.
    }

    public virtual IEnumerator FadeOutOBJ()
    {
        yield return new WaitForSeconds(0.5f);
        // Each step re-reads the color and changes only alpha, so the RGB tint is kept; reading
        // renderer.material gives this renderer its own material instance.
        Color fadeColor = renderer.material.color;
        fadeColor.a = 0.9f;
        renderer.material.color = fadeColor;
        yield return new WaitForSeconds(0.03f);
        fadeColor = renderer.material.color;
        fadeColor.a = 0.8f;
        renderer.material.color = fadeColor;
        yield return new WaitForSeconds(0.03f);
        fadeColor = renderer.material.color;
        fadeColor.a = 0.7f;
        renderer.material.color = fadeColor;
        yield return new WaitForSeconds(0.03f);
        fadeColor = renderer.material.color;
        fadeColor.a = 0.6f;
        renderer.material.color = fadeColor;
        yield return new WaitForSeconds(0.03f);
        fadeColor = renderer.material.color;
        fadeColor.a = 0.5f;
        renderer.material.color = fadeColor;
        yield return new WaitForSeconds(0.03f);
        fadeColor = renderer.material.color;
        fadeColor.a = 0.4f;
        renderer.material.color = fadeColor;
        yield return new WaitForSeconds(0.03f);
        fadeColor = renderer.material.color;
        fadeColor.a = 0.3f;
        renderer.material.color = fadeColor;
        yield return new WaitForSeconds(0.03f);
        fadeColor = renderer.material.color;
        fadeColor.a = 0.2f;
        renderer.material.color = fadeColor;
        yield return new WaitForSeconds(0.03f);
        fadeColor = renderer.material.color;
        fadeColor.a = 0.1f;
        renderer.material.color = fadeColor;
        // After the 0.5 s pause, nine 0.03 s waits add about 0.27 s, about 0.77 s in all; the
        // object stays in the scene at alpha 0.
        yield return new WaitForSeconds(0.03f);
        fadeColor = renderer.material.color;
        fadeColor.a = 0;
        renderer.material.color = fadeColor;
    }
		
	public virtual void Main()
	{
	}
}
