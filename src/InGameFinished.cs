/*
 * Start hides the GUITexture until ShowFinishedBK turns it on. The class also holds public
 * per-level fields and two static flags, BeatTime and PickStars, that start true and are shared by
 * every instance.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityEngine.SceneManagement;

[Serializable]
public partial class InGameFinished : MonoBehaviour
{
public static bool BeatTime = true;
public static bool PickStars = true;
public float LevelTime;
public int StarsCollect;
public int LevelStars;

public virtual void Start()
{
    this.guiTexture.enabled = false;
}

public virtual void Update()
{
}

public virtual void ShowFinishedBK()
{
    this.guiTexture.enabled = true;
}

}
