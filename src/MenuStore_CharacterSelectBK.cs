/*
 * Keeps a character slot's background in step with the selected character. A short repeating
 * coroutine re-reads the stored style and swaps between the in-use and not-in-use textures.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MenuStore_CharacterSelectBK : MonoBehaviour
{
	private int SysPlayerStyle;

	public int SysPlayerStyleInput;

	public Texture2D CharacterInUse;

	public Texture2D CharacterNotInUse;

	public bool TimerTGL;

	public MenuStore_CharacterSelectBK() {}

	public virtual void Start()
	{
		TimerTGL = false;
	}

	public virtual void Update()
	{
		if (!TimerTGL)
			StartCoroutine(RefreshBK());
	}

	public virtual IEnumerator RefreshBK()
	{
		// Set first so that Update starts no second coroutine while this one waits.
		TimerTGL = true;
		SysPlayerStyle = PlayerPrefs.GetInt("PlayerStyle");
		if (SysPlayerStyle == SysPlayerStyleInput)
			renderer.material.mainTexture = CharacterInUse;
		if (SysPlayerStyle != SysPlayerStyleInput)
			renderer.material.mainTexture = CharacterNotInUse;
		yield return new WaitForSeconds(0.01f);
		TimerTGL = false;
	}
}
