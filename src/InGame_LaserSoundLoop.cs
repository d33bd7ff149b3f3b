/*
 * Starts this object's AudioSource at scene start. If the saved Music preference is 0, it plays
 * muted.
 */
using UnityEngine;

using System;



/// <summary>
/// Makes sure the audio property used in Start has an AudioSource behind it.
/// </summary>
[RequireComponent(typeof(AudioSource))]
[Serializable]
public class InGame_LaserSoundLoop : MonoBehaviour
{
  public int Music;

  public InGame_LaserSoundLoop()
    {
    }

  public virtual void Start()
    {
    // PlayerPrefs.GetInt returns 0 when the key is missing, so an unset preference also mutes the
    // loop.
    Music = PlayerPrefs.GetInt("Music");
    if (Music == 0)
      {
      // Ignoring the listener volume keeps the sound at the volume set here, 0.
      audio.ignoreListenerVolume = true;
      audio.volume = 0f;
      }

    audio.Play();
    }

  public virtual void Update()
    {
    }
}
