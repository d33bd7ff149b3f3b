/*
 * At scene start, spawns the Music prefab under the name SceneMusicObject if no such object exists
 * and the "Music" preference is 1. It then destroys the object named DestroyMusicObjectA when one
 * is found.
 */
using System;
using UnityEngine;

[Serializable]
public class SceneMusicSpawner : MonoBehaviour
{
    public GameObject Music;

    public string SceneMusicObject;

    public string DestroyMusicObjectA;

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        int MusicOn = PlayerPrefs.GetInt("Music");
        GameObject theMusic = GameObject.Find(SceneMusicObject);
        GameObject theDestoryMusic = GameObject.Find(DestroyMusicObjectA);
        // "Music" reads 0 when unset, so nothing is spawned, yet the destroy step below still
        // runs.
        if (!theMusic && MusicOn == 1)
        {
            GameObject MusicObject = (GameObject) Instantiate(Music, transform.position, transform.rotation);
            MusicObject.name = SceneMusicObject;
        }
        if (theDestoryMusic) Destroy(GameObject.Find(DestroyMusicObjectA));
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
