/*
 * Switches a GUITexture among four sound and music state images and shows or hides it. Each
 * coroutine sets a texture and waits through Wait.WaitForSecRealtime(0.3f). Four of the six then
 * write the static SoundOn flag, which every instance shares. Main hides the texture.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class _NotInUse_HomeSetupUI : MonoBehaviour
{
    public Texture2D AllOn;
    public Texture2D Allof;
    public Texture2D SoundOnMusicOff;
    public Texture2D SoundOffMusicOn;
    /// <summary>
    /// Static fields, so one value is shared by all instances of this class; both start true.
    /// </summary>
    [NonSerialized]public static bool SoundOn = true;
    [NonSerialized] public static bool MusicOn = true;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void UIOn()
    {
        guiTexture.enabled = true;
    }

    public virtual void UIOff()
    {
        guiTexture.enabled = false;
    }

    public virtual IEnumerator ClickSoundOnOn()
    {
        // The texture changes at once, but SoundOn changes only after the wait, so code that reads
        // it in between still sees the old value.
        guiTexture.texture = SoundOffMusicOn;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
        SoundOn = false;
    }

    public virtual IEnumerator ClickSoundOffOn()
    {
        guiTexture.texture = AllOn;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
        SoundOn = true;
    }

    public virtual IEnumerator GoSoundOnMusicOff()
    {
        guiTexture.texture = SoundOnMusicOff;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
        SoundOn = true;
    }

    public virtual IEnumerator GoSoundOffMusicOff()
    {
        guiTexture.texture = Allof;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
        SoundOn = true;
    }

    public virtual IEnumerator ClickMusicOnOn()
    {
        guiTexture.texture = SoundOffMusicOn;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
    }

    public virtual IEnumerator ClickMusicOnOff()
    {
        guiTexture.texture = SoundOffMusicOn;
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
    }

    public virtual void Main()
    {
        guiTexture.enabled = false;
    }
}
