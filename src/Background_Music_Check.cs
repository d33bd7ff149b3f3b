/*
 * Ensures a single in-game music object exists when the scene starts and removes the menu music
 * object. If nothing named "Playback_Music_InGame" is found, it spawns the prefab at this
 * transform and parents it under "Main Camera".
 */
using System;
using UnityEngine;

[Serializable]
public class Background_Music_Check : MonoBehaviour
{
    public GameObject PlaybackMusicPrefsOBJ;

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        GameObject Playback_Music_InMenu = GameObject.Find("Playback_Music_InMenu");
        GameObject Playback_Music_InGame = GameObject.Find("Playback_Music_InGame");
        if (!Playback_Music_InGame)
        {
            GameObject Playback_Music_InGameA = (GameObject) Instantiate(PlaybackMusicPrefsOBJ, transform.position, transform.rotation);
            Playback_Music_InGameA.transform.parent = GameObject.Find("Main Camera").transform;
            // The lookup above finds the object by this name, so a later Start in the same scene
            // reuses it instead of spawning a second one.
            Playback_Music_InGameA.name = "Playback_Music_InGame";
        }
        if (Playback_Music_InMenu) Destroy(GameObject.Find("Playback_Music_InMenu"));
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
