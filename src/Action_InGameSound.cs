/*
 * Each Sound method plays one clip through this object's AudioSource with PlayOneShot, but only
 * when Music equals 1, which Start loads from the saved Music setting. Other scripts call these
 * methods directly. The three IEnumerator methods must be run with StartCoroutine; they wait
 * through Wait.WaitForSecRealtime and then play. PlayOneShot does not stop earlier clips, so
 * sounds fired close together overlap.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;   // 引用Stack所在的命名空間;

/// <summary>
/// Ensures there is an AudioSource for the audio property to reach in every PlayOneShot call.
/// </summary>
[RequireComponent (typeof (AudioSource))]
[System.Serializable]
public class Action_InGameSound : MonoBehaviour
{
    public AudioClip AudioClick;      // 一般音效;
    public AudioClip AudioCalibration;    // 強效地滑;
    public AudioClip AudioUsePotion;      // 喝藥水;
    public AudioClip AudioStarGame;       // 開始遊戲走的時間點
    public AudioClip AudioSkillClick;     // SkillPick音效
    public AudioClip AudioSlowOn;      // SlowOn音效
    public AudioClip AudioSlowOff;      // SlowOff音效
    public AudioClip AudioSpeedEffect;      // Speed 特效音效
    public AudioClip AudioClickHint;        // 按到提示

    public AudioClip AudioShock01;      // 震動碰撞（建築物）
    public AudioClip AudioShock02;      // 震動碰撞（建築物）
    public AudioClip AudioCrystal;      // 有吃到Crystall點數;

    public AudioClip AudioReachGoal;    // 走到終點 ding (long)
    public AudioClip AudioReachGoalDing;   // 走到終點 ding ding (Short)
    public AudioClip AudioStarA;    // 走到終點一顆星星音效
    public AudioClip AudioStarB;    // 走到終點兩顆星星音效
    public AudioClip AudioStarC;    // 走到終點三顆星星音效
    public AudioClip AudioNewRecord;     // 新紀錄
    public AudioClip AudioClassicWarning;     // Classic:累了Warning
    public AudioClip AudioClassicCountdown;     // Classic:累了Count Down
    public AudioClip AudioClassicTimeup;     // Classic:累了Time up
    public AudioClip AudioGameOverCloseDoor01;   // GameOver關門效果
    public AudioClip AudioGameOverCloseDoor02;   // GameOver關門效果
    public AudioClip AudioCharacter01GameOver;    // GameOver區分角色聲音: 男聲
    public AudioClip AudioCharacter02GameOver;    // GameOver區分角色聲音: 女聲
    public AudioClip AudioCharacter03GameOver;    // GameOver區分角色聲音: 老姊
    public AudioClip AudioCharacter04GameOver;    // GameOver區分角色聲音: 財神
    public AudioClip AudioCharacter05GameOver;    // GameOver區分角色聲音: 貓
    public AudioClip AudioCharacter06GameOver;    // GameOver區分角色聲音: 鴨
    /// <summary>
    /// 1 enables sound, and any other value silences every method here. Start overwrites it, so
    /// calls made before Start use the serialized value.
    /// </summary>
    public int Music;

    public virtual void Awake()
    {
    }

    public virtual void SoundClassicWarning()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioClassicWarning);
    }

    public virtual void SoundClassicCountdown()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioClassicCountdown);
    }

    public virtual void SoundClassicTimeup()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioClassicTimeup);
    }

    // Use this for initialization
    public virtual void Start()
    {
        // Read only once, so a later change to the saved Music setting is not picked up by this
        // instance.
        Music = PlayerPrefs.GetInt("Music");
    }

	// Update is called once per frame
    public virtual void Update()
	{
    }

    public virtual void SoundUsePotion()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioUsePotion);
    }

    public virtual void SoundSkillClick()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioSkillClick);
    }

    public virtual void SoundCalibrate()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioCalibration);
    }

    public virtual void SoundSlowOn()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioSlowOn);
    }

    public virtual void SoundSlowOff()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioSlowOff);
    }

    public virtual void SoundFastOn()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioSpeedEffect);
    }


    public virtual void SoundClick()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioClick);
    }

    public virtual void SoundClickHint()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioClickHint);
    }

    /// <summary>
    /// Plays both shock clips in the same call, so they start together and layer.
    /// </summary>
    public virtual void SoundShock01()
    {
        if (Music == 1)
        {
            audio.PlayOneShot(AudioShock01);
            audio.PlayOneShot(AudioShock02);
        }
    }

    /// <summary>
    /// As an iterator, this body runs only when it is driven, for example by StartCoroutine; a
    /// plain call does nothing.
    /// </summary>
    public virtual IEnumerator SoundReachGoal()
    {
        if (Music == 1)
        {
            // The 1.3 second delay applies only when sound is on; when Music is not 1, the
            // coroutine ends at once without waiting.
            yield return StartCoroutine(Wait.WaitForSecRealtime(1.3f));
            audio.PlayOneShot(AudioReachGoal);
        }
    }

    /// <summary>
    /// The short ding plays immediately, with no delay, unlike SoundReachGoal.
    /// </summary>
    public virtual void SoundReachGoalDing()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioReachGoalDing);
    }

    public virtual void SoundCrystal()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioCrystal);
    }

    public virtual void SoundStarA()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioStarA);
    }

    public virtual void SoundStarB()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioStarB);
    }

    public virtual void SoundStarC()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioStarC);
    }

    public virtual void SoundNewRecord()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioNewRecord);
    }

    public virtual void SoundFailGameOver()
    {
        if (Music == 1)
            audio.PlayOneShot(AudioCharacter01GameOver);
    }

    /// <summary>
    /// Each door coroutine waits 0.05 after its own start before playing, so the gap between the
    /// two closes is set by when each is started.
    /// </summary>
    public virtual IEnumerator SoundGameOverCloseDoor01()
    {
        if (Music == 1)
        {
            yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
            audio.PlayOneShot(AudioGameOverCloseDoor01);
        }
    }

    public virtual IEnumerator SoundGameOverCloseDoor02()
    {
        if (Music == 1)
        {
            yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
            audio.PlayOneShot(AudioGameOverCloseDoor02);
        }
    }

	// Main function
    public virtual void Main()
	{
	}
	
}
