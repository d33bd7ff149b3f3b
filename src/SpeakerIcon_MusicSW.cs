/*
 * Works as a music on/off button whose state lives in the Music PlayerPrefs key. Start applies the
 * stored state: texture, AudioListener.pause, and removal of the Playback_Music_InMenu object when
 * music is off. A click is ignored while ActionInGameInfoSetup.MessageOn or MessageLanguageOn is
 * set. Otherwise it flips the key, swaps the texture, and pauses audio or resumes it and recreates
 * the menu music through components on "Action Main Camera".
 */
using System;
using UnityEngine;

[Serializable]
public class SpeakerIcon_MusicSW : MonoBehaviour
{
    public Texture2D PictureOn;
    public Texture2D PictureOff;
    public int Music;

    public virtual void Start()
    {
        // A missing key reads as 0, which Start treats as music off.
        Music = PlayerPrefs.GetInt("Music");
        if (Music == 0)
        {
            renderer.material.mainTexture = PictureOff;
            AudioListener.pause = true;
            var LSBGM = GameObject.Find("Playback_Music_InMenu");
            if (LSBGM)
                Destroy(LSBGM);
        }
        if (Music == 1)
        {
            renderer.material.mainTexture = PictureOn;
            AudioListener.pause = false;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUpAsButton()
    {
        if (!ActionInGameInfoSetup.MessageOn && !ActionInGameInfoSetup.MessageLanguageOn)
        {
            if (Music == 0)
            {
                print("Music is ON");
                AudioListener.pause = false;

                var ASI = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
                ASI.ClickSD();

                var InMenu = (InMenu_Music_Check)GameObject.Find("Action Main Camera").GetComponent(typeof(InMenu_Music_Check));
                InMenu.CreateMusicFCN();

                PlayerPrefs.SetInt("Music", 1);
                renderer.material.mainTexture = PictureOn;
            }

            // This test sees the old field value, because the field is refreshed only at the end,
            // so one click flips the state once instead of on and straight back off.
            if (Music == 1)
            {
                print("Music is OFF");
                AudioListener.pause = true;
                PlayerPrefs.SetInt("Music", 0);
                renderer.material.mainTexture = PictureOff;
                var BGSO = GameObject.Find("Playback_Music_InMenu");
                if (BGSO)
                    Destroy(BGSO);
            }
        }
        // Re-reading after both branches keeps the field matched to the key for the next click,
        // including when the click was ignored.
        Music = PlayerPrefs.GetInt("Music");
    }

    public virtual void Main()
    {
    }
}
