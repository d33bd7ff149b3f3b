/*
 * Spawns the in-game music prefab under "Main Camera" when no object named "Music_InGame" is
 * found, then destroys any object named "Music_InMenu". Both lookups use GameObject.Find, which
 * only sees active objects.
 */
using System;
using UnityEngine;

[Serializable]
public class Background_Music_Check_InGame : MonoBehaviour
{
    public GameObject PlaybackMusicPrefsOBJ;

    public string PlaybackMusicName;

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        GameObject Music_InGame = GameObject.Find("Music_InGame");
        GameObject Music_InMenu = GameObject.Find("Music_InMenu");
        if (!Music_InGame)
        {
            GameObject Playback_Music_InGameA = (GameObject) Instantiate(PlaybackMusicPrefsOBJ, transform.position, transform.rotation);
            // Parenting makes the music object follow the camera's position.
            Playback_Music_InGameA.transform.parent = GameObject.Find("Main Camera").transform;
        }
        if (Music_InMenu) Destroy(GameObject.Find("Music_InMenu"));
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
