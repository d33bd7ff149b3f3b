/*
 * Plays menu sound effects through the AudioSource this component requires: a click, a level-up
 * and a need-more-cubes clip. Each clip plays only when the "Music" preference is 1.
 */
using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(AudioSource))]
public class Action_InMenu_Seound : MonoBehaviour
{
    public AudioClip Click;

    public AudioClip LevelUp;

    public AudioClip NeedMoreCubes;

    public virtual void Start()
    {
        // With ignoreListenerVolume set, the global AudioListener volume does not scale this
        // source, so only the fixed 0.5 applies.
        audio.ignoreListenerVolume = true;
        audio.volume = 0.5f;
    }

    public virtual void Update()
    {
    }

    public virtual void ClickSD()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the clip stays silent until "Music"
        // has been stored as 1.
        int MusicOn = PlayerPrefs.GetInt("Music");
        if (MusicOn == 1) audio.PlayOneShot(Click);
    }

    public virtual void LevelUpFCN()
    {
        int MusicOn = PlayerPrefs.GetInt("Music");
        if (MusicOn == 1) audio.PlayOneShot(LevelUp);
    }

    public virtual void NeedMoreCubesFCN()
    {
        int MusicOn = PlayerPrefs.GetInt("Music");
        if (MusicOn == 1) audio.PlayOneShot(NeedMoreCubes);
    }

    public virtual void Main()
    {
    }
}
